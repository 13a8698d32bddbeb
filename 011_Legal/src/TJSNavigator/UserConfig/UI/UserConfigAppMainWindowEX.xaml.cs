/*
 * User-configuration main window that asks the embedded view's presenter whether it may close.
 */
namespace Legal.TJSNavigator.UserConfig.UI
{
	using System.Windows;
	using System.ComponentModel;

	/// <summary>
	/// UserConfigAppMainWindowEX.xaml の相互作用ロジック
	/// </summary>
	public partial class UserConfigAppMainWindowEX : System.Windows.Window
	{
		public UserConfigAppMainWindowEX()
		{
			this.InitializeComponent();
		}

		public UserConfigAppMainPresenter GetPresenter()
		{
			return this.MainView.GetPresenter();
		}

		/// <summary>
		/// Closing is cancelled only when the presenter says no, and DoClose runs before an allowed
		/// close. A missing presenter or any exception lets the window close.
		/// </summary>
		private void Window_Closing(object sender, CancelEventArgs e)
		{
			try
			{
				UserConfigAppMainPresenter pres = GetPresenter();
				if (pres == null)
					return;

				bool can = pres.CanClose();
				if (can)
				{
					pres.DoClose();
				}
				else
				{
					e.Cancel = true;
				}
			}
			catch
			{
			}
		}
	}
}
