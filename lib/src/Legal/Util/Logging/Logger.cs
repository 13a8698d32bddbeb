/*
 * Hands out ILog instances that all append to one log file per program. GetLog returns a new
 * FileLog bound to the given type, and every Write overload forwards to the shared Append. Append
 * formats one entry and writes it under a process-wide lock. The file path is worked out on the
 * first write and reused after that.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace Legal.Util.Logging
{
    /// <summary>
    /// ログの取得口。ログは一時フォルダの Legal\Log\&lt;実行ファイル名&gt;.log に追記されます。
    /// </summary>
    public static class Logger
    {
        private static readonly object _lock = new object();
        /// <summary>
        /// Filled in lazily by LogFilePath, which is only read inside the lock in Append.
        /// </summary>
        private static string _logFilePath;

        /// <summary>
        /// 指定した型の名前で記録するログを返します。
        /// </summary>
        public static ILog GetLog(Type type)
        {
            return new FileLog(type);
        }

        /// <summary>
        /// ログファイルのパス (初回に決めます)
        /// </summary>
        private static string LogFilePath
        {
            get
            {
                if (_logFilePath == null)
                {
                    // GetEntryAssembly can be null, for example when managed code is hosted by an
                    // unmanaged process, so the domain's friendly name is used instead.
                    Assembly entry = Assembly.GetEntryAssembly();
                    string name = entry != null ? entry.GetName().Name : AppDomain.CurrentDomain.FriendlyName;
                    _logFilePath = Path.Combine(Path.Combine(Path.Combine(Path.GetTempPath(), "Legal"), "Log"), name + ".log");
                }
                return _logFilePath;
            }
        }

        /// <summary>
        /// 1件をファイルに追記します。ログの失敗で呼び出し元を止めないよう、書けないときは捨てます。
        /// </summary>
        private static void Append(Type type, LogSeverity severity, string message, Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"));
            // Appending the enum writes its name, for example "[Warning]".
            sb.Append(" [").Append(severity).Append("] ");
            // A null type is written as "-".
            sb.Append(type != null ? type.FullName : "-");
            if (!string.IsNullOrEmpty(message))
            {
                sb.Append(" ").Append(message);
            }
            // The header line ends here, so that ex.ToString(), with its stack trace and inner
            // exceptions, follows on lines of its own.
            sb.AppendLine();
            if (ex != null)
            {
                sb.AppendLine(ex.ToString());
            }
            try
            {
                // The lock orders writers within this process only. A write that fails because
                // another process holds the file ends in the empty catch and is lost.
                lock (_lock)
                {
                    string path = LogFilePath;
                    // CreateDirectory has no effect when the folder already exists, so calling it
                    // on every write costs only a check.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    // AppendAllText with Encoding.UTF8 writes a byte order mark only when the file
                    // is new or empty.
                    File.AppendAllText(path, sb.ToString(), Encoding.UTF8);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// ファイルに書くログ
        /// </summary>
        private class FileLog : ILog
        {
            private readonly Type _type;

            public FileLog(Type type)
            {
                _type = type;
            }

            public void Write(Exception ex)
            {
                Append(_type, LogSeverity.Error, null, ex);
            }

            public void Write(Exception ex, string message)
            {
                Append(_type, LogSeverity.Error, message, ex);
            }

            public void Write(Exception ex, string message, LogSeverity severity)
            {
                Append(_type, severity, message, ex);
            }

            public void Write(LogSeverity severity, string message)
            {
                Append(_type, severity, message, null);
            }
        }
    }
}
