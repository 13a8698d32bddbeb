/*
 * Exports the cases in a session file to one ZIP and records the outcome in that file. Run checks
 * the /Action argument, asks for a ZIP path with a save dialog, and passes that path to
 * ExportSession; the path is empty if the dialog was cancelled. ExportSession loads the
 * AnkenSession and feeds each request's folder and name to AnkenExporter. It then rewrites the
 * session file's Results on success, failure or cancel. The error text reaches Run through
 * _errorMessage, which holds the message from the latest ExportSession call.
 */
using System;
using System.IO;
using System.Windows;
using System.Xml.Linq;

using Legal.FENROBEX.Tokinet.DataModel.Exchange;
using Legal.Tokinet.Anken;
using Legal.Util;
using Legal.Util.Logging;

namespace Legal.Tokinet.Exchanger
{
    /// <summary>
    /// 案件の交換アプリケーション（LTokinetExchanger.exe）。
    /// 引数 "/Action=OlAnkenExport /SessionFile=セッションファイル" で、セッションの案件を1つのZipファイルに出力し、
    /// 結果をセッションファイルの Results/State（0 = 出力済み）に書き戻します。
    /// セッションファイル：&lt;ExportSession&gt;&lt;Requests&gt;&lt;Request&gt;&lt;AnkenID/&gt;&lt;AnkenFolder/&gt;&lt;AnkenMei/&gt;…&lt;/Request&gt;…&lt;/Requests&gt;&lt;/ExportSession&gt;
    /// </summary>
    public class ExchangerApp
    {
        private static ILog Log = Logger.GetLog(typeof(ExchangerApp));

        /// <summary>
        /// オンライン申請一覧の外部出力
        /// </summary>
        public const string ActionOlAnkenExport = "OlAnkenExport";

        /// <summary>
        /// 成功以外の State
        /// </summary>
        public const int StateError = -1;

        /// <summary>
        /// 起動。引数の処理を実行し、終了コード（書き戻した State、処理が分からなければ -1）を返します。
        /// </summary>
        public int Run(string[] args)
        {
            string action = AppStartupArgs.GetValue(args, "/Action");
            string sessionFile = AppStartupArgs.GetValue(args, "/SessionFile");
            // Action names match ignoring case. A mismatch returns StateError without touching the
            // session file.
            if (!string.Equals(action, ActionOlAnkenExport, StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("エラー：処理(" + action + ")が指定されていません");
                return StateError;
            }

            // 保存先を聞く（取り消しなら出力しない）
            var dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.Filter = "Zipファイル (*.zip)|*.zip";
            dlg.DefaultExt = ".zip";
            dlg.FileName = "Export.zip";
            string outputZipPath = string.Empty;
            // Unless the dialog returns true, outputZipPath stays empty, and ExportSession treats
            // that as a cancel.
            if (dlg.ShowDialog() == true)
            {
                outputZipPath = dlg.FileName;
                // 上書きは保存ダイアログで確認済み（AnkenExporter は既存のファイルに書かない）
                if (File.Exists(outputZipPath))
                {
                    File.Delete(outputZipPath);
                }
            }

            int state = ExportSession(sessionFile, outputZipPath);
            // A cancel also yields StateError but shows no message, because outputZipPath is
            // empty. Only failures after a path was chosen are shown.
            if (state != 0 && !string.IsNullOrEmpty(outputZipPath))
            {
                MessageBox.Show("エラー：" + _errorMessage);
            }
            return state;
        }

        /// <summary>
        /// Cleared at the start of each ExportSession call and set from the caught exception's
        /// message.
        /// </summary>
        private string _errorMessage = string.Empty;

        /// <summary>
        /// セッションの案件を outputZipPath のZipファイルに出力し、Results（State と、失敗なら ErrorMessage）をセッションファイルに書きます。
        /// outputZipPath が空なら出力を取り消したものとします。
        /// </summary>
        /// <returns>State（0 = 出力済み）</returns>
        public int ExportSession(string sessionFile, string outputZipPath)
        {
            // State stays StateError unless exporter.Run returns without throwing.
            int state = StateError;
            _errorMessage = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(outputZipPath))
                {
                    // Throwing on a cancel routes it through the same catch, so Results records
                    // State -1 together with the cancel message.
                    throw new OperationCanceledException("外部出力を中止しました");
                }
                AnkenSession session = new AnkenSession();
                session.Load(sessionFile);

                AnkenExporter exporter = new AnkenExporter();
                foreach (AnkenRequest request in session.Requests)
                {
                    exporter.AddExportAnkenItem(request.AnkenFolder, request.AnkenMei);
                }
                exporter.OutputZipPath = outputZipPath;
                exporter.Run();
                state = 0;
            }
            catch (Exception ex)
            {
                Log.Write(ex);
                _errorMessage = ex.Message;
            }

            // 結果を書き戻す（前の Results は消す）
            XDocument doc = XDocument.Load(sessionFile);
            XElement results = doc.Root.Element("Results");
            if (results != null)
            {
                results.Remove();
            }
            results = new XElement("Results", new XElement("State", state));
            if (state != 0)
            {
                results.Add(new XElement("ErrorMessage", _errorMessage));
            }
            doc.Root.Add(results);
            doc.Save(sessionFile);
            return state;
        }
    }
}
