/*
 * Command-line PDF importer for a request session. Init reads /name=value arguments, applies
 * /gaiji=no, opens the session folder from /Folder and /SessionFileName, and picks an importer
 * context by the session's service kind. RunApp, which needs the context Init created, converts
 * each matching request's PDF to HTML in a temp file, hands both to a post-processor that fills
 * the result, and saves the session.
 */
using Legal.Util.Logging;
using System;
using Legal.Util;
using Legal.ToukiJouhouService.DataModel;
using System.IO;
using Legal.TJSPDFImporter.Fudousan;
using Legal.TJSPDFImporter.Syougyou;

namespace Legal.TJSPDFImporter
{
    public class TJSPDFImporterApp
    {
        public void Init(string[] args)
        {
            // A null or empty argument array becomes an empty one, so lookups never iterate null.
            if (args != null && args.Length >= 1)
                this._appStartupArgs = args;
            else
                this._appStartupArgs = new string[0];

            string data;
            try
            {
                // Only the value "no", in any letter case, triggers SetUseFA(false). A failure of
                // that call is logged; any other failure while reading the option is ignored.
                data = this.GetAppStartupArgValue("/gaiji");
                if (!String.IsNullOrEmpty(data) && data.Equals("no", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        UdcAlternativeMapFactory.SetUseFA(false);
                    }
                    catch (Exception er)
                    {
                        Log.Write(er);
                    }
                }
            }
            catch
            {
            }


            TJSSeikyuuSessionFolder sf = new TJSSeikyuuSessionFolder();
            // An absent /Folder gives an empty RootDirectory; SessionFileName is overridden only
            // when the argument is present and non-empty.
            sf.RootDirectory = this.GetAppStartupArgValue("/Folder");
            try
            {
                string sessionn = this.GetAppStartupArgValue("/SessionFileName");
                if (!String.IsNullOrEmpty(sessionn))
                {
                    sf.SessionFileName = sessionn;
                }
            }
            catch
            {
            }
            
            this._appCtx = null;
            switch(sf.SeikyuuSession.ServiceKubun)
            {
                case TJSServiceKubun.FudousanService:
                    this._appCtx = new TJSFudousanPDFImporterAppCtx();
                    break;
                case TJSServiceKubun.SyougyouService:
                    this._appCtx = new TJSSyougyouPDFImporterAppCtx();
                    break;
            }
            this._appCtx.SessionFolder = sf;
        }
        private TJSPDFImporterAppCtx _appCtx;
        public void RunApp()
        {
            this._appCtx.RunImporter();
        }
        public TJSPDFImporterAppCtx AppCtx { get { return this._appCtx; } }

        private static ILog Log = Logger.GetLog(typeof(TJSPDFImporterApp));
        private string[] _appStartupArgs;
        private string[] AppStartupArgs { get { return this._appStartupArgs; } }
        /// <summary>
        /// Returns the text after the first '=' of the first argument that starts with paramName,
        /// ignoring case, or an empty string if none does. Matching is by prefix, so for "/Folder"
        /// the argument "/folder=C:\data" gives "C:\data". A trailing '=' gives an empty value, and
        /// an argument without '=' is skipped.
        /// </summary>
        private string GetAppStartupArgValue(string paramName)
        {
            foreach (string a in this._appStartupArgs)
            {
                if (a != null && a.StartsWith(paramName, StringComparison.OrdinalIgnoreCase))
                {
                    int i = a.IndexOf('=');
                    if (i > 0)
                    {
                        string str;
                        try
                        {
                            str = a.Substring(i + 1);
                        }
                        catch
                        {
                            break;
                        }
                        return str;
                    }
                }
            }
            return String.Empty;
        }
    }

    public abstract class TJSPDFImporterAppCtx
    {
        public TJSSeikyuuSessionFolder SessionFolder { get; set; }

        /// <summary>
        /// The base class rejects every request; subclasses accept requests by service kind.
        /// </summary>
        public virtual Boolean CheckSeikyuuCtx(TJSSeikyuuCtx ctx)
        {
            return false;
        }
        public virtual int GetKubun()
        {
            return 0;
        }
        /// <summary>
        /// Replaces any earlier Results. Requests that fail CheckSeikyuuCtx, have no path, lack a
        /// .pdf extension (any case) or whose file is missing are skipped and get no result entry.
        /// </summary>
        public void RunImporter()
        {
            TJSSeikyuuSession session = this.SessionFolder.SeikyuuSession;
            session.Results = new TJSSeikyuuCtxCollection();
            foreach (TJSSeikyuuCtx ctx in session.Requests)
            {
                if (this.CheckSeikyuuCtx(ctx))
                {
                    if (!String.IsNullOrEmpty(ctx.ImportDataPath))
                    {
                        if (Path.GetExtension(ctx.ImportDataPath).ToLower() == ".pdf")
                        {
                            if (File.Exists(ctx.ImportDataPath))
                            {
                                // The result is a clone reset to State None and added before
                                // conversion, so a failed import still leaves an entry in that
                                // state.
                                var resultCtx = ctx.MakeClone();
                                resultCtx.State = TJSSeikyuuCtxState.None;
                                session.Results.Add(resultCtx);

                                string tmpFolder = Path.Combine(Path.GetTempPath(), "Legal\\TJS\\Convert");
                                Directory.CreateDirectory(tmpFolder);
                                // The temp file is named by the import path's hash code, inside a
                                // Convert folder under the system temp path that is created if
                                // absent.
                                string destPath = Path.Combine(tmpFolder, ctx.ImportDataPath.GetHashCode().ToString());

                                try
                                {
                                    try
                                    {
                                        // GetKubun comes from the subclass (1 for Fudousan). A
                                        // missing output file is treated as a conversion failure.
                                        Legal.Util.PDF.PdfHtmlCreator.CreateToukiJohouHtml(this.GetKubun(), String.Empty, ctx.ImportDataPath, destPath);
                                        if (!System.IO.File.Exists(destPath))
                                            throw new Exception("PDFを解析できません");
                                    }
                                    catch (Exception er)
                                    {
                                        // A conversion failure is not fatal: partial output is
                                        // removed and an empty contents path is passed on, so the
                                        // post-processor still runs with only the PDF.
                                        Log.Write(er);
                                        if (System.IO.File.Exists(destPath))
                                            System.IO.File.Delete(destPath);

                                        destPath = String.Empty;
                                    }

                                    TJSDataPostProcessor processor = new TJSDataPostProcessor();
                                    processor.SessionFolder = this.SessionFolder;
                                    processor.KeyInfoBag = resultCtx.KeyInfoBag;
                                    if (ctx.FudousanJikou != null)
                                    {
                                        processor.FudousanSeikyuuSyurui = ctx.FudousanJikou.Syurui;
                                    }
                                    processor.DownloadedContentsFilePath = destPath;
                                    processor.DownloadedPDFFilePath = ctx.ImportDataPath;
                                    {
                                        processor.SetResultContents();
                                    }
                                    // Both the result and the whole session are marked OK before
                                    // saving, so any one successful request marks the session OK.
                                    resultCtx.State = TJSSeikyuuCtxState.OK;
                                    this.SessionFolder.SeikyuuSession.State = TJSSeikyuuCtxState.OK;
                                    this.SessionFolder.SaveSeikyuuSession();
                                }
                                catch (Exception er)
                                {
                                    // A post-processing failure is logged and the session is saved
                                    // anyway, leaving this result at None; the loop continues with
                                    // the next request.
                                    Log.Write(er);
                                    this.SessionFolder.SaveSeikyuuSession();
                                }
                                finally
                                {
                                    // The temp HTML is deleted in every case, while the source PDF
                                    // is left in place.
                                    if (!String.IsNullOrEmpty(destPath) && System.IO.File.Exists(destPath))
                                    {
                                        System.IO.File.Delete(destPath);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private static ILog Log = Logger.GetLog(typeof(TJSPDFImporterAppCtx));
    }
}
