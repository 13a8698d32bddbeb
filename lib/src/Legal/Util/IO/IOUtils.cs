/*
 * File and stream helpers for files that several processes open at once. OpenTransactStream is the
 * core. Create writes to a uniquely named temporary file beside the target and swaps it in when
 * the stream is disposed. Read opens for shared reading, and ReadLock opens exclusively, so
 * holding the stream acts as a lock. Read, ReadLock and the final swap retry on sharing violations
 * through Retry for about ten seconds; the other helpers open, create or copy directly.
 */
using System;
using System.IO;
using System.Threading;

namespace Legal.Util.IO
{
    /// <summary>
    /// ファイルとストリームの共通処理
    /// </summary>
    public static class IOUtils
    {
        /// <summary>
        /// OpenTransactStream の開き方
        /// </summary>
        public enum TransactStreamMode
        {
            /// <summary>新しい内容を書きます。閉じたときに一度に置き換わるので、読み手は古い内容か新しい内容だけを見ます。</summary>
            Create,
            /// <summary>読みます。読んでいる間は他から書き換えられません。</summary>
            Read,
            /// <summary>ファイルを排他で開いて (無ければ作って) ロックとして使います。</summary>
            ReadLock,
        }

        /// <summary>ファイルが使用中のときに待つ合計時間 (ミリ秒)</summary>
        private const int RetryTimeout = 10000;
        /// <summary>使用中のときの再試行間隔 (ミリ秒)</summary>
        private const int RetryInterval = 100;

        /// <summary>
        /// ファイルを読み込み用に開きます。
        /// </summary>
        public static Stream GetInputStream(string path)
        {
            // Other readers may open the file at the same time, but nobody can open it for writing
            // while this stream is open.
            return new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        /// <summary>
        /// ファイルを書き込み用に作成します (既存の内容は捨て、フォルダが無ければ作ります)。
        /// </summary>
        public static Stream GetOutputStream(string path)
        {
            CreateParentDirectory(path);
            // FileShare.None keeps every other opener out until the stream is closed.
            return new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
        }

        /// <summary>
        /// input の残りを全て output に写します。
        /// </summary>
        public static void CopyStream(Stream input, Stream output)
        {
            // Copies in 80 KB chunks until Read returns 0; neither stream is flushed or closed
            // here.
            byte[] buffer = new byte[81920];
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, read);
            }
        }

        /// <summary>
        /// フォルダを中身ごと写します (同名のファイルは上書きします)。
        /// </summary>
        public static void CopyDirectory(string srcDir, string dstDir)
        {
            if (!Directory.Exists(srcDir))
            {
                throw new DirectoryNotFoundException(srcDir + "がありません");
            }
            // Succeeds when the folder already exists.
            Directory.CreateDirectory(dstDir);
            foreach (string file in Directory.GetFiles(srcDir))
            {
                File.Copy(file, Path.Combine(dstDir, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(srcDir))
            {
                // Recurses, so subfolders at every depth are copied under the same relative names.
                CopyDirectory(dir, Path.Combine(dstDir, Path.GetFileName(dir)));
            }
        }

        /// <summary>
        /// 他のプロセスと取り合うファイルを開きます。使用中の間は少し待ちます。
        /// </summary>
        public static Stream OpenTransactStream(string path, TransactStreamMode mode)
        {
            switch (mode)
            {
                case TransactStreamMode.Create:
                    {
                        CreateParentDirectory(path);
                        // The temp file sits in the target's folder, so "data.xml" gives
                        // "data.xml.<32 hex digits>.tmp", which keeps the later swap within one
                        // volume.
                        string tempPath = path + "." + Guid.NewGuid().ToString("N") + ".tmp";
                        // CreateNew throws rather than overwrite an existing file; no retry is
                        // used, since the name is unique.
                        FileStream temp = new FileStream(tempPath, FileMode.CreateNew, FileAccess.Write, FileShare.None);
                        return new TransactStream(temp, tempPath, path);
                    }
                case TransactStreamMode.Read:
                    // Shared read lets readers overlap while blocking writers; a sharing violation
                    // from a writer or a ReadLock holder is retried.
                    return Retry(() => new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read));
                case TransactStreamMode.ReadLock:
                    CreateParentDirectory(path);
                    // OpenOrCreate with no sharing creates the file if it is missing and lets
                    // nobody else open it until this stream is disposed, so other ReadLock callers
                    // wait in Retry.
                    return Retry(() => new FileStream(path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.None));
                default:
                    throw new ArgumentOutOfRangeException("mode");
            }
        }

        private static void CreateParentDirectory(string path)
        {
            // Resolves the full path first, so a bare file name yields the current folder; the
            // check skips paths with no directory part, such as a root.
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }

        /// <summary>
        /// 共有違反 (他が開いている) の間だけ再試行します。ファイルやフォルダが無いときはすぐ投げます。
        /// </summary>
        private static T Retry<T>(Func<T> action)
        {
            int waited = 0;
            while (true)
            {
                try
                {
                    return action();
                }
                catch (FileNotFoundException)
                {
                    // Not-found exceptions derive from IOException, so these catches must come
                    // before the general one to be rethrown at once.
                    throw;
                }
                catch (DirectoryNotFoundException)
                {
                    throw;
                }
                catch (IOException)
                {
                    // Every other IOException is retried; attempts run at waited = 0, 100, ...,
                    // 10000, which is 101 tries over about ten seconds before the last error is
                    // rethrown, and exceptions outside IOException, such as access denied, are not
                    // caught.
                    if (waited >= RetryTimeout)
                    {
                        throw;
                    }
                }
                Thread.Sleep(RetryInterval);
                waited += RetryInterval;
            }
        }

        /// <summary>
        /// 一時ファイルに書き、閉じたときに本来のファイルと置き換えるストリーム
        /// </summary>
        private class TransactStream : Stream
        {
            private readonly FileStream _inner;
            private readonly string _tempPath;
            private readonly string _path;
            private bool _closed;

            public TransactStream(FileStream inner, string tempPath, string path)
            {
                _inner = inner;
                _tempPath = tempPath;
                _path = path;
            }

            /// <summary>
            /// Write-only: Read throws and CanRead reports false.
            /// </summary>
            public override bool CanRead { get { return false; } }
            public override bool CanSeek { get { return _inner.CanSeek; } }
            public override bool CanWrite { get { return _inner.CanWrite; } }
            public override long Length { get { return _inner.Length; } }
            public override long Position
            {
                get { return _inner.Position; }
                set { _inner.Position = value; }
            }

            public override void Flush()
            {
                _inner.Flush();
            }

            public override int Read(byte[] buffer, int offset, int count)
            {
                throw new NotSupportedException();
            }

            public override long Seek(long offset, SeekOrigin origin)
            {
                return _inner.Seek(offset, origin);
            }

            public override void SetLength(long value)
            {
                _inner.SetLength(value);
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                _inner.Write(buffer, offset, count);
            }

            protected override void Dispose(bool disposing)
            {
                // _closed makes the swap run only once, even if Dispose is called again.
                if (disposing && !_closed)
                {
                    _closed = true;
                    // Closes the temp file first, because it must not be open while it replaces
                    // the target.
                    _inner.Dispose();
                    try
                    {
                        Retry(() =>
                        {
                            // File.Replace swaps the target for the temp file without keeping a
                            // backup, and when there is no target a plain move puts the temp file
                            // in place; both are retried while another stream holds the target.
                            if (File.Exists(_path))
                            {
                                File.Replace(_tempPath, _path, null);
                            }
                            else
                            {
                                File.Move(_tempPath, _path);
                            }
                            return true;
                        });
                    }
                    finally
                    {
                        // Removes the temp file if the swap did not consume it, for example after
                        // Retry gave up; the exception still propagates.
                        if (File.Exists(_tempPath))
                        {
                            File.Delete(_tempPath);
                        }
                    }
                }
                base.Dispose(disposing);
            }
        }
    }
}
