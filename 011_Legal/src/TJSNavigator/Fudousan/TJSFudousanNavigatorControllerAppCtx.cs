/*
 * Property navigator context whose MainWindow creates the controller window once and passes this
 * context to its presenter, so every read returns that same window.
 */
namespace Legal.TJSNavigator.Fudousan
{
	using Legal.Util;
	using Legal.Util.Logging;
	using Legal.ToukiJouhouService;
	using Legal.ToukiJouhouService.DataModel;
	using Legal.UI.Util;
	using Legal.UI.Util.MVVM;
	using Legal.TJSNavigator.Fudousan.UI;
	
	public class TJSFudousanNavigatorControllerAppCtx : TJSNavigatorAppCtx
	{
		private FudousanAppControllerWindow _appWin;

		public override System.Windows.Window MainWindow
		{
			get
			{
				if (_appWin == null)
				{					
					_appWin = new FudousanAppControllerWindow();					
					_appWin.GetPresenter().SetAppCtx(this);
				}				
				return _appWin;								
			}
		}		
	}
}
