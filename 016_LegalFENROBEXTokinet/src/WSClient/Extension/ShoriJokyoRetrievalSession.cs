/*
 * Gathers status-inquiry requests and, on Run, answers them all through one remote session. Run
 * sends the trimmed, non-empty application numbers in a single RetrieveShoriJokyo call and hands
 * each result to the request whose number matches, through EvalShoriJokyoShokaiResult and
 * FindRequest. EndPoint and UserName must be set before Run, because CreateTSession reads them and
 * asks the retriever for that user's password. A failure while handling one result is logged and
 * reported and the loop moves on, while a failure to open or test the session propagates out of
 * Run.
 */
using System;
using System.Collections.Generic;

namespace Legal.FENROBEX.Tokinet.WSClient.Extension
{

    internal class ShoriJokyoRetrievalSession
    {
        public ShoriJokyoRetrievalSession(ShoriJokyoRetriever retriever)
        {
            if (retriever == null) throw new ArgumentNullException("retriever");

            _retriver = retriever;
        }

        private ShoriJokyoRetriever _retriver;

        private List<ShoriJokyoShokaiRequest> _items = new List<ShoriJokyoShokaiRequest>();

        public int Count { get { return _items.Count; } }

        public void AddRequest(ShoriJokyoShokaiRequest req)
        {
            // Null requests are dropped here, so every stored item can be read without a null
            // check; duplicates are kept.
            if (req != null)
                _items.Add(req);
        }

        public DataModel.WsTokinetEndPoint EndPoint { get; set; }

        public string UserName { get; set; } //なるべくID=ユーザー名が望ましい
        public void Run()
        {
            using (var session = CreateTSession())
            {
                // Numbers are trimmed before sending, so " A1 " goes out as "A1"; blank ones are
                // left out, and with none left no remote call is made. Two requests with the same
                // number send it twice, and FindRequest gives each result to the first of them.
                List<string> applNumbers = new List<string>();

                foreach (var item in _items)
                {
                    string shinseiBango = item.ShinseiBango;
                    if (!string.IsNullOrEmpty(shinseiBango))
                    {
                        shinseiBango = shinseiBango.Trim();
                        if (!string.IsNullOrEmpty(shinseiBango))
                            applNumbers.Add(shinseiBango);
                    }
                }

                int resultCount = 0;
                if (applNumbers.Count > 0)
                {
                    var results = session.RetrieveShoriJokyo(applNumbers.ToArray());
                    if (results != null)
                    {

                        foreach (var item in results)
                        {
                            resultCount++;
                            try
                            {
                                EvalShoriJokyoShokaiResult(session, item);
                            }
                            catch (Exception exc)
                            {
                                Log.Write(exc);
                                ShoriJokyoAppErrorReport.AddError(exc.Message);
                            }
                        }

                    }

                    // Counts only items actually returned; an empty or null result is logged as
                    // information, and any error from the logger itself is ignored.
                    if (resultCount < 1)
                    {
                        try
                        {
                            Log.Write(Util.Logging.LogSeverity.Informational, "RetrieveShoriJokyoの結果データがありません");
                        }
                        catch { }
                    }

                }

            }

        }

        /// <summary>
        /// TokinetSessionの生成
        /// </summary>
        private TokinetSession CreateTSession()
        {
            var session = TokinetSession.Create(this.EndPoint, UserName, _retriver.GetShinseiUserPassword(UserName));
            //申請者情報取得（通信テスト）
            var shinseiInfo = session.RetrieveShinseishaJoho();
            // The applicant-info call serves as a connection test: an empty or missing result
            // disposes the session and throws with the user name, so Run never enters its using
            // block.
            if (shinseiInfo.OriginalResult == null || shinseiInfo.OriginalResult.Length < 1)
            {
                session.Dispose();
                session = null;
                throw new Exception(UserName + ":申請者情報取得テストに失敗しました");
            }
            return session;
        }

        private void EvalShoriJokyoShokaiResult(TokinetSession session, DataModel.ShinseiAnkenShoriJokyoShokai result)
        {
            // A returned number that matches no request is logged as a warning and skipped rather
            // than thrown, so the remaining results are still handled.
            ShoriJokyoShokaiRequest request = FindRequest(result.ShinseiBango);
            if (request == null)
            {
                string message = "送信していない申請番号(" + result.ShinseiBango + ")を取得しています";
                Log.Write(Util.Logging.LogSeverity.Warning, message);
                return;
            }
            request.OnRetrieveShoriJokyo(session, result);
        }
        /// <summary>
        /// The match ignores case and trims the incoming number. Stored numbers are compared
        /// trimmed, as they were sent. A null or empty number never matches.
        /// </summary>
        protected ShoriJokyoShokaiRequest FindRequest(string shinseiBango)
        {
            if (!string.IsNullOrEmpty(shinseiBango))
            {
                shinseiBango = shinseiBango.Trim();

                foreach (var item in _items)
                {
                    if (item.ShinseiBango != null && shinseiBango.Equals(item.ShinseiBango.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        private static Util.Logging.ILog Log = Util.Logging.Logger.GetLog(typeof(ShoriJokyoRetrievalSession));
    }

}
