/*
 * Presenter for the user-configuration navigator. SetAppCtx must run before OnInitUI: it builds
 * the request context from the app context's credentials, new password and auto-mode flag, and
 * OnInitUI navigates only when that context exists. When navigation finishes in auto mode, it
 * shows the changed password, may save it to history, stores the no-save choice and closes the
 * main window.
 */
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.ToukiJouhouService.DataModel;
using Legal.ToukiJouhouService.UI.Controls.TJSNavigator;
using Legal.TJSNavigator.UI;
using Legal.Util.Logging;
using System;
using System.Windows;

namespace Legal.TJSNavigator.UserConfig.UI
{
    public class UserConfigAppMainPresenter : AppMainPresenterBase
    {
        private TJSSeikyuuCtx _targetCtx;

        public override int GetKubun()
        {
            return 0;
        }
        public void SetAppCtx(TJSUserConfigNavigatorAppCtx appCtx)
        {
            AppCtx = appCtx;
            _targetCtx = new TJSSeikyuuCtx();
            _targetCtx.UserAccount = new TJSUserAccount();

            ToukijouhouUserInfo info = appCtx.UserInfo;
            this._targetCtx.UserAccount.UserID = info.UserName;
            this._targetCtx.UserAccount.Password = info.Password;
            // Stored under fixed keys; AutoMode goes in as bool text, "True" or "False".
            this._targetCtx.KeyInfoBag.SetValue("newpassword", appCtx.NewPassword);
            this._targetCtx.KeyInfoBag.SetValue("automode", appCtx.AutoMode.ToString());
            this.NaviStatus = NaviViewState.FinishConfirm;
        }

        public void OnInitUI(ITJSUserConfigNavigatorEngine engine)
        {
            this.InitEngine(engine);

            // Without an earlier SetAppCtx the engine is initialised, but nothing is navigated and
            // the status is left unchanged.
            if (this._targetCtx != null)
            {
                this.Engine.Navigate(this._targetCtx);
                this.NaviStatus = NaviViewState.InNavigation;
            }

        }
        
        protected override void OnTJSNavigationFinished(TJSNavigationFinishedEventArgs e)
        {
            try
            {
                if(e.Reason == TJSNavigationFinishReason.Finished)
                {
                    this.ConfirmNextMsgVisibility = Visibility.Visible;
                    
                    if (((TJSUserConfigNavigatorAppCtx)(this.AppCtx)).AutoMode)
                    {
                        // On success the finish message carries the changed password. NoSave
                        // starts from the saved option, and after the modal dialog closes the
                        // password is saved unless NoSave is set.
                        string changedpassword = e.Message;
                        var vm = new ChangedPasswordVM() { Password = changedpassword, NoSave = ToukiJouhouSafe.loadRirekiOption() };
                        var dlg = new ChangedPasswordDialog() { DataContext = vm };
                        dlg.ShowDialog();
                        if (!vm.NoSave)
                        {
                            try
                            {
                                ToukiJouhouSafe.SaveUserPassword(this._targetCtx.UserAccount.UserID, changedpassword);
                            }
                            catch (Exception er)
                            {
                                // A save failure is shown to the user but does not stop the option
                                // save and the window close below.
                                MessageBox.Show(er.Message, "履歴保存");
                            }
                        }
                        ToukiJouhouSafe.SaveRirekiOption(vm.NoSave);

                        this.CloseMainWindow();
                    }
                }
                else
                {
                    // Any other finish reason marks the request as a session error, and only auto
                    // mode reports it to the user.
                    this._targetCtx.State = TJSSeikyuuCtxState.ToukiSessionError;
                    if (((TJSUserConfigNavigatorAppCtx)(this.AppCtx)).AutoMode)
                    {
                        this.ShowErrorMsg(e);
                    }
                }
            }
            catch (Exception er)
            {
                // Exceptions, including a failed AppCtx cast, are only logged, so the status is
                // still set to FinishConfirm afterwards.
                Log.Write(er);
            }
            this.NaviStatus = NaviViewState.FinishConfirm;
        }
        class ChangedPasswordVM
        {
            public string Password { get; set; }
            public Boolean NoSave { get; set; }
        }
        private static ILog Log = Logger.GetLog(typeof(UserConfigAppMainPresenter));
    }
}
