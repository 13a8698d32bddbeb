/*
 * Code-behind for a user control that makes its own UserConfigAppMainPresenter the DataContext. On
 * the first Loaded event only, it initialises the presenter with the embedded browser's engine.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.TJSNavigator.UserConfig.UI
{
    /// <summary>
    /// UserConfigAppMainViewEX.xaml の相互作用ロジック
    /// </summary>
    public partial class UserConfigAppMainViewEX : UserControl
    {
        UserConfigAppMainPresenter _presenter;
        bool bInit = false;

        public UserConfigAppMainViewEX()
        {
            InitializeComponent();

            _presenter = new UserConfigAppMainPresenter();
            this.DataContext = _presenter;
        }

        public UserConfigAppMainPresenter GetPresenter()
        {
            return _presenter;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, so this flag limits OnInitUI to a single call.
            if (bInit)
                return;
            bInit = true;

            _presenter.OnInitUI(NaviBrowser.Engine);
        }
    }
}
