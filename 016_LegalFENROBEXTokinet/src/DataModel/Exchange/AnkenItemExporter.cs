/*
 * Packs one case folder into a single zip, together with a small text file holding the case's
 * subject. Before zipping, it copies the procedure ID and application number from the folder's
 * index.rdf onto the case item. AnkenItem and OutputZipPath must be set before Run.
 */
using System.IO;
using System.Text;
using Legal.Tokinet.Exchanger.DataModel.Exchange;
using Legal.Util.Zip;

namespace Legal.FENROBEX.Tokinet.DataModel.Exchange
{
    /// <summary>
    /// 1つの案件フォルダを1つのZipファイルにするクラス（AnkenExporter が案件ごとに使います）。
    /// Zipには案件フォルダの中身と、案件の件名を書いた件名.txtが入ります。案件の手続IDと申請番号を案件に設定します。
    /// </summary>
    class AnkenItemExporter
    {
        /// <summary>
        /// 件名を書くファイルの名前
        /// </summary>
        private const string KemmeiFileName = "件名.txt";

        /// <summary>
        /// Zipにする案件
        /// </summary>
        public ExportAnkenItem AnkenItem { get; set; }

        /// <summary>
        /// 出力Zipファイルの絶対パス
        /// </summary>
        public string OutputZipPath { get; set; }

        /// <summary>
        /// 処理を実行
        /// </summary>
        /// <exception cref="DirectoryNotFoundException">案件フォルダがありません</exception>
        public void Run()
        {
            // A missing folder fails here, before any file is read or written.
            if (!Directory.Exists(AnkenItem.AnkenFolderPath))
            {
                throw new DirectoryNotFoundException(string.Format("案件フォルダ({0})が存在しません", AnkenItem.AnkenFolderPath));
            }
            // export.xml の手続IDと申請番号（送信前は空）は案件の申請フォルダの index.rdf の管理情報から
            ISdsKanriJoho kanri = SdsShinseiFolder.Open(Path.Combine(AnkenItem.AnkenFolderPath, SdsShinseiFolder.SHINSEI_DIRECTORY_NAME)).IndexRdf.KanriJoho;
            // These values are written onto AnkenItem before the zip is built, so they stay set
            // even if zipping then fails.
            AnkenItem.TetsuzukiID = kanri.TetsuzukiID;
            AnkenItem.ShinseiBango = kanri.ShinseiBango;
            using (ZipWorkDirTransaction ztr = new ZipWorkDirTransaction())
            using (IZipCreator creator = ZipUtil.CreateDefaultZipCreator(ZipUtil.GetCreateParam932()))
            {
                string kemmeiPath = Path.Combine(ztr.WorkDirPath, KemmeiFileName);
                // A null Kemmei still produces the file, empty; its text is encoded as CP932.
                File.WriteAllText(kemmeiPath, AnkenItem.Kemmei ?? string.Empty, Encoding.GetEncoding(932));
                // 上位ディレクトリは含めないこと
                creator.AddItem(AnkenItem.AnkenFolderPath, string.Empty);
                creator.AddItem(kemmeiPath, string.Empty);
                // Save runs inside both using blocks, while the work-directory transaction holding
                // the subject file is still open.
                creator.Save(OutputZipPath);
            }
        }
    }
}
