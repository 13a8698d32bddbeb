/*
 * Finds a session file by joining RootDirectory and SessionFileName. It reads the file once, on
 * the first access to SeikyuuSession, and keeps that object for later reads and saves.
 */
using System.IO;

namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 請求セッションのフォルダ：RootDirectory にあるセッションファイルを、初めて参照したときに読み込みます。
    /// </summary>
    public class TJSSeikyuuSessionFolder
    {
        /// <summary>
        /// セッションファイル名の既定値
        /// </summary>
        public const string DefaultSessionFileName = "TJSSeikyuuSession.xml";

        private TJSSeikyuuSession _session;

        public TJSSeikyuuSessionFolder()
        {
            SessionFileName = DefaultSessionFileName;
        }

        public string RootDirectory { get; set; }

        public string SessionFileName { get; set; }

        /// <summary>
        /// セッション（初回にファイルから読み込みます）
        /// </summary>
        public TJSSeikyuuSession SeikyuuSession
        {
            get
            {
                if (_session == null)
                {
                    // The file is loaded only once. Changing RootDirectory or SessionFileName
                    // afterwards does not reload it, so SaveSeikyuuSession writes the cached
                    // session to the new path.
                    _session = TJSSeikyuuSession.Load(SessionFilePath);
                }
                return _session;
            }
        }

        /// <summary>
        /// セッションをファイルへ保存します。
        /// </summary>
        public void SaveSeikyuuSession()
        {
            // This goes through the getter, so a session that was never read is first loaded from
            // the same path. No new session is ever created here.
            SeikyuuSession.Save(SessionFilePath);
        }

        private string SessionFilePath
        {
            // Path.Combine throws ArgumentNullException while RootDirectory is null.
            get { return Path.Combine(RootDirectory, SessionFileName); }
        }
    }
}
