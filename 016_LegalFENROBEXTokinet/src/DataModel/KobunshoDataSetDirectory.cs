/*
 * Wraps one dataset directory of official documents. Open builds each instance by running the
 * private constructor and then OpenInit, which loads the dataset info from the directory and keeps
 * the path. File names held in that info are resolved against the directory by GetFullPath. The
 * cover-document path, OpenKagamiBunsho and VerifySignature build on one another in that order, so
 * each signature check calls KobunshoKagamiBunsho.Open afresh.
 */
using System;
using System.IO;
using System.Security;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 公文書PDFを取り扱います。
    /// </summary>
    public class KobunshoDataSetDirectory
    {
        KobunshoDataSetInfo _kds;
        string _dirPath;

        #region 初期化
        /// <summary>
        /// 指定したディレクトリは公文書として妥当であることを想定して初期化します。
        /// </summary>
        public static KobunshoDataSetDirectory Open(string dirPath)
        {
            var o = new KobunshoDataSetDirectory();
            o.OpenInit(dirPath);
            return o;
        }

        /// <summary>
        /// 初期化に使用してください
        /// </summary>
        private KobunshoDataSetDirectory()
        {
        }


        private void OpenInit(string dirPath)
        {
            // The info is loaded before the path is stored, so if loading throws, Open throws too
            // and no half-built instance is returned.
            this._kds = KobunshoDataSetInfo.CreateFromDirectory(dirPath);
            this._dirPath = dirPath;
        }

        #endregion

        /// <summary>
        /// データセット配下にある公文書の情報を取得します
        /// </summary>
        /// <remarks>通常は1であるが、手続が増えた場合は複数の公文書が作られる。</remarks>
        public KobunshoDataSetInfo KoubunshoContents
        {
            get { return _kds; }
        }

        /// <summary>
        /// データセットディレクトリのフルパスを取得します
        /// </summary>   
        public string DirectoryPath
        {
            get { return this._dirPath; }
        }

        /// <summary>
        /// 鏡ファイルのフルパスを取得します
        /// </summary>
        public string KagamiBunshoFullPath
        {
            // Throws ArgumentNullException through GetFullPath when the info has no cover-file
            // name.
            get { return GetFullPath(this.KoubunshoContents.KagamiBunshoFileName); }
        }

        /// <summary>
        /// Rejects null and empty alike with ArgumentNullException, then turns forward slashes into
        /// backslashes before combining; for example "sub/a.xml" under "C:\ds" gives
        /// "C:\ds\sub\a.xml". As with Path.Combine, a rooted relPath replaces the directory.
        /// </summary>
        public string GetFullPath(string relPath)
        {
            if (string.IsNullOrEmpty(relPath))
                throw new ArgumentNullException("relPath");
            string part = relPath.Replace('/', '\\');
            return System.IO.Path.Combine(this.DirectoryPath, part);
        }

        /// <summary>
        /// 鏡文書を開きます。
        /// </summary>
        public KobunshoKagamiBunsho OpenKagamiBunsho()
        {
            return KobunshoKagamiBunsho.Open(this.KagamiBunshoFullPath);
        }

        public KobunshoKagamiBunsho.VerifySignatrueResult VerifySignature()
        {
            return OpenKagamiBunsho().VerifySignatrue();
        }

    }


}
