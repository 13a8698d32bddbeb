/*
 * Logs in through the base class, clicks once into the commercial and corporate request area, and
 * then leaves the user to browse. OnContentsDownloaded only raises Completed without calling
 * Finish, so navigation keeps running and each later PDF the user opens is downloaded and reported
 * again.
 */
using System.Windows.Forms;
using Legal.ToukiJouhouService.UI.Controls.TJSNavigator.WinForms.WebDoc;

namespace Legal.ToukiJouhouService.UI.Controls.TJSNavigator.WinForms
{
    /// <summary>
    /// 商業・法人登記情報を閲覧するエンジン：ログインして商業・法人登記情報の請求を開き、あとは利用者が操作します。
    /// 利用者が登記情報（PDF）を開くたびにダウンロードして Completed を起こし、閲覧を続けます。
    /// </summary>
    public class TJSSyougyouNavigatorControl : TJSNavigatorControlBase, ITJSSyougyouNavigatorEngine
    {
        private bool _menuDone;

        public ITJSSyougyouNavigatorEngine Engine
        {
            get { return this; }
        }

        protected override void OnNavigate()
        {
            _menuDone = false;
        }

        protected override void OnPage(HtmlDocument doc, string title)
        {
            if (!_menuDone)
            {
                // Only the first page after login is treated as the menu; every later page is left
                // to the user.
                _menuDone = true;
                Execute(new TJWdMenuPage(), TJSCmdType.MoveToSyougyouSeikyuu, null);
            }
        }

        protected override void OnContentsDownloaded()
        {
            RaiseFinished(TJSNavigationFinishReason.Completed, string.Empty);
        }
    }
}
