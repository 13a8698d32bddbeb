/*
 * Commercial-registry navigator context whose MainWindow creates the main window once and passes
 * this context to its presenter, so every read returns the same window.
 */
namespace Legal.TJSNavigator.Syougyou
{
	using Legal.Util;
	using Legal.Util.Logging;
	using Legal.ToukiJouhouService;
	using Legal.ToukiJouhouService.DataModel;
	using Legal.UI.Util;
	using Legal.UI.Util.MVVM;
	using Legal.TJSNavigator.Syougyou.UI;

	public class TJSSyougyouNavigatorAppCtx : TJSNavigatorAppCtx
	{
		private SyougyouAppMainWindow _appWin;

		public override System.Windows.Window MainWindow
		{
			get
			{
				if (_appWin == null)
				{					
					_appWin = new SyougyouAppMainWindow();					
					_appWin.GetPresenter().SetAppCtx(this);
				}				
				return _appWin;								
			}
		}			
	}
}
