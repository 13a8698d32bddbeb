/*
 * Copies a downloaded HTML file and PDF into a new numbered folder under the session's TJData
 * folder, and records that folder in KeyInfoBag. It then reads the copied HTML to fill in key
 * values. SessionFolder and KeyInfoBag must be set before calling SetResultContents, and
 * FudousanSeikyuuSyurui decides whether the register body is analysed.
 */
using System;
using System.IO;
using Legal.ToukiJouhouService.DataModel.Toukibo;
using Legal.Util.Logging;

namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 取得した登記情報（HTMLとPDF）を結果として保存し、その本文から鍵情報を設定します。
    /// </summary>
    public class TJSDataPostProcessor
    {
        /// <summary>
        /// 結果のフォルダを置くフォルダ（セッションのフォルダの下）
        /// </summary>
        public const string DataFolderName = "TJData";

        /// <summary>
        /// 結果のフォルダに置く登記情報のHTMLの名前
        /// </summary>
        public const string ContentsFileName = "ToukiJouhou.html";

        private static readonly ILog Log = Logger.GetLog(typeof(TJSDataPostProcessor));

        public TJSSeikyuuSessionFolder SessionFolder { get; set; }

        /// <summary>
        /// 結果の鍵情報（ここに設定します）
        /// </summary>
        public TJSKeyInfoBag KeyInfoBag { get; set; }

        public TJSFudousanSeikyuuSyurui FudousanSeikyuuSyurui { get; set; }

        /// <summary>
        /// 登記情報のHTML（空なら無し）
        /// </summary>
        public string DownloadedContentsFilePath { get; set; }

        /// <summary>
        /// 登記情報のPDF（空なら無し）
        /// </summary>
        public string DownloadedPDFFilePath { get; set; }

        /// <summary>
        /// セッションのフォルダの TJData の下に新しいフォルダを作ってHTMLとPDFを写し、そのフォルダを KeyInfoBag.TJDataDir にします。
        /// 全部事項の請求なら、HTMLの本文を登記簿として解析して地番・家屋番号などを KeyInfoBag に設定します
        /// （解析できないときは記録だけして、鍵情報は設定しません）。ファイルを保存できないときは例外です。
        /// </summary>
        public void SetResultContents()
        {
            // The folder is created and recorded before anything is copied, so TJDataDir is
            // already set if a copy throws.
            string dir = CreateDataDir();
            KeyInfoBag.TJDataDir = dir;

            if (!String.IsNullOrEmpty(DownloadedPDFFilePath))
            {
                // The PDF keeps its own file name in the new folder.
                File.Copy(DownloadedPDFFilePath, Path.Combine(dir, Path.GetFileName(DownloadedPDFFilePath)), true);
            }
            if (!String.IsNullOrEmpty(DownloadedContentsFilePath))
            {
                // The HTML is renamed to ContentsFileName and then parsed from that copy, not from
                // the download path.
                string html = Path.Combine(dir, ContentsFileName);
                File.Copy(DownloadedContentsFilePath, html, true);
                SetKeyInfo(html);
            }
        }

        private void SetKeyInfo(string html)
        {
            try
            {
                ToukiJouhouHtmlDocument doc = new ToukiJouhouHtmlDocument();
                doc.Load(html);
                // Tibancd is overwritten only when the document gives a non-empty value, so an
                // existing value otherwise stays.
                string tibancd = doc.GetTibancd();
                if (!String.IsNullOrEmpty(tibancd))
                {
                    KeyInfoBag.Tibancd = tibancd;
                }
                // Touki and Shinki share the value ALL, so those requests are analysed too.
                if (FudousanSeikyuuSyurui == TJSFudousanSeikyuuSyurui.ALL)
                {
                    ToukiJouhouData data = new ToukiJouhouData();
                    data.Text = doc.GetToukiboDataBody();
                    new TkbAnalyzer().Analyze(data).SetKeyInfo(KeyInfoBag);
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex, "登記情報の本文を解析できません: " + html);
            }
        }

        /// <summary>
        /// TJData の下の、まだ無い4桁の番号のフォルダを作ります。
        /// </summary>
        private string CreateDataDir()
        {
            string root = Path.Combine(SessionFolder.RootDirectory, DataFolderName);
            // Tries 0001, 0002 and so on, and creates the first folder that does not exist; with
            // 0001 and 0002 present it returns 0003. CreateDirectory also creates TJData if it is
            // missing.
            for (int i = 1; ; i++)
            {
                string dir = Path.Combine(root, i.ToString("D4"));
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                    return dir;
                }
            }
        }
    }
}
