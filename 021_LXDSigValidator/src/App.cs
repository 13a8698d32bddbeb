/*
 * Starts the signature validator: it reads the command-line switches and picks the file to check.
 * The file comes from the first request in a session file, from a /TargetFile argument, or from an
 * open-file dialog. It then merges the theme resources, runs validation on a ValidatorVM and only
 * then shows the main window bound to it. If no existing file is obtained, the application shuts
 * down before any window opens.
 */
using System;
using System.Linq;
using System.Windows;
using System.IO;

namespace LXDSigValidator
{
    public partial class App : Application
    {
        #region エラーハンドリング
        //例外処理の定義
        private static Legal.Util.Logging.ILog Log = Legal.Util.Logging.Logger.GetLog( typeof( App ) );

        /// <summary>
        /// The original exception is wrapped so the log keeps it as the inner exception. Handled is
        /// set so WPF's default crash handling does not run, and Environment.Exit ends the process
        /// once the user closes the message box.
        /// </summary>
        private void Application_DispatcherUnhandledException( object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e )
        {
            //未処理例外発生時の処理
            //画面上にユーザ向けメッセージを表示
            Exception oException = new Exception( "未処理の例外が発生したため強制終了します。", e.Exception );
            Log.Write( oException, "DispatcherUnhandledException", Legal.Util.Logging.LogSeverity.Message );
            e.Handled = true;

            MessageBox.Show( oException.Message, "", MessageBoxButton.OK, MessageBoxImage.Error );

            Environment.Exit( 0 );
        }
        #endregion
        #region アプリケーション引数の取得
        private string[] _appStartupArgs;
        private string[] AppStartupArgs
        {
            get { return this._appStartupArgs; }
        }
        /// <summary>
        /// Returns the text after the first '=' of the first argument that begins with paramName,
        /// ignoring case. For example, "/targetfile=C:\a.xml" with "/TargetFile" yields "C:\a.xml".
        /// An empty string means the switch was not found. _appStartupArgs must already be set.
        /// </summary>
        private string GetAppStartupArgValue( string paramName )
        {
            foreach( var arg in _appStartupArgs )
            {
                if( arg != null && arg.StartsWith( paramName, StringComparison.OrdinalIgnoreCase ) )
                {
                    var delimiter_position = arg.IndexOf( '=' );
                    if( delimiter_position > 0 )
                    {
                        try
                        {
                            return arg.Substring( delimiter_position + 1 );
                        }
                        catch { break; }
                    }
                }
            }
            return string.Empty;
        }
        #endregion
        #region アプリケーション起動処理
        private void Application_Startup( object sender, StartupEventArgs e )
        {
            _appStartupArgs = e.Args; //起動引数を保存

            string targetFile = GetAppStartupArgValue( "/TargetFile" );

            //セッション
            LXDSigValidator.ValidateRequest request = null;
            // A session file takes priority. When it exists and holds at least one request, the
            // first request's AnkenFolder replaces any /TargetFile value. That request is also
            // handed to the view model as its print settings.
            var sessionPath = GetAppStartupArgValue( "/SessionFile" );
            if( !string.IsNullOrEmpty( sessionPath ) && File.Exists( sessionPath ) )
            {
                ValidateSession session = new ValidateSession();
                session.Load( sessionPath );
                if( session.Requests.Count > 0 )
                {
                    request = session.Requests.First();
                    // If this fixed relative path does not exist under AnkenFolder, the open-file
                    // dialog below is still offered.
                    targetFile = Path.Combine( request.AnkenFolder, @"Shinsei\index.rdf" );
                }
            }

            //ユーザーが開くファイルを指定していない場合は、ファイルダイアログを表示する。
            if( string.IsNullOrEmpty( targetFile ) || !File.Exists( targetFile ) )
            {
                Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

                //拡張子フィルタをセット
                dlg.DefaultExt = ".xml";
                dlg.Filter = "XML Files (.xml)|*.xml|All Files (.*)|*.*";

                //ダイアログを開く
                var result = dlg.ShowDialog();
                if( result == true )
                {
                    //ファイル名を取得する
                    targetFile = dlg.FileName;
                }
            }
            //ファイルが選ばれなかった。
            if( string.IsNullOrEmpty( targetFile ) || !File.Exists( targetFile ) ) { this.Shutdown(); return; }

            //OSのバージョンによりXP用のテーマを追加
            int vv = this.GetSystemOSVersion();
            ResourceDictionary rdBase = new ResourceDictionary();
            rdBase.Source = new Uri( @"LXDSigValidator;component/Theme/ThemeBase.xaml", UriKind.RelativeOrAbsolute );
            Application.Current.Resources.MergedDictionaries.Add( rdBase );
            // GetSystemOSVersion returns major*100+minor, so Windows XP (5.1) gives 501 and gets
            // the XP dictionary. Versions 6.x and later give 600 or more, and non-NT platforms
            // give -1; both skip it. The XP dictionary is merged after the base one, so it wins
            // for keys they share.
            if( vv > 0 && vv < 600 )
            {
                ResourceDictionary rdXP = new ResourceDictionary();
                rdXP.Source = new Uri( @"LXDSigValidator;component/Theme/ThemeXP.xaml", UriKind.RelativeOrAbsolute );
                Application.Current.Resources.MergedDictionaries.Add( rdXP );
            }

            //検証クラスの準備
            ValidatorVM vm = new ValidatorVM();
            vm.FileName = targetFile;
            vm.Request = request;
            // Validate checks every signature synchronously, so the results are in place before
            // the window first binds to the view model.
            vm.Validate();

            //メインウインドウオープン
            XDSigValidatorMainWindow mainWindow = new XDSigValidatorMainWindow();
            // The window is attached before Show so that row commands can make their modal dialogs
            // owned by its handle.
            vm.ParetWindow = mainWindow;
            mainWindow.DataContext = vm;
            mainWindow.Show();
        }

        /// <summary>
        /// OS バージョンを (メジャー * 100 + マイナー) の int で返します
        /// </summary>
        /// <returns>OS バージョン</returns>
        private int GetSystemOSVersion()
        {
            int oMajorVersion = -1;

            OperatingSystem oOSVersionInfomation = Environment.OSVersion;
            if( oOSVersionInfomation.Platform == PlatformID.Win32NT )
            {
                oMajorVersion = ( ( ( oOSVersionInfomation.Version.Major * 100 ) + oOSVersionInfomation.Version.Minor ) );
            }
            return oMajorVersion;
        }

        #endregion
        #region 終了処理
        private void Application_Exit( object sender, ExitEventArgs e )
        {
        }
        #endregion
    }
}
