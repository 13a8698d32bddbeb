using System;
using System.IO;
using System.Threading;
using Legal.TJSNavigator;
using Legal.ToukiJouhouService.DataModel;
using Legal.Util;

// NaviChild <session path>: starts DetachedNavigatorProcessState on the session in TJSSub mode (which re-runs this exe)
// and exits 0 once it reports the child's end (1 if it does not within 60 s).
// NaviChild /Folder=.. /SessionFileName=.. /AppMode=TJSSub: writes its arguments to args.txt in the folder and, as the
// navigator's child does, a Completed result for the session's request with NaviExecuted in its parameters.
static class Program
{
    static int Main(string[] args)
    {
        if (AppStartupArgs.GetValue(args, "/AppMode") != string.Empty)
        {
            string folder = AppStartupArgs.GetValue(args, "/Folder");
            File.WriteAllLines(Path.Combine(folder, "args.txt"), args);
            var sessionFolder = new TJSSeikyuuSessionFolder { RootDirectory = folder, SessionFileName = AppStartupArgs.GetValue(args, "/SessionFileName") };
            TJSSeikyuuSession session = sessionFolder.SeikyuuSession;
            TJSSeikyuuCtx result = session.Requests[0].MakeClone();
            result.State = TJSSeikyuuCtxState.Completed;
            result.KeyInfoBag.ChibanOrKaoku = result.FudousanJikou.ChibanOrKaoku;
            session.Results = new TJSSeikyuuCtxCollection { result };
            var appParams = new TJSFudousanAppParamCtx();
            appParams.ImportFrom(session.AppParams);
            appParams.NaviExecuted = true;
            appParams.ExportTo(session.AppParams);
            sessionFolder.SaveSeikyuuSession();
            return 0;
        }
        Type type = typeof(TJSNaviAppMode).Assembly.GetType("Legal.TJSNavigator.Fudousan.UI.DetachedNavigatorProcessState");
        object state = Activator.CreateInstance(type, true);
        var exited = new ManualResetEvent(false);
        type.GetEvent("Exited").AddEventHandler(state, new EventHandler((s, e) => exited.Set()));
        type.GetMethod("Start").Invoke(state, new object[] { args[0], TJSNaviAppMode.TJSSub });
        return exited.WaitOne(60000) ? 0 : 1;
    }
}
