/*
 * Submits application cases listed in a session XML file and writes a result for each case back
 * into that file. The constructor only records the file path, and Startup runs Submit either on
 * the calling thread or on a thread-pool thread. Submit reads the user ID and endpoint from the
 * header, fetches the password once, and opens one TokinetSession for every request. For each
 * Anken it builds a request with CreateRequest, sends it through SubmitRequest, and turns it into
 * a Result or Error element with GetResult. A failure inside SubmitRequest is kept on that
 * request, so it does not stop the other cases.
 */
using System;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.FENROBEX.Tokinet.WSClient;
using Legal.FENROBEX.Tokinet.WSClient.Extension;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.Util;
using Legal.Util.Logging;

namespace Legal.G2Bridge.LTokinetSubmit
{
    /// <summary>
    /// 申請案件の送信。引数 "/SessionFile=セッションファイル" の案件を、ヘッダーの申請者 ID (パスワードはキーセーフから) で
    /// 順に検査して送信し、結果をセッションファイルの Results に書き戻します。
    /// セッションファイル：&lt;SubmitSession&gt;&lt;Header&gt;&lt;UserID/&gt;&lt;ServerType/&gt;&lt;/Header&gt;&lt;Requests&gt;&lt;Request Type="単件"&gt;&lt;Anken&gt;&lt;AnkenID/&gt;&lt;AnkenFolder/&gt;&lt;TokiShoCode/&gt;…&lt;/Anken&gt;&lt;/Request&gt;…
    /// (Type="連件" の Request はその Anken を連件として順に送り、一件送れなければ残りを送りません)。
    /// Results：送信した案件は &lt;Result&gt;&lt;AnkenID/&gt;&lt;ShinseiBango/&gt;&lt;SaishuKoshinNichiji/&gt;、送信しなかった案件は &lt;Error&gt;&lt;AnkenID/&gt;&lt;ErrorMessage/&gt;。
    /// </summary>
    public class AnkenSubmitStartup
    {
        private static ILog Log = Logger.GetLog(typeof(AnkenSubmitStartup));

        /// <summary>
        /// Compared with the Request Type attribute by plain string equality, so only an exact
        /// match marks a request as 連件.
        /// </summary>
        private const string RenkenType = "連件";

        private string _sessionFile;

        public AnkenSubmitStartup(string[] args)
        {
            // Trim removes any surrounding double quotes, so a path quoted on the command line
            // still loads.
            _sessionFile = AppStartupArgs.GetValue(args, "/SessionFile").Trim('"');
        }

        /// <summary>
        /// 送信を始めます。
        /// </summary>
        /// <param name="wait">true なら送信し終えて Results を書いてから戻り、false なら別のスレッドで送信してすぐ戻ります。</param>
        public void Startup(bool wait)
        {
            if (wait)
            {
                Submit();
            }
            else
            {
                // With wait false the caller returns at once and sees neither the completion nor
                // any exception thrown by Submit.
                ThreadPool.QueueUserWorkItem(state => Submit());
            }
        }

        private void Submit()
        {
            XDocument document = XDocument.Load(_sessionFile);
            XElement header = document.Root.Element("Header");
            string userId = header == null ? string.Empty : (string)header.Element("UserID") ?? string.Empty;
            // When the Header is missing, ServerType is null. Whenever FindByServerType returns
            // null, MojHonbanSite is used.
            WsTokinetEndPoint endPoint = WsTokinetEndPoint.FindByServerType(header == null ? null : (string)header.Element("ServerType"))
                ?? WsTokinetEndPoint.MojHonbanSite;
            G2TokinetResourceManager.Init();

            string password = null;
            Exception loginError = null;
            // A failed password lookup does not stop the run. The exception is kept in loginError
            // and rethrown inside SubmitRequest, so each case is reported as an Error instead of
            // the whole run failing.
            try
            {
                password = TokinetShinseiUserSafe.GetShinseiUserPassword(userId);
            }
            catch (Exception ex)
            {
                Log.Write(ex);
                loginError = ex;
            }

            var results = new XElement("Results");
            // Elements on the sequence collects the Request children of every Requests element, in
            // document order.
            XElement[] requests = document.Root.Elements("Requests").Elements("Request").ToArray();
            // One session is shared by all cases and disposed after the last one. It is created
            // even when the password lookup failed, in which case password is null.
            using (TokinetSession session = TokinetSession.Create(endPoint, userId, password))
            {
                for (int r = 0; r < requests.Length; r++)
                {
                    XElement[] ankens = requests[r].Elements("Anken").ToArray();
                    bool renken = (string)requests[r].Attribute("Type") == RenkenType;
                    bool renkenBreak = false;
                    for (int a = 0; a < ankens.Length; a++)
                    {
                        SubmitAnkenRequest request = CreateRequest(ankens[a]);
                        // r and a are zero-based. In the second request, which is 連件 with three
                        // cases, the second case gets Seq 2, Total 3 and DojuniBango 2. Only 連件
                        // cases set these values, and SubmitRequest uses Total > 0 to choose the
                        // 連件 call.
                        if (renken)
                        {
                            request.Seq = a + 1;
                            request.Total = ankens.Length;
                            request.DojuniBango = r + 1;
                        }
                        // Once a 連件 case has failed, every later case in the same request is
                        // marked IsRenkenBreak and given an error without being sent.
                        if (renkenBreak)
                        {
                            request.IsRenkenBreak = true;
                            request.SetErrorException(new Exception("連件の前の申請を送信できなかったため、送信していません"));
                        }
                        else
                        {
                            SubmitRequest(session, endPoint, userId, loginError, request);
                        }
                        results.Add(GetResult(request));
                        // A skipped case carries an error, so once set the flag stays set until
                        // the request ends. The flag is declared fresh for each request.
                        renkenBreak = renken && request.ErrorException != null;
                    }
                }
            }

            // Earlier Results elements are removed, so the file holds only this run's results. The
            // file is saved only after all requests, so an exception midway leaves it unchanged.
            document.Root.Elements("Results").Remove();
            document.Root.Add(results);
            document.Save(_sessionFile);
        }

        /// <summary>
        /// セッションの Anken 一件の送信要求。Anken の項目はすべて付加情報にもなり、追跡情報に保存されます。
        /// </summary>
        private static SubmitAnkenRequest CreateRequest(XElement anken)
        {
            // A missing AnkenID, AnkenFolder or TokiShoCode element gives null for that field.
            var request = new SubmitAnkenRequest
            {
                AnkenID = (string)anken.Element("AnkenID"),
                AnkenFolder = (string)anken.Element("AnkenFolder"),
                TokishoCode = (string)anken.Element("TokiShoCode"),
            };
            // Every child element, including the three above, is also copied into Extra by its
            // local name. A repeated name keeps the last value.
            foreach (XElement item in anken.Elements())
            {
                request.Extra[item.Name.LocalName] = item.Value;
            }
            return request;
        }

        /// <summary>
        /// 検査して送信用 ZIP を作り、送信し、送信情報を追跡情報に保存して申請番号を index.rdf に書き戻します。
        /// 失敗は要求の ErrorException に残します。
        /// </summary>
        private static void SubmitRequest(TokinetSession session, WsTokinetEndPoint endPoint, string userId, Exception loginError, SubmitAnkenRequest request)
        {
            // State becomes InProcess before any work and Finished after the try, whether or not
            // an error occurred.
            request.SetState(SubmitAnkenRequest.StateType.InProcess);
            try
            {
                if (loginError != null)
                {
                    // Rethrowing the stored login error sends it through the same catch, so it is
                    // logged again and set on this request.
                    throw loginError;
                }
                // The check runs first, so a check failure throws before anything is sent.
                request.CheckAndMakeZip(endPoint);

                var info = new ShinseiAnkenSubmitInformation
                {
                    ActionDate = DateTime.Now,
                    EndPointID = endPoint.Code.ToString(),
                    UserName = userId,
                    TokishoCode = request.TokishoCode,
                    Seq = request.Seq,
                    Total = request.Total,
                    DojuniBango = request.DojuniBango,
                };
                if (request.Total > 0)
                {
                    ITokinetRenkenShinseiAnkenSubmitResponse response = session.SubmitRenkenShinseiAnken(request.GetSubmitZipData(), request.TokishoCode, request.Seq, request.Total, request.DojuniBango);
                    info.Status = response.Status;
                    // The response arrays cover the whole 連件 and are indexed by Seq - 1, so Seq 2
                    // reads index 1. RenkenBangos joins all returned numbers with commas.
                    info.ShinseiBango = response.ShinseiBangos[request.Seq - 1];
                    info.SaishuKoshinNichiji = response.SaishuKoshinNichijis[request.Seq - 1];
                    info.RenkenBangos = string.Join(",", response.ShinseiBangos);
                }
                else
                {
                    ITokinetShinseiAnkenSubmitResponse response = session.SubmitShinseiAnken(request.GetSubmitZipData(), request.TokishoCode);
                    info.Status = response.Status;
                    info.ShinseiBango = response.ShinseiBango;
                    info.SaishuKoshinNichiji = response.SaishuKoshinNichiji;
                }
                // Trace and backup are saved before the status check, so a rejected submission
                // still has its submit information recorded.
                request.Trace.SubmitInformation = info;
                request.SaveTrace();
                request.SaveBackup();
                if (info.Status != 0)
                {
                    // A non-zero status is raised as an error, so the case ends up as an Error
                    // element.
                    throw new Exception(string.Format("送信が受け付けられませんでした（処理ステータス：{0}）", info.Status));
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex);
                request.SetErrorException(ex);
            }
            request.SetState(SubmitAnkenRequest.StateType.Finished);
            // This call runs after Finished is set and outside the try, so an exception it throws
            // is not caught here.
            if (request.ErrorException == null && request.IsSubmitSuccess)
            {
                request.OnFinishSubmitProcess();
            }
        }

        private static XElement GetResult(SubmitAnkenRequest request)
        {
            // An error takes precedence. Otherwise SaishuKoshinNichiji is written as 14 digits in
            // 24-hour form, or as an empty string when there is no value.
            if (request.ErrorException != null)
            {
                return new XElement("Error", new XElement("AnkenID", request.AnkenID), new XElement("ErrorMessage", request.ErrorException.Message));
            }
            DateTime? saishuKoshinNichiji = request.SaishuKoshinNichiji;
            return new XElement("Result", new XElement("AnkenID", request.AnkenID), new XElement("ShinseiBango", request.ShinseiBango),
                new XElement("SaishuKoshinNichiji", saishuKoshinNichiji.HasValue ? saishuKoshinNichiji.Value.ToString("yyyyMMddHHmmss") : string.Empty));
        }
    }
}
