/*
 * Runs the character picker as an exchange through a session file. Run reads the Request element
 * and opens the selector with the favourites and history paths taken from it. If the user
 * confirms, the view model writes a Result into the same file. The outcome is reported through
 * ExitCode.
 */
using System;
using System.Xml.Linq;

using Legal.Util.LXml;
using Legal.Util.Logging;

namespace Legal.Tokinet.LTokinetCharset
{
    /// <summary>
    /// 文字情報ツール：セッションファイル（&lt;KosekiCharSession&gt;&lt;Request&gt;&lt;FavoritesPath/&gt;&lt;HistoriesPath/&gt;&lt;/Request&gt;）の
    /// お気に入り・履歴で <see cref="CharInfoSelectorDialog"/> を開き、選んだ文字をセッションファイルの Result に書きます。
    /// </summary>
    public class CharsetInfoCtx
    {
        private static ILog Log = Logger.GetLog(typeof(CharsetInfoCtx));

        public string SessionFileName { get; set; }

        /// <summary>
        /// 0：文字を選んだ、1：取り消した、2：セッションファイルに要求がない（読めない）
        /// </summary>
        public int ExitCode { get; private set; }

        public void Run()
        {
            XElement request;
            try
            {
                // A file that cannot be loaded or parsed is logged and handled like a missing
                // Request element, and both cases end with ExitCode 2.
                request = XDocument.Load(SessionFileName).Root.Element("Request");
            }
            catch (Exception ex)
            {
                Log.Write(ex);
                request = null;
            }
            if (request == null)
            {
                ExitCode = 2;
                return;
            }
            CharsetInfoSelectorVM vm = new CharsetInfoSelectorVM(request.GetStringValue("FavoritesPath"), request.GetStringValue("HistoriesPath"));
            CharInfoSelectorDialog dlg = new CharInfoSelectorDialog { DataContext = vm };
            // ShowDialog returns bool?, so a window closed without a result (null) counts as a
            // cancel, the same as false.
            if (dlg.ShowDialog() != true)
            {
                ExitCode = 1;
                return;
            }
            // The result is written only after confirmation, so a cancelled run leaves the session
            // file and the history untouched.
            vm.WriteResult(SessionFileName);
            ExitCode = 0;
        }
    }
}
