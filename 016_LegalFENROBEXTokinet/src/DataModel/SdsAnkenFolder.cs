/*
 * Represents one case folder on disk. Open checks that the directory exists and returns a folder
 * whose paths all resolve under it. The Shinsei subfolder is opened only when ShinseiFolder is
 * first read. That subfolder builds Application.zip when CreateNewSubmitZipFile runs.
 * LoadAnkenTrace reads ShinseiAnkenTrace.xml from the folder root when that file exists.
 */
using System.IO;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 案件データフォルダ
    /// </summary>
    public class SdsAnkenFolder : SdsFolderObject
    {
        /// <summary>
        /// Stays null until ShinseiFolder is first read, and then holds that one opened instance
        /// for the life of this object.
        /// </summary>
        private SdsShinseiFolder _shinseiFolder;

        /// <summary>
        /// 指定されたフォルダを指定して案件データフォルダを開く
        /// </summary>
        /// <param name="folderPath"></param>
        /// <returns></returns>
        public static SdsAnkenFolder Open(string folderPath)
        {
            SdsAnkenFolder sdsAnkenFolder = new SdsAnkenFolder();
            // OpenFrom throws DirectoryNotFoundException for a missing folder, so a folder is only
            // returned once its directory exists.
            sdsAnkenFolder.OpenFrom(folderPath);
            return sdsAnkenFolder;
        }

        private string ShinseiFolderName
        {
            get { return "Shinsei"; }
        }

        private string ShinseiFolderFullPath
        {
            get { return MakeFullPath(ShinseiFolderName); }
        }

        /// <summary>
        /// 申請情報フォルダ情報
        /// </summary>
        public SdsShinseiFolder ShinseiFolder
        {
            get
            {
                // Lazy open means a case whose Shinsei subfolder is never touched does not open
                // it, and later reads reuse the cached instance.
                if (this._shinseiFolder == null)
                {
                    this._shinseiFolder = SdsShinseiFolder.Open(ShinseiFolderFullPath);
                }

                return this._shinseiFolder;
            }
        }

        private string SubmitZipFileName
        {
            get { return "Application.zip"; }
        }

        /// <summary>
        /// 送信実行用のZIPファイルへのフルパス
        /// </summary>
        public string SubmitZipFullPath
        {
            get { return MakeFullPath(SubmitZipFileName); }
        }

        /// <summary>
        /// 送信実行用のZIPファイルを構築する
        /// </summary>
        public void CreateNewSubmitZipFile()
        {
            //既存情報の削除
            if (File.Exists(SubmitZipFullPath))
            {
                // The old zip is removed before the rebuild, so an Application.zip is never reused
                // from an earlier build.
                File.Delete(SubmitZipFullPath);
            }

            //新規送信用の内容で作り直し
            ShinseiFolder.CreateSubmitZipFile(SubmitZipFullPath);
        }

        private string ShinseiAnkenTraceFileName
        {
            get { return "ShinseiAnkenTrace.xml"; }
        }

        /// <summary>
        /// 申請案件管理情報ファイルへのフルパス
        /// </summary>
        public string ShinseiAnkenTraceFullPath
        {
            get { return MakeFullPath(ShinseiAnkenTraceFileName); }
        }

        /// <summary>
        /// 申請案件管理情報を取得する
        /// </summary>
        /// <returns></returns>
        public ShinseiAnkenTrace LoadAnkenTrace()
        {
            // When there is no trace file this returns null rather than creating one; callers
            // treat null as "never submitted".
            if (File.Exists(ShinseiAnkenTraceFullPath))
            {
                //読み込み
                ShinseiAnkenTrace ankenTrace = ShinseiAnkenTrace.CreateFile(ShinseiAnkenTraceFullPath,
                    ShinseiAnkenTrace.CreationDisposition.OPEN_EXISTING);
                return ankenTrace;
            }

            return null;
        }
    }
}
