/*
 * Logs in, moves from the menu to the password-change page, and finishes when that page no longer
 * shows password inputs. In auto mode it fills in the current password from GetAccount and the new
 * one from the request's KeyInfoBag, submitting only once; otherwise the user types them. The
 * finish message carries the new password, which is empty outside auto mode.
 */
using System.Windows.Forms;
using Legal.ToukiJouhouService.UI.Controls.TJSNavigator.WinForms.WebDoc;

namespace Legal.ToukiJouhouService.UI.Controls.TJSNavigator.WinForms
{
    /// <summary>
    /// パスワードを変えるエンジン：ログインしてパスワード変更画面を開きます。請求の KeyInfoBag の "automode" が True なら
    /// "newpassword" に変えて、そうでなければ利用者が入力して、変更を終えたページで Finished（Message は新しいパスワード）。
    /// </summary>
    public class TJSUserConfigNavigatorControl : TJSNavigatorControlBase, ITJSUserConfigNavigatorEngine
    {
        private bool _menuDone;
        private bool _submitted;

        public ITJSUserConfigNavigatorEngine Engine
        {
            get { return this; }
        }

        protected override void OnNavigate()
        {
            _menuDone = false;
            _submitted = false;
        }

        protected override void OnPage(HtmlDocument doc, string title)
        {
            // Only "True", compared without regard to case, turns on auto mode; any other value
            // means the user enters the passwords.
            bool autoMode = bool.TrueString.Equals(Ctx.KeyInfoBag.GetValue("automode"), System.StringComparison.OrdinalIgnoreCase);
            string newPassword = autoMode ? Ctx.KeyInfoBag.GetValue("newpassword") : string.Empty;
            if (TJWdPasswordChangePage.IsMatchTitle(title))
            {
                TJWdPasswordChangePage page = new TJWdPasswordChangePage { HtmlDocument = doc };
                // A password-change page without password inputs is taken as the page shown after
                // the change went through.
                if (!page.HasPasswordInputs())
                {
                    Finish(TJSNavigationFinishReason.Finished, newPassword);
                }
                else if (autoMode)
                {
                    // The input page appearing again after submitting means the change was
                    // refused, so no retry is made; a missing new password fails at once.
                    if (_submitted || string.IsNullOrEmpty(newPassword))
                    {
                        throw new TJSNavigationException("パスワードを変更できませんでした", TJSNavigationFinishReason.NavigationError);
                    }
                    _submitted = true;
                    Execute(page, TJSCmdType.ChangePassword, new[] { GetAccount().Password, newPassword });
                }
            }
            else if (!_menuDone)
            {
                _menuDone = true;
                Execute(new TJWdMenuPage(), TJSCmdType.MoveToPasswordChange, null);
            }
            else
            {
                throw new TJSNavigationException("ページを認識できません（" + title + "）", TJSNavigationFinishReason.NavigationError);
            }
        }
    }
}
