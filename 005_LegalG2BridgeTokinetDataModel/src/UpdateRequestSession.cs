/*
 * Holds a list of update requests, each with a resource type, target and mode, plus a list of
 * results and three header flags, all stored as one XML document. Save writes the Header and
 * Requests elements, and adds Results only when there is at least one result. Load reads the
 * header and requests, and LoadResult reads only the Results element into the separate result
 * list. Any parsing error is swallowed, which leaves the list being filled with the items read
 * before the failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using Legal.Util.LXml;
using Legal.G2Bridge.Mihariban.DataModel;
using Legal.Util.IO;
using Legal.G2Bridge.G2ENV;
using Legal.G2Bridge.Tokinet.DataModel.DownloadResource;

namespace Legal.G2Bridge.Tokinet.DataModel
{
    /// <summary>
    /// ダウンロードのセッション
    /// </summary>
    public class UpdateRequestSession
    {
        /// <summary>
        /// Both lists are handed out directly by Requests and Results, so callers fill them in
        /// place before saving.
        /// </summary>
        private List<UpdateRequest> _requests = new List<UpdateRequest>();
        private List<UpdateResult> _results = new List<UpdateResult>();

        /// <summary>ダウンロードが終わったらセッションを削除する</summary>
        public bool AutoDeleteSessionFile { get; set; }
        /// <summary>ダウンロード結果を表示するか？</summary>
        public bool ShowResult { get; set; }
        /// <summary>ダウンロード待機中のウィンドウを表示するか</summary>
        public bool ShowWait { get; set; }
        /// <summary>
        /// 既定のコレクション Listを煽る
        /// </summary>
        public List<UpdateRequest> Requests { get { return _requests; } }
        public List<UpdateResult> Results { get { return _results; } }

        /// <summary>
        /// A missing file leaves the lists and flags unchanged, because the clearing happens only
        /// once reading begins.
        /// </summary>
        public void Load(string fileName)
        {
            if (File.Exists(fileName))
            {
                Load(IOUtils.GetInputStream(fileName));
            }
        }
        public void Load(Stream stream)
        {
            //StreamReader読み込み
            using (StreamReader outputReader = new StreamReader(stream))
            {
                LoadFromTextReader(outputReader);
            }
        }
        private void LoadFromTextReader(TextReader textreader)
        {
            try
            {
                // Only the requests are cleared here; results from an earlier LoadResult stay. A
                // missing Header element leaves the three flags at their current values.
                _requests.Clear();

                XDocument doc = XDocument.Load(textreader);
                if (doc.Root == null) return;

                var elHead = doc.Root.Element("Header");
                if (elHead != null)
                {
                    this.AutoDeleteSessionFile = elHead.GetBoolValue("AutoDeleteSessionFile", false);
                    this.ShowResult = elHead.GetBoolValue("ShowResult", false);
                    this.ShowWait = elHead.GetBoolValue("ShowWait", false);
                }

                XElement elRequests = doc.Root.Element("Requests");
                // If the Requests element is missing, the exception is caught and the list stays
                // empty. Enum.Parse throws on a name it does not know, which stops the loop and
                // keeps only the requests read before it.
                foreach (var el in elRequests.Elements("Request"))
                {
                    UpdateRequest req = new UpdateRequest
                    {
                        ResourceType = (DownloadResourceType)Enum.Parse(typeof(DownloadResourceType), el.GetStringValue("ResourceType")),
                        UpdateTarget = (DownloadResourceUpdateTarget)Enum.Parse(typeof(DownloadResourceUpdateTarget), el.GetStringValue("UpdateTarget")),
                        UpdateMode = (DownloadResourceUpdateMode)Enum.Parse(typeof(DownloadResourceUpdateMode), el.GetStringValue("UpdateMode"))
                    };
                    this._requests.Add(req);
                }

            }
            catch
            {
                //Do nothing.
            }
        }

        /// <summary>
        /// Reads the same document format that Save writes, taking only its Results element.
        /// </summary>
        public void LoadResult(string fileName)
        {
            if (File.Exists(fileName))
            {
                LoadResult(IOUtils.GetInputStream(fileName));
            }
        }
        public void LoadResult(Stream stream)
        {
            //StreamReader読み込み
            using (StreamReader outputReader = new StreamReader(stream))
            {
                LoadResultFromTextReader(outputReader);
            }
        }
        private void LoadResultFromTextReader(TextReader textreader)
        {
            try
            {
                // The results are cleared before parsing, so a file saved with no results, which
                // has no Results element, ends with an empty list after the caught exception.
                _results.Clear();
                XDocument doc = XDocument.Load(textreader);
                if (doc.Root == null) return;

                XElement elResults = doc.Root.Element("Results");
                foreach (var el in elResults.Elements("Result"))
                {
                    UpdateRequest req = new UpdateRequest
                    {
                        ResourceType = (DownloadResourceType)Enum.Parse(typeof(DownloadResourceType), el.GetStringValue("ResourceType")),
                        UpdateTarget = (DownloadResourceUpdateTarget)Enum.Parse(typeof(DownloadResourceUpdateTarget), el.GetStringValue("UpdateTarget")),
                        UpdateMode = (DownloadResourceUpdateMode)Enum.Parse(typeof(DownloadResourceUpdateMode), el.GetStringValue("UpdateMode"))
                    };

                    // Each result is rebuilt from its own ResourceType, UpdateTarget and
                    // UpdateMode elements, and Before and After are each filled from their
                    // element.
                    UpdateResult result = new UpdateResult(req);
                    result.Message = el.GetStringValue("Message");
                    result.Before = new ResourceFeed();
                    result.Before.SetXElementValues( el.Element("Before"));
                    result.After = new ResourceFeed();
                    result.After.SetXElementValues(el.Element("After"));

                    this._results.Add(result);
                }

            }
            catch
            {
                //Do nothing.
            }

        }



        public void Save()
        {
            // Writes to the path given by G2ConnectionPath.UpdateRequestSessionFilePath.
            this.Save(G2ConnectionPath.UpdateRequestSessionFilePath);
        }

        public void Save(string fileName)
        {
            this.Save(IOUtils.GetOutputStream(fileName));
        }
        /// <summary>
        /// The stream is closed when the writer is disposed, so the caller cannot use it
        /// afterwards.
        /// </summary>
        public void Save(Stream stream)
        {
            //StreamWriter書き込み
            using (TextWriter outputWriter = new StreamWriter(stream))
            {
                SaveToStreamImpl(outputWriter);
            }
        }
        private void SaveToStreamImpl(TextWriter outputWriter)
        {
            // Enum values are written as their names, which is the form Enum.Parse reads back in
            // Load and LoadResult.
            XElement src = new XElement
                ("UpdateResourceSession",
                    new XElement
                    (
                        "Header"
                        , new XElement("AutoDeleteSessionFile", this.AutoDeleteSessionFile)
                        , new XElement("ShowResult", this.ShowResult)
                        , new XElement("ShowWait", this.ShowWait)
                    )
                    , new XElement
                    (
                        "Requests"
                        , Requests.Select(rep => new XElement
                        (
                            "Request",
                            new XElement("ResourceType", rep.ResourceType)
                            ,new XElement("UpdateTarget", rep.UpdateTarget)
                            ,new XElement("UpdateMode", rep.UpdateMode)
                        ))
                    )
                );
            // Each result must have Before and After set, because their GetXElementValues are
            // called while the element is built.
            if (_results.Count > 0)
            {
                src.Add(new XElement
                (
                    "Results"
                    , Results.Select(rep => new XElement
                    (
                        "Result",
                        new XElement("ResourceType", rep.ResourceType)
                        , new XElement("UpdateTarget", rep.UpdateTarget)
                        , new XElement("UpdateMode", rep.UpdateMode)
                        , new XElement("Before", rep.Before.GetXElementValues())
                        , new XElement("After", rep.After.GetXElementValues())
                        , new XElement("Message", rep.Message)
                    ))
                ));
            }


            src.Save(outputWriter);
        }
    }
}
