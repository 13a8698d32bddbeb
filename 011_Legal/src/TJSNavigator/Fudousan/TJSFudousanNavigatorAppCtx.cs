/*
 * Supplies this navigator context's main window: the first read creates a FudousanAppMainWindow
 * and hands its presenter this context, and every later read returns that same cached window.
 */
using Legal.TJSNavigator.UI;
using Legal.TJSPDFImporter.Fudousan;
using System.Windows;
using Legal.TJSNavigator.Fudousan.UI;

namespace Legal.TJSNavigator.Fudousan
{
    public class TJSFudousanNavigatorAppCtx : TJSNavigatorAppCtx
    {
        private FudousanAppMainWindow _appWin;
        public override Window MainWindow
        {
            get
            {
                if(this._appWin == null)
                {
                    this._appWin = new FudousanAppMainWindow();
                    this._appWin.GetPresenter().SetAppCtx(this);
                }
                return this._appWin;
            }
        }
    }
}
