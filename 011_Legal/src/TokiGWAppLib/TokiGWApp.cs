/*
 * Starts the registration information application from command-line arguments. Init stores the
 * arguments, fills a TokiGWSessionCtx from /Folder and /SessionFileName, loads the session, and
 * picks the context type from the session's ActionType. AppCtx stays null until Init has run.
 */
using System;
using System.Windows;
using PelteRio.IE;
using Legal.FENROBEX.TokiGW2;
using Legal.TJSNavigator.UI.Controls.TJSNaviBrowser;
using Legal.Util.Logging;
using Legal.TJSNavigator.Fudousan.UI;
using Legal.TJSNavigator.Syougyou.UI;


namespace Legal.TokiGWAppLib
{
    /// <summary>
    /// 登記情報提供アプリケーション。
    /// アプリケーションクラスのようなものです。
    /// </summary>
    public class TokiGWApp
    {
        private static Legal.Util.Logging.ILog Log = Legal.Util.Logging.Logger.GetLog(typeof(TokiGWApp));

        //----------------------------------
        public TokiGWApp()
        {
        }

        //----------------------------------
        /// <summary>
        /// コンテキスト
        /// </summary>
        private TokiGWAppCtx _appCtx;

        /// <summary>
        /// コンテキスト
        /// </summary>
        public TokiGWAppCtx AppCtx
        {
            get
            {
                return _appCtx;
            }
        }

        //----------------------------------
        /// <summary>
        /// 初期化
        /// </summary>
        public void Init( string[] args )
        {
            WebBrowserControlSettings.CheckAndInit();

            // A null or empty array becomes an empty one so the argument lookups below can loop
            // without a null check.
            if( args == null || args.Length < 1 )
            {
                _appStartupArgs = new string[]{};
            }
            else
            {
                _appStartupArgs = args;
            }

            //コンテキスト
            TokiGWSessionCtx ctx = new TokiGWSessionCtx();
            // RootDirectory becomes an empty string when no /Folder argument is given.
            ctx.RootDirectory = GetAppStartupArgValue( "/Folder" );
            try
            {
                string sessionFileName = GetAppStartupArgValue( "/SessionFileName" );
                // A missing or empty value leaves the session file name at whatever
                // TokiGWSessionCtx sets by default.
                if( !string.IsNullOrEmpty( sessionFileName ) )
                {
                    ctx.SessionFileName = sessionFileName;
                }
            }
            catch
            {
            }
            ctx.LoadSessionInfo();

            _appCtx = null;
            // Auto gives the automatic context; IE and every other value give the IE runner, so an
            // unknown action type still yields a context.
            switch( ctx.ActionType )
            {
                case TokiGWAppActionType.Auto:
                    _appCtx = new MOJOPS.TokiGWAutoCtx( ctx );
                    break;
                case TokiGWAppActionType.IE:
                default:
                    _appCtx = new TokiGWIERunner( ctx );
                    break;
            }
        }

        //----------------------------------
        /// <summary>
        /// AppStartupArgs
        /// </summary>
        private string[] _appStartupArgs;

        private string[] AppStartupArgs
        {
            get
            {
                return _appStartupArgs;
            }
        }

        //----------------------------------
        /// <summary>
        /// _appStartupArgs から特定のパラメータに一致する引数を調べ、イコール以降を返します。
        /// </summary>
    	private string GetAppStartupArgValue( string paramName )
    	{
            foreach( string curParam in _appStartupArgs )
            {
                if( curParam == null )
                {
                    continue;
                }

                // Matching is a case-insensitive prefix test and the first match wins, so /Folder
                // would also match an argument like /FolderX=...; example: /folder=C:\work looked
                // up as /Folder returns C:\work.
                if( curParam.StartsWith( paramName, StringComparison.OrdinalIgnoreCase ) )
                {
                    int idx = curParam.IndexOf( '=' );
                    // An argument that matches but has no '=' past its first character is skipped
                    // and the search continues.
                    if( idx > 0 )
                    {
                        try
                        {
                            return curParam.Substring( idx + 1 );
                        }
                        catch
                        {
                            break;
                        }
                    }
                }
            }
            // No matching argument with a value gives an empty string, never null.
            return string.Empty;
    	}


    }	//class

}	//namespace
