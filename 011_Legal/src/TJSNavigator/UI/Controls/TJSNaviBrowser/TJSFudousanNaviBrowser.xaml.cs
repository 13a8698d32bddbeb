/*
 * Wraps the navigation control: on construction it installs a SyozaiDialogSelector into the
 * control's engine, and it exposes that engine.
 */
using System.Windows;
using System.Windows.Controls;
using Legal.ToukiJouhouService.UI.Controls.TJSNavigator;

namespace Legal.TJSNavigator.UI.Controls.TJSNaviBrowser
{
    /// <summary>
    /// TJSFudousanNaviBrowser.xaml の相互作用ロジック
    /// </summary>
    public partial class TJSFudousanNaviBrowser : UserControl
    {
        public TJSFudousanNaviBrowser()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates NaviCtrl.
            this.NaviCtrl.Engine.SetSyozaiSelector(new SyozaiDialogSelector());
        }



        public ITJSFudousanNavigatorEngine Engine
        {
            get
            {
                return this.NaviCtrl.Engine;
            }
        }
    }
}
