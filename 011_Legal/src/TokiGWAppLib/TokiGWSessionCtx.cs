/*
 * Holds a gateway request's session, stored as an XML file under RootDirectory, and writes its
 * results back into that same file. LoadSessionInfo reads the Request element into the action
 * type, kind, specific, window handle and property search fields. SaveSessionInfo re-reads the
 * request, replaces the Results element and saves the file. Both go through LoadRequestSession,
 * which drops any old Results before returning.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using Legal.Util.LXml;
using Legal.FENROBEX.TokiGW2;
using Legal.ToukiJouhouService.DataModel;

namespace Legal.TokiGWAppLib
{
    /// <summary>
    /// Auto is the explicit zero value, so an uninitialised field reads as Auto until
    /// LoadSessionInfo sets it.
    /// </summary>
    public enum TokiGWAppActionType
    {
        /// <summary>
        /// 自動モード
        /// </summary>
        Auto = 0,

        /// <summary>
        /// 対話形式（IMAという）
        /// </summary>
        IE,
    }

    /// <summary>
    /// 登記情報提供サービスアプリのセッション情報
    /// </summary>
    public class TokiGWSessionCtx
    {
        public string RootDirectory { get; set; }

        /// <summary>
        /// Setting null or an empty string is ignored, so the file name always keeps a usable
        /// value.
        /// </summary>
        string _sessionFileName = "TokiGWSession.xml";
        public string SessionFileName
        {
            get { return _sessionFileName; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _sessionFileName = value;
                }
            }
        }

       

        public TokiGWAppActionType ActionType
        {
            get { return _actionType; }
        }
        TokiGWAppActionType _actionType;


        public TokiGWKind Kind
        {
            get { return _gwKind; }
        }
        TokiGWKind _gwKind;

        public TokiGWSpecific Specific { get { return _gwSpecific; } }
        /// <summary>
        /// Otsugo is the default both before loading and whenever Specific is not any.
        /// </summary>
        TokiGWSpecific _gwSpecific = TokiGWSpecific.Otsugo;

        /// <summary>
        /// Returns a copy, so callers cannot change the loaded search data. Before any
        /// propertySearch has been loaded it returns a new empty context rather than null.
        /// </summary>
        public TokiGWPropertySerarchCtx MakeClonePropertySearchCtx()
        {
            if (_propertySerarchCtx == null)
            {
                return new TokiGWPropertySerarchCtx();
            }
            return _propertySerarchCtx.MakeClone();
        }

        /// <summary>
        /// Stays null unless the session supplies a Handle that parses.
        /// </summary>
        public IntPtr? AppCtxHandle { get { return _hdl; } }
        IntPtr? _hdl = null;

        string MakeSessionFileName()
        {
            return Path.Combine(RootDirectory, SessionFileName);
        }

        /// <summary>
        /// Loads the session file and strips its first Results element, so the returned tree holds
        /// only the request part. A missing file throws FileNotFoundException with the path in the
        /// message.
        /// </summary>
        XElement LoadRequestSession()
        {

            string fpath = MakeSessionFileName();
            if (!File.Exists(fpath))
            {
                throw new FileNotFoundException("セッションファイル（" + fpath + "）がありません");
            }

            XElement xe;
            // DTD processing is prohibited and no resolver is set, so the XML cannot pull in
            // external entities. Whitespace-only text is dropped while parsing.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            settings.IgnoreWhitespace = true;
            using (XmlReader reader = XmlReader.Create(fpath, settings))
            {
                xe = XElement.Load(reader);
            }
            XElement xe_results = xe.Element("Results");
            if (xe_results != null)
            {
                xe_results.Remove();
            }

            return xe;
        }

        /// <summary>
        /// Fills the request fields from the session file. A missing Request element throws; any
        /// other missing element leaves its default.
        /// </summary>
        public void LoadSessionInfo()
        {

            XElement xe = LoadRequestSession();

            XElement xe_req = xe.Element("Request");
            if (xe_req == null)
            {
                throw new  Exception("セッション情報にRequestエレメントが見つかりませんでした");
            }


            // IE is the default action; only Auto, in any letter case, selects automatic mode.
            _actionType = TokiGWAppActionType.IE;
            string action = xe_req.GetStringValue("ActionType");
            if ("Auto".Equals(action, StringComparison.OrdinalIgnoreCase))
            {
                _actionType = TokiGWAppActionType.Auto;
            }

            _gwKind = TokiGWKind.PROPERTY;
            string kind = xe_req.GetStringValue("Kind");
            // A COMMERCE kind forces IE even when ActionType says Auto, so commerce requests are
            // always interactive.
            if ("COMMERCE".Equals(kind, StringComparison.OrdinalIgnoreCase))
            {
                _gwKind = TokiGWKind.COMMERCE;
                _actionType = TokiGWAppActionType.IE;
            }

            _gwSpecific = TokiGWSpecific.Otsugo;
            string specific = xe_req.GetStringValue("Specific");
            if ("any".Equals(specific, StringComparison.OrdinalIgnoreCase))
            {
                _gwSpecific = TokiGWSpecific.Kogo;
            }


            XElement xe_appctx = xe_req.Element("AppCtx");
            if (xe_appctx != null)
            {
                try
                {

                    // The handle is read as hexadecimal text. For example, 1A2B gives 6699. A
                    // value that fails to parse or overflows Int32 is ignored, and the handle
                    // keeps its previous value.
                    string s = xe_appctx.GetStringValue("Handle");
                    int v = Convert.ToInt32(s,16);
                    _hdl = new IntPtr(v);
                }
                catch { }
            }


            XElement xe_search = xe_req.Element("propertySearch");
            if (xe_search != null)
            {
                // The search context is created as soon as propertySearch exists, even when every
                // child element is missing.
                _propertySerarchCtx = new TokiGWPropertySerarchCtx();

                try
                {
                    // A missing propertykind element or kind attribute throws inside the try
                    // block, which leaves PropertyKind at its default.
                    string pkind = xe_search.Element("propertykind").Attribute("kind").Value;
                    if (!string.IsNullOrEmpty(pkind))
                    {
                        // Only the exact value 土地 gives Tochi; any other non-empty value gives
                        // Tatemono.
                        _propertySerarchCtx.PropertyKind
                            = "土地".Equals(pkind) ? TJSFudousanKind.Tochi : TJSFudousanKind.Tatemono;
                    }
                }
                catch
                {
                }
                XElement xe_srch_where = xe_search.Element("whereabouts");
                if (xe_srch_where != null)
                {
                    _propertySerarchCtx.District = xe_srch_where.GetStringValue("district");
                    _propertySerarchCtx.Number = xe_srch_where.GetStringValue("number");
                }
                
                XElement xe_srch_hint = xe_search.Element("hint");
                if (xe_srch_hint != null)
                {
                    _propertySerarchCtx.Sitecode = xe_srch_hint.GetStringValue("sitecode");
                }
            }
        }

        TokiGWPropertySerarchCtx _propertySerarchCtx = null;

        /// <summary>
        /// Records a result by writing a Results element with the sync type and one InformerFile
        /// element per file. The file is rewritten from the request part, so a previous Results
        /// element is replaced instead of duplicated.
        /// </summary>
        public void SaveSessionInfo(ITokiGWSessionResult sessionResult)
        {
            XElement xe_result = new XElement("Results");
            string tp = sessionResult.ResultIsSync ? "sync" : "async";
            xe_result.Add(new XElement("SyncType", tp));

            // A null file list still writes Results with only SyncType.
            string[] k = sessionResult.GetInformerFiles();

            if (k != null)
            {
                foreach (string file in k)
                {
                    xe_result.Add(new XElement("InformerFile", file));
                }
            }

            // The request is re-read from disk, not taken from memory, so the saved file keeps the
            // request exactly as stored.
            XElement xe = LoadRequestSession();
            xe.Add(xe_result);

            string fpath = MakeSessionFileName();
            // Saving overwrites the session file in place.
            xe.Save(fpath);
        }
    }

    /// <summary>
    /// Plain data for a property search; MakeClone copies all of its fields.
    /// </summary>
    public class TokiGWPropertySerarchCtx
    {
        //検索用

        public TJSFudousanKind PropertyKind
        {
            get { return _pkind; }
            set { _pkind = value; }
        }
        TJSFudousanKind _pkind;

        public string District { get; set; }
        public string Number { get; set; }
        public string Sitecode { get; set; }

        /// <summary>
        /// Copies every field into a new instance; the values are enums and strings, so the copy
        /// shares no mutable state with the original.
        /// </summary>
        public TokiGWPropertySerarchCtx MakeClone()
        {
            TokiGWPropertySerarchCtx cloneCtx = new TokiGWPropertySerarchCtx();
            cloneCtx._pkind = this._pkind;
            cloneCtx.District = this.District;
            cloneCtx.Number = this.Number;
            cloneCtx.Sitecode = this.Sitecode;
            return cloneCtx;
        }
    }
}
