/*
 * Wraps NaviCtrl and exposes its engine, attaching a dialog-based location selector when the
 * control is constructed.
 */
using System.Windows;
using System.Windows.Controls;
using Legal.ToukiJouhouService.UI.Controls.TJSNavigator;
using System.Windows.Threading;
using Legal.Util.Logging;

namespace Legal.TJSNavigator.UI.Controls.TJSNaviBrowser
{
    /// <summary>
    /// TJSSyougyouNaviBrowser.xaml の相互作用ロジック
    /// </summary>
    public partial class TJSSyougyouNaviBrowser : UserControl
    {
        
        public TJSSyougyouNaviBrowser()
        {
            InitializeComponent();

            // This runs after InitializeComponent because NaviCtrl exists only once the XAML has
            // been loaded.
            this.NaviCtrl.Engine.SetSyozaiSelector(new SyozaiDialogSelector());
        }

        public ITJSSyougyouNavigatorEngine Engine
        {
            get { return this.NaviCtrl.Engine; }


        }

    }
}
