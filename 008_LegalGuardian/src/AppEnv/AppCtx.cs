/*
 * Keeps one process-wide IAppCtx, built once by SetInstance, plus static helpers that read
 * "name=value" startup arguments through it. SetInstance prepares an AppUpdateTargetEnv from the
 * executable path, logging rather than rethrowing any setup failure, and wraps it with the exit
 * callback in the private LGAppCtx. The argument helpers need Instance to exist and
 * SetAppStartupArgs to have run; otherwise the resulting exception is swallowed and they report
 * empty or false. LGAppCtx creates the web feed on first use, and a reboot sets a flag, runs the
 * exit callback, and can start the launcher again with "/cmd=" plus RebootCommandLine.
 */
using System;
using System.IO;
using System.Diagnostics;

using Legal.Util.Logging;

namespace Legal.Guardian.AppEnv
{
  /// <summary>
  /// アプリケーションの環境。色んなもの。
  /// "static的なシングルトン"
  /// </summary>
  public class AppCtx
  {
    private static ILog Log = Logger.GetLog(typeof(AppCtx));
    
    /// <summary>
    /// Stays null until SetInstance runs, so Instance returns null before then.
    /// </summary>
    private static IAppCtx _instance = null;
    public static IAppCtx Instance
    {
      get { return _instance; }
    }

    public delegate void DoAppExitCallback();

    /// <summary>
    /// Only the first call has any effect; later calls are ignored even if they pass a different
    /// path or callback.
    /// </summary>
    public static void SetInstance(String exePath, DoAppExitCallback exitcb)
    {
      if (_instance == null)
      {
        Guardian.AppUpdate.AppUpdateTargetEnv upe = new Guardian.AppUpdate.AppUpdateTargetEnv();
        // If InitByCurExecutable throws, the error is only logged and the same target environment
        // object is still wrapped and published.
        try
        {
          upe.InitByCurExecutable(exePath);
        }
        catch (System.Exception ex)
        {
          Log.Write(ex);
        }

        LGAppCtx inst = new LGAppCtx(upe, exitcb);
        _instance = inst;
      }
    }

    #region コマンドラインパラメータ
    public const String CMDL_RTSettings = "/RTSettings";
    public const String CMDL_VUPFrom = "/VUPFrom";
    public const String CMDL_Context = "/Context";
    public const String CMDL_V_OnG2Boot = "OnG2Boot";
    public const String CMDL_V_OnVupReboot = "OnVupReboot";
    public const String CMDL_V_OnVupRebootG2Boot = "OnVupRebootG2Boot";
    #endregion //コマンドラインパラメータ

    #region Utility
    /// <summary>
    /// Returns the text after the first '=' of the first argument that begins with argName,
    /// ignoring case; for example "/Context=OnG2Boot" with "/Context" gives "OnG2Boot". Because
    /// this is a prefix test, "/ContextX=1" would also match "/Context". Returns an empty string
    /// when nothing matches, or when Instance or its argument array is null and the exception is
    /// caught.
    /// </summary>
    public static String GetAppStartupArgValue(String argName)
    {
      try
      {
        foreach (String s in Instance.AppStartupArgs)
        {
          if (s != null && s.StartsWith(argName, StringComparison.OrdinalIgnoreCase))
          {
            int loc = s.IndexOf('=');
            // An argument that matches the prefix but has no '=' is skipped and the search goes
            // on.
            if (loc > 0)
            {
              String val = s.Substring(loc + 1);
              return val;
            }
          }
        }
      }
      catch
      {
      }

      return String.Empty;
    }

    /// <summary>
    /// A missing argument reads as an empty string, so this is true for a missing argument only
    /// when argValue is empty; a null argValue throws inside the try and gives false.
    /// </summary>
    public static bool MatchAppStartupArgValue(String argName, String argValue)
    {
      try
      {
        String val = GetAppStartupArgValue(argName);
        return argValue.Equals(val, StringComparison.OrdinalIgnoreCase);
      }
      catch
      {
      }
      return false;
    }

    /// <summary>
    /// G2の起動シーケンスの中での起動であると思われるかどうか
    /// </summary>
    public static bool IsG2Boot
    {
      get
      {
        // The combined value OnVupRebootG2Boot counts as a G2 boot as well as a VUP reboot, so
        // both properties can be true at once.
        if (MatchAppStartupArgValue(CMDL_Context, CMDL_V_OnG2Boot)
              || MatchAppStartupArgValue(CMDL_Context, CMDL_V_OnVupRebootG2Boot))
        {
          return true;
        }
        return false;
      }
    }

    /// <summary>
    /// 今回の起動が、VUPリブートであるか
    /// </summary>
    public static bool IsVupReboot
    {
      get
      {
        if (MatchAppStartupArgValue(CMDL_Context, CMDL_V_OnVupReboot)
              || MatchAppStartupArgValue(CMDL_Context, CMDL_V_OnVupRebootG2Boot))
        {
          return true;
        }
        return false;
      }
    }
    #endregion //Utility

    #region LGAppCtx
    /// <summary>
    /// Concrete context returned by Instance; the target environment is required, while the exit
    /// callback may be null, in which case DoAppExit does nothing.
    /// </summary>
    private class LGAppCtx : IAppCtx
    {
      private static ILog Log = Logger.GetLog(typeof(LGAppCtx));

      private Guardian.AppUpdate.AppUpdateTargetEnv appEnv;
      private DoAppExitCallback exitcb;
      Guardian.AppUpdate.WebAppFeed feed;
      /// <summary>
      /// Set only by DoReboot and never cleared.
      /// </summary>
      bool inRebootProc;

      public LGAppCtx(Guardian.AppUpdate.AppUpdateTargetEnv appEnv, DoAppExitCallback exitcb)
      {
        if (appEnv == null)
          throw new ArgumentNullException("appEnv");
        this.appEnv = appEnv;
        this.exitcb = exitcb;
      }

      private void InitModels()
      {
      }

      public Legal.Guardian.AppUpdate.AppUpdateTargetEnv CurrentAppEnv
      {
        get { return this.appEnv; }
      }

      /// <summary>
      /// Created on first access from the same target environment and reused by every later read.
      /// </summary>
      public Legal.Guardian.AppUpdate.WebAppFeed WebAppFeed
      {
        get
        {
          if (this.feed == null)
          {
            this.feed = new Legal.Guardian.AppUpdate.WebAppFeed(this.appEnv);
          }
          return this.feed;
        }
      }

      public void DoAppExit()
      {
        if (exitcb != null)
          exitcb();
      }

      public void DoReboot()
      {
        // The flag is set before the exit callback runs, so code reached from that callback sees
        // InRebootProcess as true.
        this.inRebootProc = true;
        DoAppExit();
      }

      public bool InRebootProcess
      {
        get { return this.inRebootProc; }
      }

      /// <summary>
      /// Starts the launcher named by the reboot startup value from the startup directory; for
      /// example dir "C:\App", launcher "Launcher.exe" and RebootCommandLine "X" start
      /// C:\App\Launcher.exe with "/cmd=X". Every failure, including a missing startup value, is
      /// logged and not rethrown.
      /// </summary>
      public void OnStartRebootProcess()
      {
        try
        {
          Guardian.AppUpdate.AppStartupValue av = this.CurrentAppEnv.GetAppStartupForReboot();
          if (av == null)
            throw new Exception("AppStartValueが得られないので、リブート処理ができません");

          string dir = this.CurrentAppEnv.AppStartupDirFullPath;

          string file = Path.Combine(dir, av.Launcher.StringValue);


          string cmdl = string.Empty;
          if (string.IsNullOrEmpty(this.RebootCommandLine) == false)
          {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("/cmd=");
            sb.Append(this.RebootCommandLine);
            cmdl = sb.ToString();
          }

          Process p = new Process();
          p.StartInfo.FileName = file;
          if (string.IsNullOrEmpty(cmdl) == false)
            p.StartInfo.Arguments = cmdl;
          if (string.IsNullOrEmpty(dir) == false)
            p.StartInfo.WorkingDirectory = dir;
          // Without the shell, FileName is started directly as an executable.
          p.StartInfo.UseShellExecute = false;

          p.Start();
        }
        catch (Exception ex)
        {
          Log.Write(ex);
        }
      }

      public void InitializeApp(bool bCreateDataSotre)
      {
        this.InitModels();
      }

      public void OnAppShutdown()
      {
      }

      /// <summary>
      /// 本アプリケーション再起動時のコマンドラインパラメータ
      /// </summary>
      public String RebootCommandLine
      {
        get;
        set;
      }

      #region App Start Args
      private String[] _appStartupArgs;
      public String[] AppStartupArgs
      {
        get { return this._appStartupArgs; }
      }

      /// <summary>
      /// Null or empty input becomes an empty array, so the lookup helpers find nothing instead of
      /// failing; until this is called the array stays null.
      /// </summary>
      public void SetAppStartupArgs(String[] args)
      {
        if ((args == null) || (args.Length < 1))
        {
          this._appStartupArgs = new String[0];
          return;
        }

        this._appStartupArgs = args;
      }
      #endregion //App Start Args
    }
    #endregion //LGAppCtx

  }
}
