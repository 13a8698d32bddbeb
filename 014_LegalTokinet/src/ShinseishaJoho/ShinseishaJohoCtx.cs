/*
 * Retrieves the registered applicant's name for each request in a session XML file.
 * ShinseishaJohoSesstion loads the Request elements. ShinseishaJohoCtx.Run signs in to the
 * endpoint for each request's server type and fills in its status and key values. SaveSessionFile
 * then writes a Results element back into the same file, so the calls must run in that order. The
 * array returned by Requests holds the session's own request objects, so the values Run sets are
 * the ones that get saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using Legal.FENROBEX.Tokinet.WSClient;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.Util.LXml;

namespace Legal.Tokinet.ShinseishaJoho
{
    /// <summary>
    /// セッションファイルを引数として通信を行う。
    /// 送達ファイルは保存しない
    /// </summary>
    public class ShinseishaJohoCtx
    {
        public String SessionFileName { set; get; }
        public void Run()
        {
            ShinseishaJohoSesstion r = new ShinseishaJohoSesstion { SessionFileName = SessionFileName };
            r.LoadSessionFile();
            Run(r.Requests);
            r.SaveSessionFile();
        }

        public void Run(ShinseishaJohoRequest[] requests)
        {
            foreach (ShinseishaJohoRequest r in requests)
            {
                Run(r);
            }
        }

        public void Run(ShinseishaJohoRequest request)
        {
            try
            {
                // An unknown server type falls back to MojHonbanSite.
                WsTokinetEndPoint endPoint = WsTokinetEndPoint.FindByServerType(request.ServerType);
                if (endPoint == null)
                    endPoint = WsTokinetEndPoint.MojHonbanSite;
                using (TokinetSession s = TokinetSession.Create(endPoint, request.UserID, request.UserPassword))
                {
                    TokinetShinseishaJoho result = s.RetrieveShinseishaJoho();  // <-- こんだけです
                    // An empty raw result counts as a failure and goes through the same catch as
                    // connection errors.
                    if (result.OriginalResult == null || result.OriginalResult.Length < 1)
                        throw new Exception("申請者情報取得テストに失敗しました");
                    request.Status = 0;
                    request.KeyValues["氏名"] = result.Shimei;
                    request.KeyValues["氏名カナ"] = result.ShimeiKana;
                }
            }
            catch (Exception ex)
            {
                // Status 2 marks a failure and keeps its message; status 0 marks success and fills
                // in 氏名 and 氏名カナ.
                request.Status = 2;
                request.ErrorMessage = ex.Message;
            }
        }
        
        public int ExitCode
        {
            // Always 0, even when every request failed; the Status of each request in the file
            // carries the outcome.
            get { return 0; }
        }
    }

    public class ShinseishaJohoRequest
    {
        public String UserID { set; get; }
        public String UserPassword { set; get; }
        public String ServerType { set; get; }
        public Int32 Status { set; get; }
        private Dictionary<String, String> _keyValues = null;
        /// <summary>
        /// Created on first access, so it is never null.
        /// </summary>
        public Dictionary<String, String> KeyValues
        {
            get
            {
                if( _keyValues == null)
                    _keyValues = new Dictionary<String, String>();
                return _keyValues; 
            }
        }
        public String ErrorMessage { set; get; }
    }

    public class ShinseishaJohoSesstion
    {  
        public String SessionFileName { get; set; }
        private List<ShinseishaJohoRequest> _requests = new List<ShinseishaJohoRequest>();
        public ShinseishaJohoRequest[] Requests { get { return _requests.ToArray(); } }

        /// <summary>
        /// Loads the file and removes its first Results element, so a rerun replaces old results
        /// instead of adding a second Results element.
        /// </summary>
        private XElement LoadRequestSession()
        {
            XElement root = XElement.Load(SessionFileName);
            XElement r_root = root.Element("Results");
            if (r_root != null)
                r_root.Remove();
            return root;
        }

        public void LoadSessionFile()
        {
            LoadSessionFile(SessionFileName);
        }

        private void LoadSessionFile (String fileName)
        {
            // A missing file throws FileNotFoundException to the caller, unlike the per-request
            // errors below, which are swallowed.
            if( ! File.Exists( fileName) )
                throw new FileNotFoundException( fileName);
            XElement root = LoadRequestSession();
            IEnumerable<XElement> elems = root.Element("Requests").Elements("Request").Select(x => x);
            foreach (var xElement in elems)
            {
                try
                {
                    // If reading any field throws, that Request is skipped and loading continues
                    // with the next one.
                    ShinseishaJohoRequest r = new ShinseishaJohoRequest
                    {
                        UserID = xElement.GetStringValue("UserID"),
                        UserPassword = xElement.GetStringValue("UserPassword"),
                        ServerType = xElement.GetStringValue("ServerType")
                    };
                    _requests.Add(r);
                }catch{;}
            }
        }

        public void SaveSessionFile()
        {
            try
            {
                XElement rs = new XElement("Results");

                foreach (ShinseishaJohoRequest r in _requests)
                {
                    XElement re = new XElement("Result",
                        new XAttribute("Status", r.Status),
                        new XElement("UserID", r.UserID),
                        new XElement("UserPassword", r.UserPassword));
                    // Failed requests record ErrorMessage; successful ones record each key/value
                    // pair instead.
                    if (r.Status != 0)
                        re.Add(new XElement("ErrorMessage", r.ErrorMessage));
                    else
                        foreach (String key in r.KeyValues.Keys)
                        {
                            re.Add(new XElement("KeyValue",
                                new XElement("Key", key),
                                new XElement("Value", r.KeyValues[key])));
                        }
                    rs.Add(re);
                }
                // The file is reloaded here, so the saved file holds the request part as it is
                // currently on disk plus the new Results. Any exception, including a write
                // failure, is swallowed and reported nowhere.
                XElement root = LoadRequestSession();
                root.Add(rs);
                root.Save(SessionFileName);
            }
            catch
            {
                ;
            }
        }
    }
}
