/*
 * Parses the launcher's switches, loads the XML settings and starts the configured program from a
 * subfolder next to this assembly. Run parses the command line first, which fills
 * AppStartupConfigPath. Only then does RunApp read StartupConfig, which loads the file from that
 * path on first use and caches it in _appconf. The target's path is built from the configured
 * folder and exe name, and /exe= overrides the name. With /wait the caller receives the target's
 * exit code; otherwise it receives 0.
 */
using System;
using System.Reflection;
using System.IO;

namespace GarvaZa
{
    class AppStartup
    {
        private const string ARG_WAIT = @"/wait";
        /// <summary>
        /// Prefix switches carry their value in the rest of the same argument, so /config=setup.xml
        /// yields setup.xml.
        /// </summary>
        private const string ARG_CONFIG = @"/config=";
        private const string ARG_CMD = @"/cmd=";
        private const string ARG_EXE = @"/exe=";

        bool _runWait = false;
        AppStartupConfig _appconf = null;

        public int Run(string[] args)
        {
            InitAndEvalCommandLine(args);
            
            return RunApp();
        }
        /// <summary>
        /// コマンドラインを解析して必要な情報を準備するメソッド
        /// </summary>
        /// <param name="args"></param>
        void InitAndEvalCommandLine(string[] args)
        {
            if (args != null)
            {
                foreach (var arg in args)
                {
                    // The /wait test comes first, but string.Equals returns false for a null arg.
                    // Null and empty items therefore fall to the next branch and are skipped
                    // before StartsWith is ever called on them. Matching ignores case, and
                    // arguments that match no switch are silently ignored.
                    if (ARG_WAIT.Equals(arg, StringComparison.OrdinalIgnoreCase))
                    {
                        RunWait = true;
                    }
                    else if (string.IsNullOrEmpty(arg))
                    {
                        //Do Nothing
                    }
                    else if (arg.StartsWith(ARG_CONFIG, StringComparison.OrdinalIgnoreCase))
                    {
                        //設定ファイルの変更
                        var tmpConfFileName = arg.Substring(ARG_CONFIG.Length);
                        
                        // An empty /config= keeps the path set by any earlier /config=, so the
                        // default below still applies when none was non-empty.
                        if (!string.IsNullOrEmpty(tmpConfFileName))
                        {
                            AppStartupConfigPath = tmpConfFileName;
                        }
                    }
                    else if (arg.StartsWith(ARG_CMD, StringComparison.OrdinalIgnoreCase))
                    {
                        // The remainder becomes the target's entire argument string. A later /cmd=
                        // replaces an earlier one, and an empty remainder means no arguments are
                        // set on the process.
                        TargetCmdLine = arg.Substring(ARG_CMD.Length);
                    }
                    else if (arg.StartsWith(ARG_EXE, StringComparison.OrdinalIgnoreCase))
                    {
                        // A later /exe= replaces an earlier one, and an empty value falls back to
                        // the configured name in RunApp.
                        TargetExeName = arg.Substring(ARG_EXE.Length);
                    }
                }
            }

            if (string.IsNullOrEmpty(AppStartupConfigPath))
            {
                AppStartupConfigPath = GetDefaultConfigFileLocation();
            }
        }

        public string AppStartupConfigPath { get; set; }
        /// <summary>
        /// アプリケーション起動終了を待つか
        /// </summary>
        public bool RunWait
        {
            get { return _runWait; }
            set { _runWait = value; }
        }
        /// <summary>
        /// 起動対象プログラムへ渡すコマンドライン
        /// </summary>
        public string TargetCmdLine { get; set; }
        /// <summary>
        /// デフォルトのプログラム名を上書きするためのプログラム名
        /// </summary>
        public string TargetExeName { get; set; }

        #region -- 設定情報へのアクセスコード --

        /// <summary>
        /// スタートアップコンフィグ
        /// </summary>
        public AppStartupConfig StartupConfig
        {
            get
            {
                // The existence check and the load happen only once. Later reads return the cached
                // object, so changing AppStartupConfigPath after the first read has no effect.
                if (_appconf == null)
                {
                    //ファイルが存在しなければ、ここで終了させる
                    if (System.IO.File.Exists(AppStartupConfigPath) == false)
                    {
                        string msg = string.Format("Startup用ファイル({0})が存在しません", AppStartupConfigPath);
                        throw new Exception(msg);
                    }

                    _appconf = new AppStartupConfig(AppStartupConfigPath);
                }

                return _appconf;
            }
        }

        #endregion

        #region -- privates --

        /// <summary>
        /// デフォルトのコンフィグファイルの場所を返す
        /// </summary>
        /// <returns></returns>
        private static string GetDefaultConfigFileLocation()
        {
            string pathme = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string tmpDir = Path.GetDirectoryName(pathme);
            string name = Path.GetFileNameWithoutExtension(pathme);
            // For a launcher at C:\x\Launcher.exe this gives C:\x\Launcher.xml.
            string pathconf = Path.Combine(tmpDir, name) + ".xml";

            return pathconf;
        }
        /// <summary>
        /// 自身が動いているパスを返す
        /// </summary>
        /// <returns></returns>
        private static string GetStartupDir()
        {
            string pathme = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string tmpDir = Path.GetDirectoryName(pathme);

            return tmpDir;
        }

        #endregion

        /// <summary>
        /// プログラムを起動する
        /// </summary>
        private int RunApp()
        {
            #region -- 起動するプログラムを決める --

            // Reading StartupConfig throws if the settings file is missing or cannot be parsed. An
            // empty AppFolderName makes Path.Combine return the launcher's own directory as the
            // target folder.
            var config = StartupConfig;

            //親ディレクトリ名取得
            var parentDirVersion = System.IO.Path.Combine(GetStartupDir(), config.AppFolderName);

            //起動する対象のアプリ名
            string fileName;
            //引数で指定があれば、それを使う
            if (!string.IsNullOrEmpty(TargetExeName))
            {
                fileName = TargetExeName;
            }
            else
            {
                fileName = config.AppExeName;
            }
            if (string.IsNullOrEmpty(fileName))
            {
                //ここに来るのは設定ファイルの不備
                throw new Exception("起動するプログラム名を決定できませんでした");
            }

            // With folder bin and exe App.exe this is the launcher directory plus bin\App.exe. A
            // rooted /exe= value replaces the folder entirely, because Path.Combine keeps only a
            // rooted second part.
            var execFilePath = System.IO.Path.Combine(parentDirVersion, fileName);

            if (File.Exists(execFilePath) == false)
            {
                string msg = string.Format("{0}が存在しないので、実行できません", execFilePath);
                throw new Exception(msg);
            }

            #endregion

            var proc = new ProgramExecutor();
            proc.FileName = execFilePath;
            // The target runs with its own folder as working directory rather than the launcher's.
            proc.WorkingDirectory = parentDirVersion;

            //コマンドラインが指定されていれば実行プログラムへ引き渡し
            if (!string.IsNullOrEmpty(TargetCmdLine))
            {
                proc.Arguments = TargetCmdLine;
            }

            if (RunWait)
            {
                // The launcher blocks here, and the target's exit code becomes the launcher's
                // through Shutdown in App.
                return proc.RunAndWait();
            }
            else
            {
                proc.Run();
                // Without /wait, 0 is returned as soon as the process has started, whatever the
                // target later does.
                return 0;
            }
        }
    }
}
