/*
 * Application context for the user settings tool: it carries the user information, the
 * auto-registry flag and the new password. It also builds the main window on demand and passes
 * itself to that window's presenter.
 */
using System.Windows;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.TJSNavigator.UserConfig.UI;


namespace Legal.TJSNavigator.UserConfig
{
    /// <summary>
    /// ユーザ設定変更アプリケーションのコンテキスト
    /// </summary>
    public class TJSUserConfigNavigatorAppCtx : TJSNavigatorAppCtx
    {
        public TJSUserConfigNavigatorAppCtx( ToukijouhouUserInfo info )
        {
            _info = info;
        }

        //------------------------
        /// <summary>
        /// ユーザ情報
        /// </summary>
        private ToukijouhouUserInfo _info;

        /// <summary>
        /// ユーザ情報
        /// </summary>
        public ToukijouhouUserInfo UserInfo
        {
            get
            {
                return _info;
            }
        }

        //------------------------
        /// <summary>
        /// 自動レジストリ設定モード
        /// </summary>
        public bool AutoMode { get; set; }

        /// <summary>
        /// 変更するパスワード
        /// </summary>
        public string NewPassword { get; set; }

        //------------------------
        /// <summary>
        /// メインウィンドウ
        /// </summary>
        private Window _appWin;

        /// <summary>
        /// メインウィンドウ
        /// </summary>
        public override Window MainWindow
        {
            get
            {
                // The window is built once and cached, so AutoMode must be set before the first
                // MainWindow read; later changes to it do not swap the window.
                if( _appWin == null )
                {
                    // AutoMode true gives the EX window and false the standard one; each presenter
                    // gets this context before the window is returned.
                    if( AutoMode )
                    {
                        UserConfigAppMainWindowEX appWin = new UserConfigAppMainWindowEX();
                        appWin.GetPresenter().SetAppCtx( this );
                        _appWin = appWin;
                    }
                    else
                    {
                        UserConfigAppMainWindow appWin = new UserConfigAppMainWindow();
                        appWin.GetPresenter().SetAppCtx( this );
                        _appWin = appWin;
                    }
                }
                return _appWin;
            }
        }


    }
}
