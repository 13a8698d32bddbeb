/*
 * Shows the Totatsu information for a case in a modal TotatsuDialog. The view model is built from
 * the first request of the session, using the TotatsuJoho and notification path from that
 * request's trace file, which is opened with OPEN_ALWAYS. The dialog is shown even when Session is
 * null or has no requests, in which case its DataContext is null.
 */
using System.Windows;

using Legal.Util;

using Legal.FENROBEX.Tokinet.DataModel;
using Legal.Tokinet.Anken.Totatsu;

namespace Legal.Tokinet.Anken
{
	public class AnkenAppTotatsuViewCtx : IAnkenAppCtx
	{
        /// <summary>
        /// トキオンセッション
        /// </summary>
        public AnkenSession Session { get; set; }

        public void Run()
        {
            TotatsuVM vm = null;
            if (Session != null)
            {
                foreach (AnkenRequest request in Session.Requests)
                {   // 案件数分繰り返し(基本は１ｗ)
                    // フォルダ
                    SdsAnkenFolder DataSetFolder = SdsAnkenFolder.Open(request.AnkenFolder);
                    // 情報
                    ShinseiAnkenTrace trace = ShinseiAnkenTrace.CreateFile(DataSetFolder.ShinseiAnkenTraceFullPath, ShinseiAnkenTrace.CreationDisposition.OPEN_ALWAYS);

                    // The break means only the first request is used, even when the session holds
                    // several.
                    vm = new TotatsuVM(request, trace.TotatsuJoho, trace.GetTotatsuTsuchiFullPath());
                    break;
                }
            }
            
            {
                Window win = new TotatsuDialog();
                win.DataContext = vm;
                // ExitCode stays 0 regardless of how the dialog was closed.
                win.ShowDialog();
            }
        }

		/// <summary>
        /// 成功を返す
		/// </summary>
		public int ExitCode
		{
			get
			{
				return 0;
			}
		}
	}
}
