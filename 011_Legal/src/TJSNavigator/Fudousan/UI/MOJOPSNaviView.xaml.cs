/*
 * Code-behind for a user control that creates its MOJOPSNaviPresenter and binds it as DataContext,
 * then on first load hands the presenter the embedded browser's engine.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.TJSNavigator.Fudousan.UI
{
    /// <summary>
    /// MOJOPSNaviView.xaml の相互作用ロジック
    /// </summary>
    public partial class MOJOPSNaviView : UserControl
    {
        public MOJOPSNaviView()
        {
            InitializeComponent();
            this._presenter = new MOJOPSNaviPresenter();
            this.DataContext = this._presenter;
        }

        private MOJOPSNaviPresenter _presenter;
        public MOJOPSNaviPresenter GetPresenter()
        {
            return this._presenter;
        }
        private bool bInit = false;

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if(this.bInit)
            {
                return;
            }
            // Loaded can fire again when the control re-enters the visual tree, and this flag
            // keeps OnInitUI to a single call.
            this.bInit = true;
            this._presenter.OnInitUI(this.NaviBrowser.Engine);
        }
    }
}
