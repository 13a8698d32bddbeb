/*
 * Code-behind for the main property view. It creates its presenter as the data context and starts
 * it with the navigator browser's engine on first load. It also keeps the selected list row
 * scrolled into view.
 */
namespace Legal.TJSNavigator.Fudousan.UI
{	   
	using System.Windows;
	using System.Windows.Controls;	   
	using Legal.Util.Logging;
		
	public partial class FudousanAppMainView : UserControl
	{
		private FudousanAppMainPresenter _presenter;
		
		public FudousanAppMainView()
		{
			this.InitializeComponent();

			_presenter = new FudousanAppMainPresenter();
			this.DataContext = _presenter;
		}

		public FudousanAppMainPresenter GetPresenter()
		{
			return _presenter;
		}
		
		private bool bInit= false;

		// UserControl
		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// Loaded can fire more than once, for example when the control is re-parented, and
			// this flag makes OnInitUI run only once.
			if (this.bInit)
			{
				return;
			}
			this.bInit = true;
			_presenter.OnInitUI(NaviBrowser.Engine);
		}

		//
		//　リストビュー
		// 
		private void SelectionChangedHandler(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			try
			{
				// 選択された項目が見えるようにスクロール
				ListView1.UpdateLayout();
				ListView1.ScrollIntoView(ListView1.SelectedItem);
			}
			catch
			{
			}
		}

	}
}
