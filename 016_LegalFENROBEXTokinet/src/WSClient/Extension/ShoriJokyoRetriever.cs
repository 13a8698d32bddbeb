/*
 * Collects the case folders that have already been sent, then on Run groups them by endpoint and
 * user name and gives each group to one ShoriJokyoRetrievalSession. That session queries the
 * service and updates the traces. Errors from a group are logged and added to
 * ShoriJokyoAppErrorReport, and the report is emptied at the start of every Run. _requests is
 * never cleared, so calling Run again queries the same folders again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.Util.Logging;

namespace Legal.FENROBEX.Tokinet.WSClient.Extension
{
    /// <summary>
    /// 送信した案件の処理状況の取得。案件フォルダを加えて Run すると、送信した申請者・接続先ごとにサービスへ
    /// 処理状況を照会し、変わった案件はその内容を取得して追跡情報に保存し、要求の StatusChanged を起こします。
    /// 申請者のパスワードはキーセーフ (TokinetShinseiUserSafe) から取ります。エラーは ShoriJokyoAppErrorReport へ。
    /// </summary>
    public class ShoriJokyoRetriever
    {
        private static ILog Log = Logger.GetLog(typeof(ShoriJokyoRetriever));

        private List<ShoriJokyoShokaiRequest> _requests = new List<ShoriJokyoShokaiRequest>();

        /// <summary>
        /// 案件フォルダを照会に加えます。申請番号がまだない (送信していない) 案件は加えず null を返します。
        /// 追跡情報の付加情報 (送信時の案件の項目) が要求の Extra になります。
        /// </summary>
        public ShoriJokyoShokaiRequest AddAnkenFolder(string ankenFolder)
        {
            // A null trace means the folder has no stored trace; an empty application number means
            // the case was never sent, so there is nothing to query.
            ShinseiAnkenTrace trace = SdsAnkenFolder.Open(ankenFolder).LoadAnkenTrace();
            if (trace == null || string.IsNullOrEmpty(trace.ShinseiBango))
            {
                return null;
            }
            var request = new ShoriJokyoShokaiRequest { AnkenFolder = ankenFolder, AnkenID = trace.ExtraData["AnkenID"] };
            request.InitFromAnkenFolder();
            request.Extra.Import(trace.ExtraData);
            _requests.Add(request);
            return request;
        }

        /// <summary>
        /// 照会します。申請者・接続先ごとの一回の照会が失敗しても (認証エラーなど)、報告して次へ進みます。
        /// </summary>
        public void Run()
        {
            ShoriJokyoAppErrorReport.Clear();
            // The anonymous-type key compares EndPoint and UserName by value, and endpoints are
            // shared static objects. So all cases for one user on one target share a single
            // session, and therefore a single login.
            foreach (var group in _requests.GroupBy(r => new { r.EndPoint, r.UserName }))
            {
                var session = new ShoriJokyoRetrievalSession(this) { EndPoint = group.Key.EndPoint, UserName = group.Key.UserName };
                foreach (ShoriJokyoShokaiRequest request in group)
                {
                    session.AddRequest(request);
                }
                try
                {
                    // A failure in one group is logged and reported, and the loop goes on with the
                    // next group.
                    session.Run();
                }
                catch (Exception ex)
                {
                    Log.Write(ex);
                    ShoriJokyoAppErrorReport.AddError(ex.Message);
                }
            }
        }

        /// <summary>
        /// 申請者のパスワード (キーセーフから)
        /// </summary>
        internal string GetShinseiUserPassword(string userName)
        {
            // ShoriJokyoRetrievalSession calls this through the instance it receives in its
            // constructor.
            return TokinetShinseiUserSafe.GetShinseiUserPassword(userName);
        }
    }
}
