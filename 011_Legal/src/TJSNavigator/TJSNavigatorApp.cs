/*
 * Reads the command-line arguments at startup and builds the application context that decides
 * which navigator runs. The arguments are stored first, and every option is then read by
 * case-insensitive prefix through GetAppStartupArgValue. An argument starting with /ChangePassword
 * selects the user-config context, which can be filled in automatically from arguments or through
 * a dialog. Otherwise the session's ServiceKubun and the /AppMode value together choose a
 * controller, a sub-process or a browse context, which then receives the mode and the session
 * folder.
 */
using System;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Controls;
using Legal.ToukiJouhouService.DataModel;
using Legal.TJSNavigator.Fudousan;
using Legal.TJSNavigator.Syougyou;
using Legal.TJSNavigator.UserConfig;
using Legal.TJSNavigator.UserConfig.UI;
using PelteRio.IE;
using Legal.G2Bridge.Tokinet.DataModel;
using System.IO;
using Legal.Util.Logging;

namespace Legal.TJSNavigator
{
    /// <summary>
    /// 動産登記情報ナビゲータアプリケーションのクラス
    /// </summary>
    public class TJSNavigatorApp
    {
        private static readonly ILog Log = Logger.GetLog(typeof(TJSNavigatorApp));


        /// <summary>
        /// 登記情報ナビゲータアプリケーションの実行コントローラを初期化します。
        /// </summary>
        /// <param name="args">アプリケーション起動時に指定された引数</param>
        public void Init(string[] args)
        {
            // WebBrowserの設定
            WebBrowserControlSettings.CheckAndInit();

            // Missing or empty arguments become an empty array, so the later loops never iterate
            // over null.
            if (args == null || args.Length < 1)
            {
                _appStartupArgs = new string[0];
            }
            else
            {
                _appStartupArgs = args;
            }

            #region 外字処理の設定読み取り

            try
            {
                // Only a value of no, in any letter case, changes the setting; any other value or
                // no argument leaves the default.
                string gaiji = GetAppStartupArgValue("/gaiji");

                if (!string.IsNullOrEmpty(gaiji) && gaiji.Equals("no", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        // FMB外字を使用しない
                        UdcAlternativeMapFactory.SetUseFA(false);
                    }
                    catch (Exception ee)
                    {
                        Log.Write(ee);
                    }
                }
            }
            catch { }

            #endregion

            // ホームフォルダ
            TJSSeikyuuSessionFolder sesFolder = new TJSSeikyuuSessionFolder();
            // The session root comes from /Folder; when the option is absent the root is an empty
            // string.
            sesFolder.RootDirectory = GetAppStartupArgValue("/Folder");

            // セッションファイル名
            string sesFile;
            try
            {
                // SessionFileName is assigned only for a non-empty value, so the folder's default
                // name is kept otherwise.
                sesFile = GetAppStartupArgValue("/SessionFileName");
                if (!string.IsNullOrEmpty(sesFile))
                    sesFolder.SessionFileName = sesFile;
            }
            catch
            { }

            // アプリケーションの種別
            TJSNaviAppMode appMode = TJSNaviAppMode.TJSMain;
            string mode;
            try
            {
                // Only TJSSub and MOJOPSSub are recognised, in any letter case; anything else, or
                // no value, leaves TJSMain. The controller presenter starts its children in these
                // two sub modes.
                mode = GetAppStartupArgValue("/AppMode");
                if (!string.IsNullOrEmpty(mode))
                {
                    if (mode.Equals(TJSNaviAppMode.TJSSub.ToString(),
                        StringComparison.OrdinalIgnoreCase))
                    {
                        appMode = TJSNaviAppMode.TJSSub;
                    }
                    else if (mode.Equals(TJSNaviAppMode.MOJOPSSub.ToString(),
                        StringComparison.OrdinalIgnoreCase))
                    {
                        appMode = TJSNaviAppMode.MOJOPSSub;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Write(e);
            }

            // This flag is never changed, so the default Upload case always creates the controller
            // context.
            bool isDBMode = true; //ウィンドウにするかどうか

            _appCtx = null;

            // The presence of any argument starting with /ChangePassword selects this branch,
            // whatever its value.
            if (IsChangePassword())
            {
                // A missing /ID stops initialisation with an exception before any user lookup is
                // made.
                string id = GetAppStartupArgValue("/ID");
                if (string.IsNullOrEmpty(id))
                {
                    throw new Exception("ユーザーIDが指定されていません");
                }

                ToukijouhouUserInfo userInfo = ToukiJouhouSafe.GetUserInfo(GetAppStartupArgValue("/ID"));

                // Only the exact lowercase value new starts the automatic flow. During it,
                // ShutdownMode is switched to explicit, so that closing the password dialog does
                // not end the application before a main window exists.
                if ("new".Equals(GetAppStartupArgValue("/ChangePassword")))
                {
                    // CHANGE:自動パスワード変更アプリ
                    string newPwd = GetAppStartupArgValue("/NewPassword");

                    // CHANGE:( シャットダウン方法を変更 。 )
                    System.Windows.Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;

                    // パスワード入力
                    ChangePasswordVM vm = new ChangePasswordVM(userInfo);

                    int filled = 0;

                    // The exact value ok means the stored old password is taken as the current one
                    // without asking.
                    if ("ok".Equals(GetAppStartupArgValue("/PW")))
                    {
                        vm.UserPassword = vm.PasswordOld;
                        filled ++;
                    }

                    // A new password given on the command line counts as the second filled field.
                    if (!string.IsNullOrEmpty(newPwd))
                    {
                        vm.PasswordNew = newPwd;
                        filled ++;
                    }

                    // The dialog appears unless both fields were supplied. For example, /PW=ok
                    // alone gives filled 1 and the dialog opens.
                    if (filled != 2)
                    {
                        ChangePasswordDialog owner = new ChangePasswordDialog();
                        owner.DataContext = vm;
                        // Cancelling the dialog ends the process at once with exit code 0.
                        if (owner.ShowDialog() != true)
                        {
                            /// キャンセルされたら、終了。
                            /// CHANGE:Application.Run()を呼ばないので 、 直接シャットダウンする。
                            Environment.Exit(0);
                        }
                    }

                    // The values are read back from the view model, so they hold whatever the
                    // dialog or the arguments set.
                    userInfo.Password = vm.UserPassword;
                    newPwd = vm.PasswordNew;

                    // Normal shutdown on main-window close is restored before the context is
                    // created.
                    System.Windows.Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose;


                    // AutoMode marks this context as the automatic password-change run.
                    _appCtx = new TJSUserConfigNavigatorAppCtx(userInfo) { NewPassword = newPwd, AutoMode = true };
                }
                else
                {
                    _appCtx = new TJSUserConfigNavigatorAppCtx(userInfo);
                }
            }
            else
            {
                // TJSNavigator AppCtx
                switch (sesFolder.SeikyuuSession.ServiceKubun)
                {

                    case TJSServiceKubun.Upload:
                        switch (appMode)
                        {
                            // A MOJOPSSub child gets its own context, and a TJSSub child gets the
                            // single-request navigator context.
                            case TJSNaviAppMode.MOJOPSSub:
                                _appCtx = new MOJOPSFudousanAppCtx();
                                break;
                            case TJSNaviAppMode.TJSSub:
                                _appCtx = new TJSFudousanNavigatorAppCtx();
                                break;
                            default:

                                // The main controller run deletes the cached Alert.xml under the
                                // temp folder first; a failed delete is ignored.
                                if (isDBMode)
                                {
                                    _appCtx = new TJSFudousanNavigatorControllerAppCtx();
                                     
                                }
                                else
                                {
                                    _appCtx = new TJSFudousanNavigatorAppCtx();
                                }
                                try
                                {
                                    File.Delete(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Legal\\NavigatorCache\\Alert.xml"));
                                }
                                catch { }

                                break;
                        }
                        break;
                    // Browse sessions get the Syougyou context whatever /AppMode says, and they
                    // clear the same cached alert file.
                    case TJSServiceKubun.Browse:
                        _appCtx = new TJSSyougyouNavigatorAppCtx();

                        try
                        {
                            File.Delete(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Legal\\NavigatorCache\\Alert.xml"));
                        }
                        catch { }

                        break;
                    default:
                        break;
                }
                // AppMode and SessionFolder are set only on navigator contexts; the user-config
                // context never receives them.
                _appCtx.AppMode = appMode;
                _appCtx.SessionFolder = sesFolder;
            }

            try
            {
                // RunMojNavi defaults to true and is turned off only by /bukkensearch with the
                // exact value 0.
                _appCtx.RunMojNavi = true;
                string runMojNavi = GetAppStartupArgValue("/bukkensearch");
                if (!string.IsNullOrEmpty(runMojNavi)
                    && runMojNavi.Equals("0"))
                {
                    _appCtx.RunMojNavi = false;
                }
            }
            catch { }


        }

        /// <summary>
        /// Matches the option name by prefix, in any letter case, so /ChangePassword and
        /// /changepassword=new both count.
        /// </summary>
        private bool IsChangePassword()
        {
            foreach (string arg in _appStartupArgs)
            {
                if (arg != null && arg.StartsWith("/ChangePassword", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }



        /// <summary>
        /// アプリケーションの実行コントローラのコンテキストを取得します。
        /// </summary>
        public TJSNavigatorAppCtx AppCtx
        {
            get { return _appCtx; }
        }
        TJSNavigatorAppCtx _appCtx;

        /// <summary>
        /// アプリケーション起動時に指定された引数を取得します。
        /// </summary>
        private string[] AppStartupArgs
        {
            get { return _appStartupArgs; }
        }
        private string[] _appStartupArgs;

        /// <summary>
        /// Returns the text after the first = of the first argument that starts with paramName, in
        /// any letter case. For example, /Folder=C:\work gives C:\work. Arguments without = are
        /// skipped, and an empty string is returned when nothing matches.
        /// </summary>
        private string GetAppStartupArgValue(string paramName)
        {
            foreach (string arg in _appStartupArgs)
            {
                // Matching is by prefix, so a shorter option name also matches a longer argument
                // that begins with it.
                if (arg != null && arg.StartsWith(paramName, StringComparison.OrdinalIgnoreCase))
                {
                    int pos = arg.IndexOf('=');
                    if (pos > 0)
                    {
                        try
                        {
                            return arg.Substring(pos + 1);
                        }
                        catch
                        {
                            break;
                        }
                    }
                }
            }
            return string.Empty;
        }
    }
}
