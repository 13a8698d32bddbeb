/*
 * Builds a Process from FileName, Arguments and WorkingDirectory and starts it, either without
 * waiting or waiting for its exit code. An empty Arguments or WorkingDirectory leaves the
 * ProcessStartInfo default in place. Run and RunAndWait rethrow failures with the file name and
 * the original message, but without the inner exception.
 */
using System;
using System.Text;
using System.Diagnostics;

namespace GarvaZa
{
    class ProgramExecutor
    {
        public string FileName { get { return fname; } set { fname = value; } }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }

        string fname = string.Empty;

        public void Run()
        {
            try
            {
                var proc = CreateProcess();
                proc.Start();
            }
            catch (Exception ex)
            {
                var sb = new StringBuilder();
                sb.AppendFormat("{0}のプロセス作成に失敗しました。", FileName);
                sb.AppendLine();
                sb.AppendFormat("詳細：{0}", ex.Message);

                throw new Exception(sb.ToString());
            }
        }
        public int RunAndWait()
        {
            int ret = 0;
            try
            {
                using (var proc = CreateProcess())
                {
                    proc.Start();
                    // Blocks the calling thread, during startup the UI thread, until the target
                    // exits. ExitCode is read before the using block disposes the Process.
                    proc.WaitForExit();

                    ret = proc.ExitCode;
                }
            }
            catch (Exception ex)
            {
                var sb = new StringBuilder();
                sb.AppendFormat("{0}のプロセス作成に失敗しました。", FileName);
                sb.AppendLine();
                sb.AppendFormat("詳細：{0}", ex.Message);

                throw new Exception(sb.ToString());
            }

            return ret;
        }
        /// <summary>
        /// Process.Startのラッパー
        /// </summary>
        /// <returns></returns>
        public Process StartProcess()
        {
            // Unlike Run, this does not wrap failures, and disposing the returned Process is left
            // to the caller.
            var proc = CreateProcess();
            proc.Start();
            return proc;
        }

        private Process CreateProcess()
        {
            var proc = new Process();
            proc.StartInfo.FileName = FileName;
            if (!string.IsNullOrEmpty(Arguments))
            {
                proc.StartInfo.Arguments = Arguments;
            }
            if (!string.IsNullOrEmpty(WorkingDirectory))
            {
                proc.StartInfo.WorkingDirectory = WorkingDirectory;
            }
            return proc;
        }
    }
}
