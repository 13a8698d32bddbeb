/*
 * WPF view for the commerce registration main screen: the constructor binds a new presenter as
 * DataContext, and the first Loaded event hands the embedded browser's engine to that presenter.
 */
using System.Xml.Serialization;
using Legal.TJSNavigator.UI.Controls.TJSNaviBrowser;
using Legal.Util.Logging;
using System.Windows;
using System.Windows.Controls;

namespace Legal.TJSNavigator.Syougyou.UI
{
    /// <summary>
    /// メインウィンドウVIEW
    /// </summary>
    public partial class SyougyouAppMainView : UserControl
    {
        //---------------------------
        /// <summary>
        /// Presenter
        /// </summary>
        private SyougyouAppMainPresenter _presenter;

		public SyougyouAppMainView()
		{
			this.InitializeComponent();

            //プレゼンターをバインドする。
            _presenter = new SyougyouAppMainPresenter();
            this.DataContext = _presenter;
		}

        //-------------------------------------------------------
        /// <summary>
        /// Presenter返却
        /// </summary>
        /// <returns></returns>
        public SyougyouAppMainPresenter GetPresenter()
        {
            // Returns the same presenter bound as DataContext, so callers act on the instance the
            // bindings use.
            return _presenter;
        }

        //------------------------------------------------
        /// <summary>
        /// 初期化
        /// </summary>
        bool bInit = false;
        private void UserControl_Loaded( object sender, RoutedEventArgs e )
        {
            // Loaded fires again each time the control re-enters the visual tree, so the flag
            // keeps OnInitUI to a single call.
            if( bInit ) return;
            bInit = true;

            _presenter.OnInitUI(this.NaviBrowser.Engine);
        }
    }
}
