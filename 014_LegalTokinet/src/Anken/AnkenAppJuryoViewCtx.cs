/*
 * Opens JuryoDialog modally for a command-line launch, using the first request of the session as
 * the dialog's view model. ExitCode is always 0.
 */
using System;
using Legal.UI.Util.MVVM;
using Legal.Tokinet.Anken.Juryo;
using System.Windows;
using Legal.Util.Logging;
using Legal.G2Bridge.G2ENV;
using System.Windows.Controls;
using Legal.G2Bridge.Tokinet;
using Legal.Util.LXml;
using Legal.Tokinet.Anken.Shinsei.Shintaku;
using Legal.Tokinet.Anken.HtmlPrint;

namespace Legal.Tokinet.Anken
{
    /// <summary>
    /// 決裁結果金額情報参照画面のコマンドライン起動
    /// </summary>
    public class AnkenAppJuryoViewCtx : IAnkenAppCtx
    {
        public AnkenSession Session { get; set; }

        public void Run()
        {
            // Stays null when there is no session or it has no requests, so the dialog then opens
            // with a null DataContext.
            JuryoVM vm = null;

            if (Session != null)
            {
                foreach (AnkenRequest req in this.Session.Requests)
                {
                    vm = new JuryoVM(req);
                    break;
                }
            }
            
            JuryoDialog dialog = new JuryoDialog();
            dialog.DataContext = vm;
            dialog.ShowDialog();
        }

        public Int32 ExitCode
        {
            get
            {
                return 0;
            }
        }
    }
}
