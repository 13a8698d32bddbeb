/*
 * User-configuration navigator control that exposes the engine of its inner NaviCtrl, so hosts can
 * drive it without reaching into the inner control.
 */
namespace Legal.TJSNavigator.UI.Controls.TJSNaviBrowser
{
	using System.Windows.Controls;
	using Legal.UI.Util;
	using Legal.ToukiJouhouService.UI.Controls.TJSNavigator;

	public partial class TJSUserConfigNaviBrowser : UserControl
	{
		public TJSUserConfigNaviBrowser()
		{
			this.InitializeComponent();
		}

		//
		// TJSUserConfigNavigatorControl要求
		// 
		public ITJSUserConfigNavigatorEngine Engine
		{
			get { return NaviCtrl.Engine; }
		}
	}
}
