/*
 * Creates its presenter, binds it as the DataContext and, on first load, hands the embedded
 * NaviBrowser's engine to the presenter.
 */
using System.Windows;
using System.Windows.Controls;
using Legal.ToukiJouhouService.UI.Controls.TJSNavigator;
using Legal.Util.Logging;
using Legal.Util;
using Legal.TJSNavigator.UI;
using System.Windows.Media.Effects;

namespace Legal.TJSNavigator.UserConfig.UI
{
    /// <summary>
    /// UserConfigAppMainView.xaml の相互作用ロジック
    /// </summary>
    public partial class UserConfigAppMainView : UserControl
    {
        private UserConfigAppMainPresenter _presenter;
        public UserConfigAppMainView()
        {
            InitializeComponent();
            _presenter = new UserConfigAppMainPresenter();
            this.DataContext = _presenter;
        }

        public UserConfigAppMainPresenter GetPresenter()
        {
            return _presenter;
        }

        /// <summary>
        /// In WPF, Loaded can fire more than once, for example when the control is added to a tree
        /// again. This flag keeps OnInitUI to a single call.
        /// </summary>
        private bool bInit = false;
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (bInit)
            {
                return;
            }
            bInit = true;

            _presenter.OnInitUI(this.NaviBrowser.Engine);
        }
    }
}
