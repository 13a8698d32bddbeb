/*
 * Builds an outgoing package from a session folder. Init sets the session folder, the ExtSyorui
 * folder and the stylesheet folder, and creates the list and export context that the other two
 * methods share, so the calls must run in the order Init, Load, Export. Load reads
 * SikibetuSession.xml and turns each listed ExtFile into an export info object, choosing its kind
 * and stylesheet by a word in the lowercased file name. Export writes each entry into its own
 * numbered zip, records it in export.xml, and then zips the whole export folder into a timestamped
 * package. All working output goes under SikibetuWork, which Export deletes and recreates on every
 * run.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;


using Legal.Util.Zip;
using Legal.Sikibetu.Util.Private;

namespace Legal.Sikibetu.ExportData.Model
{
    // ------------------------------------------------
    /// <summary>
    /// 送信データ作成部Ctx
    /// </summary>
    // ------------------------------------------------
    public class ExportCtx 
    {
        #region 型
        #endregion

        #region メンバー変数
        private string _SessionDir = string.Empty;
        private string _ExtDir = string.Empty;
        private string _StyleSheetDir = string.Empty;

        /// <summary>
        /// Cap on how many entries Export packages. With 1000 loaded entries, the 1000th raises
        /// tsuban to 1000 and ends the loop, so only 999 are written.
        /// </summary>
        private int _CONST_MAX_KENSUU = 999;    // 提供できる件数の上限

        private ExportExportCtx _Export;

        private List<IExportInfo> _List;
        #endregion

        #region プロパティ
        #endregion

        #region 新規作成
        #endregion

        #region public メソッド
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="sessiondir"></param>
        /// <returns></returns>
        public void Init(string sessiondir)
        {
            _Export = new ExportExportCtx();
            _List = new List<IExportInfo>();

            _SessionDir = sessiondir;
            // File names from the session file are resolved against this folder.
            _ExtDir = Path.Combine(_SessionDir, "ExtSyorui");
            _StyleSheetDir = SikibetuUtil.SikibetuYousikiFolder();
        }
        /// <summary>
        /// セッション情報を生成する
        /// </summary>
        /// <returns></returns>
        public void Load()
        {
            // The session file must exist in the session folder given to Init; XmlDocument.Load
            // throws if it is missing or malformed.
            var infofilepath = Path.Combine(_SessionDir, "SikibetuSession.xml");
            var doc = new XmlDocument();
            doc.Load(infofilepath);

            // セッション情報から必要な情報を抜き出してくる
            if (doc == null)
            {
                return;
            }
            // Starts at the first Info element and then visits each following sibling node. Each
            // visited node is expected to have an ExtFile child.
            for (var l = doc.SelectSingleNode("/SikibetuSession/Request/RequestCtx/ExportInfoCtx/Info");
                 l != null;
                 l = l.NextSibling)
            {
                // Lowercasing makes the word checks below case-insensitive, and the lowercased
                // name is also the one joined to the folder path, so "OfferForm_1.xml" becomes
                // "offerform_1.xml".
                var extfile = l.SelectSingleNode("ExtFile").InnerText.ToLower();
                var srcfilepath = Path.Combine(_ExtDir, extfile);   // 登記識別情報のフルパスを生成

                // The checks run in this order, so a name containing both "offerform" and
                // "claimform" becomes an offer entry. A name matching none of the words is skipped
                // without error.
                if (extfile.Contains("offerform"))                            // 登記識別情報提供書の組み立て
                {
                    var stylesheetpath = Path.Combine(_StyleSheetDir, "ad0201Display.xsl");
                    var info = new ExportTeikyouInfo();
                    info.Load(srcfilepath, stylesheetpath);
                    _List.Add(info);
                }
                else if (extfile.Contains("claimform"))                       // 登記識別情報登記申請書の組み立て
                {
                    var stylesheetpath = Path.Combine(_StyleSheetDir, "ad0101Display.xsl");
                    var info = new ExportTodokedeInfo();
                    info.Load(srcfilepath, stylesheetpath);
                    _List.Add(info);
                }
                else if (extfile.Contains("rightspecific"))                   // 登記特定ファイルの組み立て
                {
                    var stylesheetpath = Path.Combine(_StyleSheetDir, "ad0301Display.xsl");
                    var info = new ExportTokuteiFileInfo();
                    info.Load(srcfilepath, stylesheetpath);
                    _List.Add(info);
                }
            }
        }
        /// <summary>
        /// データを生成する
        /// </summary>
        /// <returns></returns>
        public void Export()
        {
            // With nothing loaded, no work folder is created and no package is written.
            if (_List.Count == 0)
            {
                return;
            }

            // 空っぽのフォルダをつくる
            var workdir = Path.Combine(_SessionDir, "SikibetuWork");
            // A recursive delete clears leftovers from a previous run, so the package holds only
            // this run's files.
            if (Directory.Exists(workdir))
            {
                Directory.Delete(workdir, true);
            }
            Directory.CreateDirectory(workdir);

            // ファイル提供用のディレクトリを作る
            var exportdir = Path.Combine(workdir, "Export");
            Directory.CreateDirectory(exportdir);

            // エクスポート対象のデータ数だけループを回す
            int tsuban = 0;
            // tsuban is the 1-based position in _List. It serves both as the cap counter and as
            // the three-digit prefix of each zip name.
            foreach (var l in _List)
            {
                tsuban++;
                if (tsuban > _CONST_MAX_KENSUU)
                {
                    break; // 処理件数が最大件数を超えない
                }
                // info配下に必要ファイルを取得してくる
                var infodir = Path.Combine(workdir, "ExportInfo");
                // The same ExportInfo folder is reused for every entry and emptied first, so each
                // zip holds only the current entry's info.xml, source file and stylesheet.
                if (Directory.Exists(infodir))
                {
                    Directory.Delete(infodir, true);
                }
                Directory.CreateDirectory(infodir);

                var infofilepath = Path.Combine(infodir, "info.xml");
                l.Create(infofilepath);     //info.xmlをつくる
                // If either copy fails, the entry gets no zip and no export.xml record, but its
                // number is still consumed, so the written numbers can skip values.
                try
                {
                    File.Copy(l.SrcFilePath, Path.Combine(infodir, l.SrcFileName));
                    File.Copy(l.StyleSheetFilePath, Path.Combine(infodir, l.StyleSheetFileName));
                }
                catch
                {
                    continue;
                }

                // info配下のファイルをzip圧縮して、export配下に作る
                var zipfilename = tsuban.ToString("000") + Path.GetFileNameWithoutExtension(l.SrcFileName) + ".zip";
                var zipfilepath = Path.Combine(exportdir, zipfilename);
                ZipPress(infodir, zipfilepath);

                // Stores the zip name and the entry's KankeiYoshikiKubun in the shared export
                // context; Create writes all stored records out as export.xml after the loop.
                var exportinfo01 = new ExportYousikiJouhou(zipfilename, l.KankeiYoshikiKubun);
                exportinfo01.Tsuban = tsuban.ToString("000");
                _Export.SetYousikiJouhou(exportinfo01);
            }
            // exportディレクトリにexport.xmlをつくる
            var exportxmlpath = Path.Combine(exportdir, "export.xml");
            _Export.Create(exportxmlpath);

            // exportパッケージをzip圧縮する
            var datetimenow = DateTime.Now;
            // Uses local time to the second, giving "export" plus 14 digits plus ".zip". Two runs
            // within the same second produce the same name.
            var exportzipfilename = "export" + datetimenow.ToString("yyyyMMddHHmmss") + ".zip";
            var exportzipfilepath = Path.Combine(workdir, exportzipfilename);
            ZipPress(exportdir, exportzipfilepath);

            // セッション配下にexportzip送信パッケージを作る
            try
            {
                // File.Copy does not overwrite. If a file of that name already exists in the
                // session folder, the exception is swallowed and the package stays only in the
                // work folder.
                File.Copy(exportzipfilepath, Path.Combine(_SessionDir, exportzipfilename));
            }
            catch
            { }
        }
        #endregion

        #region super private メソッド

        #endregion

        #region private メソッド
        /// <summary>
        /// フォルダごとZip圧縮する
        /// </summary>
        /// <param name="srcDir">Zip圧縮したいフォルダパス</param>
        /// <param name="dstfile">Zipファイルの出力先</param>
        private void ZipPress(string srcDir, string dstfile)
        {
            // Zips the whole folder into dstfile through the shared zip helper.
            ZipUtil.CreateZipFile932(dstfile, srcDir, string.Empty);
        }
        #endregion
    }
}
