/*
 * Fetches an informer XML from the GW site: the user searches in the hosted browser, and any
 * navigation to a .xml path is downloaded by the base class. The downloaded file is then copied,
 * overwriting, into a fixed temp folder under its original name, and the navigation finishes with
 * AutoComplete.
 */
using System;
using System.IO;

namespace Legal.ToukiJouhouService.UI.Controls.TJSNavigator.WinForms
{
    /// <summary>
    /// 登記情報GWで物件の所在の情報（インフォーマ）を取得するエンジン：NavigationStartUrl（登記情報GWのアドレス）を開き、
    /// 利用者が検索します。インフォーマ（XML）を開くとダウンロードして %TEMP%\Legal\TJS\Informer に写し、AutoComplete。
    /// </summary>
    public class MOJOPSNavigatorControl : TJSNavigatorControlBase, IMOJOPSNavigatorEngine
    {
        public IMOJOPSNavigatorEngine Engine
        {
            get { return this; }
        }

        public string InformerfFilePath { get; private set; }

        protected override void OnNavigate()
        {
            InformerfFilePath = string.Empty;
        }

        protected override bool IsDownload(Uri url)
        {
            return url.AbsolutePath.EndsWith(".xml", StringComparison.OrdinalIgnoreCase);
        }

        protected override void OnDownloaded(string received, string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), @"Legal\TJS\Informer");
            Directory.CreateDirectory(dir);
            string informer = Path.Combine(dir, name);
            File.Copy(received, informer, true);
            // DownloadedContentsFilePath keeps the received file, while InformerfFilePath points
            // to the copy in the Informer folder.
            DownloadedContentsFilePath = received;
            InformerfFilePath = informer;
            Finish(TJSNavigationFinishReason.AutoComplete, string.Empty);
        }
    }
}
