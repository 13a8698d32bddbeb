/*
 * Owns one temporary work directory, created on first use of WorkDirPath as a random folder under
 * the user's temp path, and deletes it with everything inside when disposed. Each ExtractZip call
 * unpacks an archive into its own new random subfolder of that directory. ToZipFile packs the
 * directory's contents into a new zip file, with or without a password, through ZipUtil's 932
 * helpers. Callers read WorkDirPath or extract first, then zip or read the files, then Dispose;
 * after disposal WorkDirPath returns an empty string.
 */
using System;
using System.IO;
using Legal.Util.Zip;
using Legal.Util.Logging;

namespace Legal.Tokinet.Exchanger.DataModel.Exchange
{
    /// <summary>
    /// Zip展開先となるワークディレクトリを作成します
    /// 呼び出し元はusingブロックなどで自動的に削除するか、
    /// Disposeを呼び出す。
    /// </summary>
    /// <example>
    /// using( var ctx = new ZipWorkDirTransaction() )
    /// {
    ///     ctx.ExtractZip( inputZipPath );
    /// }
    /// </example>
    public class ZipWorkDirTransaction : IDisposable
    {
        private bool disposed = false;

        private static ILog Log = Logger.GetLog( typeof ( ZipWorkDirTransaction ) );

        /// <summary>
        /// Empty until WorkDirPath creates the folder, and set back to empty by RemoveWorkDir.
        /// </summary>
        string _workDirPath = string.Empty;

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ZipWorkDirTransaction()
        {
            // The finalizer passes false, so the directory is deleted only by an explicit Dispose
            // and never during garbage collection.
            Dispose( false );
        }

        protected virtual void Dispose( bool disposing )
        {
            // The disposed flag makes repeated Dispose calls do nothing.
            if ( !disposed )
            {
                if ( disposing )
                {
                    RemoveWorkDir(); // 自分で作ったディレクトリなら消す
                }
                disposed = true;
            }
        }

        /// <summary>
        /// 正当なディレクトリパスを作ってそのディレクトリパスを返します。
        /// アクセスには時間がかかるのでできるだけプロパティにセットして使いまわしてください。
        /// </summary>
        public string WorkDirPath
        {
            get
            {
                if ( disposed )
                {
                    return string.Empty; // NG
                }

                if ( string.IsNullOrEmpty( _workDirPath ) )
                {
                    // まだ作ってなければ作ります
                    string tempRoot = Path.Combine( Path.GetTempPath(), @"Legal\LTApps\ExchangerWork" );
                    // Format N gives 32 hex digits without hyphens, so each instance gets its own
                    // folder under ExchangerWork.
                    string wkdir = Path.Combine( tempRoot, Guid.NewGuid().ToString( "N" ) );
                    // CreateDirectory also creates the missing parent folders under the temp path.
                    Directory.CreateDirectory( wkdir );
                    _workDirPath = wkdir;
                }
                // Later reads return the cached path without creating another folder.
                return _workDirPath;
            }
        }

        /// <summary>
        /// 作成したワークディレクトリを削除します。
        /// </summary>
        private void RemoveWorkDir()
        {
            if ( !string.IsNullOrEmpty( _workDirPath ) )
            {
                try
                {
                    if ( Directory.Exists( _workDirPath ) )
                    {
                        Directory.Delete( _workDirPath, true );
                    }
                }
                catch ( Exception ex )
                {
                    // A failed delete is only logged, so Dispose does not throw; the path is still
                    // cleared below, and the folder stays on disk.
                    Log.Write( ex );
                }
                _workDirPath = string.Empty;
            }
        }


        // 仕様
        // パスワードなしの場合の処理
        // パスワードありの場合の処理
        // 空の場合は空のファイルが出来る仕様にする

        /// <summary>
        /// ワークディレクトリのファイルをzipにしてzipファイルを作ります。
        /// </summary>
        /// <param name="zipFilePath"></param>
        /// <exception cref="ArgumentNullException">パスが空です</exception>
        /// <exception cref="ArgumentException">ファイルが既に存在します</exception>
        /// <exception cref="Exception">その他例外発生</exception>
        public void ToZipFile( string zipFilePath )
        {
            // Both checks run before WorkDirPath is read, so a rejected target path does not
            // create the work directory.
            if ( string.IsNullOrEmpty( zipFilePath ) )
            {
                throw new ArgumentNullException( "ZipFileパスが設定されていません" );
            }
            // An existing file is rejected rather than overwritten.
            if ( File.Exists( zipFilePath ) )
            {
                throw new ArgumentException( zipFilePath + "は既に存在します" );
            }

            // zipファイルにする
            // 上位ディレクトリは含めないこと
            Legal.Util.Zip.ZipUtil.CreateZipFile932( zipFilePath, this.WorkDirPath, (string)null );
        }

        /// <summary>
        /// ワークディレクトリのファイルをzipにしてzipファイルを作ります。
        /// zipファイルにはパスワードがかかります。
        /// </summary>
        /// <param name="zipFilePath">zipファイル作成先</param>
        /// <param name="password">設定するパスワード</param>
        /// <exception cref="ArgumentNullException">パスが空です</exception>
        /// <exception cref="ArgumentException">ファイルが既に存在します</exception>
        /// <exception cref="Exception">その他例外発生</exception>
        public void ToZipFile( string zipFilePath, string password )
        {
            if ( string.IsNullOrEmpty( zipFilePath ) )
            {
                throw new ArgumentNullException( "ZipFileパスが設定されていません" );
            }
            if ( File.Exists( zipFilePath ) )
            {
                throw new ArgumentException( zipFilePath + "は既に存在します" );
            }

            // zipファイルにする
            // 上位ディレクトリは含めないこと
            var param = ZipUtil.GetCreateParam932();
            // The password goes in through the parameter object from GetCreateParam932, which
            // CreateZipFile932 receives below.
            param.Password = password;
            Legal.Util.Zip.ZipUtil.CreateZipFile932( zipFilePath, this.WorkDirPath, (string)null, param );
        }

        /// <summary>
        /// 指定のZipファイルを自分のワークディレクトリ下の適当なディレクトリに作って展開して、展開したディレクトリパスを返します。
        /// </summary>
        /// <param name="zipFilePath"></param>
        /// <returns>展開したディレクトリパス</returns>
        /// <remarks>
        /// 展開したディレクトリは自分で削除すること。
        /// </remarks>
        /// <exception cref="ArgumentNullException">パスが空です</exception>
        /// <exception cref="Exception">その他例外発生</exception>
        public string ExtractZip( string zipFilePath )
        {
            if ( string.IsNullOrEmpty( zipFilePath ) )
            {
                throw new ArgumentNullException( "ZipFileパスが設定されていません" );
            }

            // A missing zip file is not an error: the method returns an empty string without
            // reading WorkDirPath, so callers must check the result.
            if ( File.Exists( zipFilePath ) )
            {
                // ワークディレクトリを作って
                string extractPath = Path.Combine( this.WorkDirPath, Guid.NewGuid().ToString( "N" ) );

                // 解凍
                ZipUtil.ExtractZipAll( zipFilePath, extractPath );

                // Each call uses a new Guid-named folder inside the work directory, so several
                // extractions in one instance do not collide, and Dispose removes them all.
                return extractPath;
            }
            return string.Empty;
        }

        /// <summary>
        /// 指定のZipファイルを自分のワークディレクトリ下の適当なディレクトリに作って、パスワードで保護された内容を展開して、展開したディレクトリパスを返します。
        /// </summary>
        /// <param name="zipFilePath"></param>
        /// <returns>展開したディレクトリパス</returns>
        /// <remarks>
        /// 展開したディレクトリは自分で削除すること。
        /// </remarks>
        /// <exception cref="ArgumentNullException">パスが空です</exception>
        /// <exception cref="Exception">その他例外発生</exception>
        public string ExtractZip( string zipFilePath, string password )
        {
            if ( string.IsNullOrEmpty( zipFilePath ) )
            {
                throw new ArgumentNullException( "ZipFileパスが設定されていません" );
            }

            // As in the overload without a password, a missing file returns an empty string
            // instead of throwing.
            if ( File.Exists( zipFilePath ) )
            {
                // ワークディレクトリを作って
                string extractPath = Path.Combine( this.WorkDirPath, Guid.NewGuid().ToString( "N" ) );

                // 解凍
                var param = ZipUtil.GetCreateParam932();
                param.Password = password;
                // UnZipPasswordDummy catches ZipUtil.MyBadPasswordException thrown here and
                // prompts for another password.
                ZipUtil.ExtractZipAll( zipFilePath, extractPath, param );

                return extractPath;
            }
            return string.Empty;
        }

        public void Dispose()
        {
            // Dispose(true) deletes the work directory, and SuppressFinalize stops the finalizer
            // from running later for this instance.
            Dispose( true );
            GC.SuppressFinalize( this );
        }
    }
}
