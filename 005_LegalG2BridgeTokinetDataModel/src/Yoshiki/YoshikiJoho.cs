/*
 * Presents one form set stored in a folder as an IYoshiki. The constructor opens the folder as an
 * SdsShinseiFolder, and every member reads through that object. The procedure ID, names and
 * template version come from the management data in the folder's IndexRdf. PackageRule is opened
 * from PackageRule.xml in the same folder on first use and then cached. The two copy methods write
 * either the submit files or the whole folder to another directory.
 */
using System.IO;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.FENROBEX.Tokinet.DataModel.Rule;
using Legal.G2Bridge;
using Legal.LibComWrapper.PKI;

namespace Legal.G2Bridge.Tokinet.DataModel.Yoshiki
{
    class YoshikiJoho : IYoshiki
    {
        /// <summary>
        /// 登記供述様式集フォルダオブジェクト
        /// </summary>
        SdsShinseiFolder _snfolder;
        /// <summary>
        /// パッケージルールオブジェクト
        /// </summary>
        SdsPackageRule _pkgRule;

        /// <summary>
        /// 登記供述様式集フォルダオブジェクトを指定してオブジェクトを初期化する
        /// </summary>
        /// <param name="folderPath"></param>
        internal YoshikiJoho(string folderPath)
        {
            // The folder is opened once here, and every later call reads this same object.
            _snfolder = SdsShinseiFolder.Open(folderPath);
        }

        /// <summary>
        /// 登記供述様式集フォルダオブジェクト
        /// </summary>
        private SdsShinseiFolder YoshikiFolder
        {
            get { return _snfolder; }
        }

        /// <summary>
        /// PackageRule.xmlのフルパスを取得する
        /// </summary>
        /// <returns></returns>
        private string GetPackageRuleFullPath()
        {
            return this.YoshikiFolder.MakeFullPath("PackageRule.xml");
        }

        /// <summary>
        /// 手続ID
        /// </summary>
        public string TetsuzukiID
        {
            get { return this.YoshikiFolder.IndexRdf.KanriJoho.TetsuzukiID; }
        }

        /// <summary>
        /// 手続名称
        /// </summary>
        public string TetsuzukiMeisho
        {
            get { return this.YoshikiFolder.IndexRdf.KanriJoho.TetsuzukiMeisho; }
        }

        /// <summary>
        /// 手続様式名称
        /// </summary>
        public string TetsuzukiYoshikiMeisho
        {
            get { return this.YoshikiFolder.IndexRdf.KanriJoho.TetsuzukiYoshikiMeisho; }
        }

        /// <summary>
        /// テンプレートバージョン
        /// </summary>
        public string TemplateVersion
        {
            get { return this.YoshikiFolder.IndexRdf.KanriJoho.TemplateVersion; }
        }

        /// <summary>
        /// 申請書及び添付情報ファイル（XML）を指定ディレクトリにコピーする
        /// </summary>
        /// <param name="targetDir">保存先のディレクトリパス</param>
        public void CopySubmitItems(string targetDir)
        {
            if (!Directory.Exists(targetDir))
            {
                Directory.CreateDirectory(targetDir);
            }

            SdsSubmitShinseiItemCollection shinseiItems = this.YoshikiFolder.GetSubmitItems();
            // Each file lands under targetDir at its RelPath, so a RelPath of sub\a.xml creates
            // targetDir\sub first. An existing file with the same name is overwritten.
            foreach (SdsSubmitFileInfo fi in shinseiItems.GetAllFileInfo())
            {
                string dest = Path.Combine(targetDir, fi.RelPath);
                string saveDir = Path.GetDirectoryName(dest);
                if (!Directory.Exists(saveDir))
                {
                    Directory.CreateDirectory(saveDir);
                }
                File.Copy(fi.FullPath, dest, true);
            }
        }

        /// <summary>
        /// PackageRule.xml
        /// </summary>
        public ISdsPackageRule PackageRule
        {
            get
            {
                if (_pkgRule == null)
                {
                    // Opened on first access and cached, so this instance does not see later
                    // changes to PackageRule.xml on disk.
                    _pkgRule = SdsPackageRule.Open(this.GetPackageRuleFullPath());
                }
                return _pkgRule;
            }
        }

        /// <summary>
        /// 登記･供託オンライン申請ソフトで使用する様式一式を指定ディレクトリにコピーする
        /// </summary>
        /// <param name="destinationDir">保存先のディレクトリパス</param>
        public void ExtractTo(string destinationDir)
        {
            // Copies the entire folder through CloneCopyTo, whereas CopySubmitItems copies only
            // the submit items.
            YoshikiFolder.CloneCopyTo(destinationDir);
        }
    }
}
