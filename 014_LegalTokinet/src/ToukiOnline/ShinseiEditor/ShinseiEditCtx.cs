/*
 * Holds what the input support tool needs to edit one application: the case (AnkenId), an optional
 * correction or withdrawal source, and paths derived from the case folder. ShinseiFolder opens the
 * application data on first access and caches it. Every later reader therefore shares one
 * in-memory object, including Shinseisho changes that are not yet saved.
 */
using System.IO;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.G2Bridge.G2ENV;
using Legal.Tokinet.OnlineShinsei.Shinsei;
using Legal.Tokinet.ToukiOnline.YoshikiSelect;

namespace Legal.Tokinet.ToukiOnline.ShinseiEditor
{
    /// <summary>
    /// 入力支援ツールに渡す、編集する申請の情報
    /// </summary>
    public class ShinseiEditCtx
    {
        /// <summary>
        /// Stays null until ShinseiFolder is first read. It is not cleared if AnkenId is changed
        /// afterwards.
        /// </summary>
        private SdsShinseiFolder _shinseiFolder;

        /// <summary>
        /// 申請（その案件フォルダ）
        /// </summary>
        public OLShinseiID AnkenId { get; set; }

        /// <summary>
        /// 補正・取下げの申請を作るときの元の申請と様式の種類（ほかは null）
        /// </summary>
        public HoseiTorisageCtx HoseiTorisage { get; set; }

        /// <summary>
        /// 申請データのフォルダ（案件フォルダの Shinsei）
        /// </summary>
        public string ShinseiFolderPath
        {
            // Reading this with AnkenId unset throws NullReferenceException. For a case folder
            // C:\A it gives C:\A joined with SHINSEI_DIRECTORY_NAME.
            get { return Path.Combine(this.AnkenId.AnkenFolder, SdsShinseiFolder.SHINSEI_DIRECTORY_NAME); }
        }

        /// <summary>
        /// 編集中の申請データ（最初に使うときに開きます。申請書 Shinseisho の変更は保存するまでファイルに書きません）
        /// </summary>
        public SdsShinseiFolder ShinseiFolder
        {
            get
            {
                // The folder is opened only once, so code that copies files into ShinseiFolderPath
                // must do so before the first read.
                if (_shinseiFolder == null)
                {
                    _shinseiFolder = SdsShinseiFolder.Open(this.ShinseiFolderPath);
                }
                return _shinseiFolder;
            }
        }

        /// <summary>
        /// 文字情報ツール（戸籍統一文字）のお気に入り・履歴のフォルダ
        /// </summary>
        public string KosekiFolder
        {
            get { return G2ConnectionPath.LegalKosekiCharPath; }
        }

        /// <summary>
        /// 外字の画像を置くフォルダ（申請データと一緒に送ります）
        /// </summary>
        public string ExtFontsFolder
        {
            get { return this.ShinseiFolderPath; }
        }

        /// <summary>
        /// 申請書の画面の作業フォルダ（画面の HTML と、それが表示する様式の画像・外字の画像）
        /// </summary>
        public string WorkFolder { get; set; }
    }
}
