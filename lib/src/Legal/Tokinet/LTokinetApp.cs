/*
 * Dispatches LTokinet.exe by its /Action argument to a context object and returns that context's
 * exit code. The three viewing actions load the session file into an AnkenSession and run an
 * IAnkenAppCtx. Validation and applicant-information actions run their own contexts, and the
 * online application list opens a modal window. Actions are tested in a fixed order with
 * case-insensitive matching.
 */
using System;
using System.Windows.Interop;

using Legal.Tokinet.Anken;
using Legal.Tokinet.KobunshoValidate;
using Legal.Tokinet.OnlineShinsei.Shinsei;
using Legal.Tokinet.OnlineShinsei.UI;
using Legal.Tokinet.ShinseishaJoho;
using Legal.Util;

namespace Legal.Tokinet
{
    /// <summary>
    /// オンライン申請のアプリケーション（LTokinet.exe）。
    /// 引数 "/Action=処理 /SessionFile=セッションファイル [/TargetFolder=フォルダ]" の処理を実行します。
    /// オンライン申請一覧は "/Action=OLShinseiIchiran /dataFolder=データフォルダ /userProf=利用者設定ファイル
    /// [/id=申請ID /type=種別 /tdate=登録日(yyyyMMdd) /act=hosei|torisage] [/hwnd=親ウィンドウ]" です。
    /// </summary>
    public class LTokinetApp
    {
        /// <summary>受領情報の参照</summary>
        public const string ActionJuryoView = "JuryoView";
        /// <summary>公文書の参照・印刷</summary>
        public const string ActionKobunshoView = "KobunshoView";
        /// <summary>到達通知の参照</summary>
        public const string ActionTotatsuView = "TotatsuView";
        /// <summary>公文書の検証</summary>
        public const string ActionKobunshoValidate = "KobunshoValidate";
        /// <summary>申請者情報の確認</summary>
        public const string ActionShinseishaJoho = "ShinseishaJoho";
        /// <summary>オンライン申請一覧</summary>
        public const string ActionOLShinseiIchiran = "OLShinseiIchiran";

        /// <summary>
        /// 起動。引数の処理を実行し、その終了コードを返します。
        /// 処理が分からなければ ArgumentException（メッセージは利用者に見せるもの）になります。
        /// </summary>
        public int Run(string[] args)
        {
            string action = AppStartupArgs.GetValue(args, "/Action");
            string sessionFile = AppStartupArgs.GetValue(args, "/SessionFile");
            string targetFolder = AppStartupArgs.GetValue(args, "/TargetFolder");

            if (IsAction(action, ActionJuryoView))
            {
                return RunAnkenApp(new AnkenAppJuryoViewCtx(), sessionFile);
            }
            if (IsAction(action, ActionKobunshoView))
            {
                // /TargetFolder is used only by KobunshoView and KobunshoValidate.
                return RunAnkenApp(new AnkenAppKobunshoViewCtx { TargetFolder = targetFolder }, sessionFile);
            }
            if (IsAction(action, ActionTotatsuView))
            {
                return RunAnkenApp(new AnkenAppTotatsuViewCtx(), sessionFile);
            }
            if (IsAction(action, ActionKobunshoValidate))
            {
                KobunshoValidateCtx ctx = new KobunshoValidateCtx { TargetFolder = targetFolder };
                ctx.Run();
                return ctx.ExitCode;
            }
            if (IsAction(action, ActionShinseishaJoho))
            {
                // This context receives the session file name itself instead of an AnkenSession
                // loaded here.
                ShinseishaJohoCtx ctx = new ShinseishaJohoCtx { SessionFileName = sessionFile };
                ctx.Run();
                return ctx.ExitCode;
            }
            // The seven values are passed by position: data folder, user profile, id, type,
            // registration date, act and hwnd.
            if (IsAction(action, ActionOLShinseiIchiran))
            {
                // 名前は "=" まで見る（"/act" が "/Action" に当たらないように）
                return RunOLShinseiIchiran(new OLShinseiIchiranCtx(AppStartupArgs.GetValue(args, "/dataFolder="),
                    AppStartupArgs.GetValue(args, "/userProf="), AppStartupArgs.GetValue(args, "/id="), AppStartupArgs.GetValue(args, "/type="),
                    AppStartupArgs.GetValue(args, "/tdate="), AppStartupArgs.GetValue(args, "/act="), AppStartupArgs.GetValue(args, "/hwnd=")));
            }
            // Reached when no action matched, including when /Action is missing. The App shows
            // this message and exits with -1.
            throw new ArgumentException("処理(" + action + ")が指定されていません");
        }

        /// <summary>
        /// オンライン申請一覧を開き、閉じるまで待ちます。処理状況へ戻るなら 1、閉じたなら 0 を返します。
        /// </summary>
        private static int RunOLShinseiIchiran(OLShinseiIchiranCtx ctx)
        {
            // The context is placed on the shared OLShinseiIchiranUtility instance before the
            // window and view model are created, so anything created after this point sees it
            // there.
            OLShinseiIchiranUtility.Instance.Ctx = ctx;
            OLShinseiIchiran window = new OLShinseiIchiran();
            window.DataContext = new OLShinseiIchiransVM(ctx, window);
            // A non-zero handle makes that native window the owner, so the dialog stays above it.
            // Zero leaves the window without an owner.
            if (ctx.HWndOwner != IntPtr.Zero)
            {
                new WindowInteropHelper(window).Owner = ctx.HWndOwner;
            }
            // ShowDialog blocks until the window closes. A true DialogResult gives 1, and false or
            // null gives 0.
            return window.ShowDialog() == true ? 1 : 0;
        }

        private static bool IsAction(string action, string name)
        {
            // The comparison is ordinal and ignores case, so "juryoview" matches ActionJuryoView,
            // and a null action matches nothing.
            return string.Equals(action, name, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// セッションファイルの案件を渡して実行する
        /// </summary>
        private static int RunAnkenApp(IAnkenAppCtx ctx, string sessionFile)
        {
            // The session is loaded and attached before Run. A load failure throws out of Run
            // before the context starts.
            AnkenSession session = new AnkenSession();
            session.Load(sessionFile);
            ctx.Session = session;
            ctx.Run();
            return ctx.ExitCode;
        }
    }
}
