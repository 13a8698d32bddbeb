/*
 * Keeps the in-memory state of one work folder: a few session-level values, a holder list and a
 * list of TSJTeikyouData items, built from SikibetuSession.xml, the offerform_* files under
 * ExtSyorui and SikibetuData.xml. The path-taking constructor reads these three sources in that
 * order, and each later step merges into the items of the earlier ones through
 * SikibetuUtil.IsCompareSikibetu. Callers then add, update or remove single entries of
 * SikibetuData.xml with CreateSikibetuDataXMLImpl and DeleteSikibetuDataXMLImpl, and call Finish
 * to rewrite the Result section of SikibetuSession.xml. XML is read through GetNodeValue, which
 * turns a missing node into an empty string, and written through SetNodeDataValueImpl, which
 * builds slash-separated element paths on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Legal.Sikibetu.Util.Private;
using System.Xml;
using System.IO;

namespace Legal.Sikibetu.Teikyou.Model
{
    /// <summary>
    /// One instance is tied to one WorkPath; the public lists are filled by the constructor and
    /// read by callers, which hand items back to the XML writer methods below.
    /// </summary>
    public class TSJTeikyouRequestCtx
    {
        /// <summary>
        /// Stays null until LoadSession finds a holder or the KenrisyaCollection getter is first
        /// used.
        /// </summary>
        private TSJKenrisyaCollection _KenrisyaCollection;
        /// <summary>
        /// Both constructors create this list, so the loaders can add to it without a null check.
        /// </summary>
        private TSJTeikyouDataCollection _Collection;

        /// <summary>
        /// Creating the list on first read lets InitData and CreateResultSession call GetSummaryStr
        /// even when the session file held no holders.
        /// </summary>
        public TSJKenrisyaCollection KenrisyaCollection
        {
            get
            {
                if (_KenrisyaCollection == null)
                {
                    _KenrisyaCollection = new TSJKenrisyaCollection();
                }

                return _KenrisyaCollection;
            }
        }
        public TSJTeikyouDataCollection Collection
        {
            get
            {
                if (_Collection == null)
                {
                    _Collection = new TSJTeikyouDataCollection();
                }

                return _Collection;
            }
        }
        /// <summary>
        /// Root folder that holds SikibetuSession.xml, SikibetuData.xml and the ExtSyorui folder;
        /// it stays empty with the parameterless constructor.
        /// </summary>
        public string WorkPath = string.Empty;
        /// <summary>
        /// Session-level values filled by LoadSession; InitData copies them into each new item and
        /// CreateResultSession writes them back under TempInfo.
        /// </summary>
        public string Mokuteki = string.Empty;
        public string GimusyaSimei = string.Empty;
        public string GimusyaJuusyo = string.Empty;
        public string GimusyaBirthDate = string.Empty;
       

        /// <summary>
        /// Turns false whenever the constructor gets a non-empty path, even if none of the files
        /// could be read, because each loader returns quietly on failure; while it is true
        /// CreateResultSession writes nothing.
        /// </summary>
        public bool IsNewOpen = true;
        /// <summary>
        /// Reads no files, so the context starts empty and Finish has no effect.
        /// </summary>
        public TSJTeikyouRequestCtx()
        {
            _Collection = new TSJTeikyouDataCollection();
            
        }
        /// <summary>
        /// A null or empty path gives the same empty context as the parameterless constructor,
        /// apart from WorkPath being set.
        /// </summary>
        public TSJTeikyouRequestCtx(string workpath)
        {
            WorkPath = workpath;
            _Collection = new TSJTeikyouDataCollection();
            if (!string.IsNullOrEmpty(workpath))
            {
                // Order matters: the session goes first so that Mokuteki, the Gimusya values and
                // the holders are set before InitData copies them, and offerforms go before
                // SikibetuData so that items already marked IsCreated keep their offerform values
                // when SikibetuData is merged.
                LoadSession(workpath, "SikibetuSession.xml");
                LoadOfferform(Path.Combine(workpath, "ExtSyorui"));
                LoadSikibetuData(workpath, "SikibetuData.xml");
                IsNewOpen = false;
            }
        }

        /// <summary>
        /// Reads the request part of the session file into the session-level fields, the holder
        /// list and one new item per Bukken node.
        /// </summary>
        private void LoadSession(string workpath, string filename)
        {
            string fullpath = Path.Combine(workpath, filename);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.Load(fullpath);
            }
            catch
            {
                // A missing or unreadable file leaves every field as it was and adds no items.
                return;
            }
            if (doc == null) return;
            
            XmlNode nodeRequest = doc.SelectSingleNode("SikibetuSession/Request");
            // Every later lookup is relative to Request/RequestCtx.
            XmlNode nodeRequestCtx = nodeRequest.SelectSingleNode("RequestCtx");          
            try
            {
                // A missing element gives an empty string through GetNodeValue, so absent values
                // never throw here.
                Mokuteki = GetNodeValue(nodeRequestCtx, "TemplateInfo/Mokuteki");

                GimusyaJuusyo = GetNodeValue(nodeRequestCtx, "TemplateInfo/Gimusya/Juusyo");
                GimusyaSimei =  GetNodeValue(nodeRequestCtx, "TemplateInfo/Gimusya/Simei");
                GimusyaBirthDate = GetNodeValue(nodeRequestCtx, "TemplateInfo/Gimusya/BirthDate");


                // Holders come from one of two forms: a single KenrisyaSummary text, or, only when
                // that element is absent, one Simei per Kenrisya node.
                if (nodeRequestCtx.SelectNodes("TemplateInfo/KenrisyaSummary").Count == 0)
                {
                    foreach (XmlNode kenrisyanode in nodeRequestCtx.SelectNodes("TemplateInfo/KenrisyaCollection/Kenrisya"))
                    {
                        if (_KenrisyaCollection == null)
                        {
                            _KenrisyaCollection = new TSJKenrisyaCollection();
                        }
                        _KenrisyaCollection.Add(GetNodeValue(kenrisyanode, "Simei"));

                    }
                }
                else
                {
                    // Only the first KenrisyaSummary element is used.
                    string kenrisyaSummary = nodeRequestCtx.SelectNodes("TemplateInfo/KenrisyaSummary")[0].InnerText;

                    // Both comma forms are treated as separators: "A,B、C" becomes "A、B、C" and the
                    // loop below adds "A", "B" and "C" in that order.
                    kenrisyaSummary = kenrisyaSummary.Replace(",", "、");
                    while (true)
                    {
                        if (_KenrisyaCollection == null)
                        {
                            _KenrisyaCollection = new TSJKenrisyaCollection();
                        }

                        // The text left after the last separator is added as the final name; an
                        // empty summary therefore adds one empty name.
                        if (!kenrisyaSummary.Contains("、"))
                        {
                            _KenrisyaCollection.Add(kenrisyaSummary);
                            break;
                        }

                        // Takes the name before the first separator, then drops that name and the
                        // separator from the remaining text.
                        string simei = kenrisyaSummary.Substring(0, kenrisyaSummary.IndexOf("、"));
                        kenrisyaSummary = kenrisyaSummary.Substring(kenrisyaSummary.IndexOf("、") + 1);
                        _KenrisyaCollection.Add(simei);

                    }
                }
            
                
                
               
            }
            catch { }

           //bukken
            foreach (XmlNode bukkennode in nodeRequestCtx.SelectNodes("TemplateInfo/BukkenCollection/Bukken"))
            {
                TSJTeikyouData data = new TSJTeikyouData();
                // InitData runs after the holder list is complete, so each item's
                // KenrisyaSummaryStr reflects every holder read above.
                InitData(data);
                data.BukkenSyubetu = GetNodeValue(bukkennode, "Syubetu");
                data.Syozai = GetNodeValue(bukkennode, "Syozai");
                data.Tiban = GetNodeValue(bukkennode, "Tiban");
                data.HdoBangou = GetNodeValue(bukkennode, "HdoBangou");
                // A Bukken with no Syozai but a HdoBangou is marked "不動産番号"; in every other case
                // BukkenKind keeps whatever the new item already holds.
                if (string.IsNullOrEmpty(data.Syozai) && !string.IsNullOrEmpty(data.HdoBangou))
                {
                    data.BukkenKind = "不動産番号";
                }

                data.UketukeDate = GetNodeValue(bukkennode, "UketukeDate");
                data.UketukeHonban = GetNodeValue(bukkennode, "UketukeHonban");
                // Items from the session are added before any offerform or SikibetuData entry, so
                // they are the first candidates for the later merges.
                _Collection.Add(data);
            }
        }

        /// <summary>
        /// 識別情報(SikibetuData.xml)を読み込みます
        /// </summary>
        /// <param name="workpath">作業パスを指定</param>
        /// <param name="filename">対象ファイル</param>
        /// <remarks>作成高価を未作成の識別情報として登録します
        /// </remarks>
        private void LoadSikibetuData(string workpath, string filename)
        {
            // Merges each saved Sikibetu entry into the existing items, or appends it when nothing
            // matches.
            string fullpath = Path.Combine(workpath, filename);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.Load(fullpath);
            }
            catch
            {
                // A missing or unreadable file leaves the collection as the earlier loaders built
                // it.
                return;
            }

            foreach (XmlNode node in doc.SelectNodes("SikibetuData/Sikibetu"))
            {
                TSJTeikyouData data = new TSJTeikyouData();
                // InitData fills the session-level values first; the Data fields read below then
                // replace them with this entry's own values.
                InitData(data);
                data.Mokuteki = GetNodeValue(node, "Data/Mokuteki");
                data.GimusyaSimei = GetNodeValue(node, "Data/Gimusya/Simei");
                data.GimusyaJuusyo = GetNodeValue(node, "Data/Gimusya/Juusyo");
                data.GimusyaBirthDate = GetNodeValue(node, "Data/Gimusya/BirthDate");
                // The saved summary is converted to plain commas, the reverse of the replacement
                // LoadSession applies to KenrisyaSummary.
                data.KenrisyaSummaryStr = GetNodeValue(node, "Data/KenrisyaSummaryStr").Replace("、", ",");

                data.BukkenSyubetu = GetNodeValue(node, "Data/Bukken/Syubetu");
                data.BukkenKind = GetNodeValue(node, "Data/Bukken/Kind");
                data.Syozai = GetNodeValue(node, "Data/Bukken/Syozai");
                data.Tiban = GetNodeValue(node, "Data/Bukken/Tiban");
                data.HdoBangou = GetNodeValue(node, "Data/Bukken/HdoBangou");

                data.UketukeKubun = GetNodeValue(node, "Data/Uketuke/Kubun");
                data.UketukeSyubetu = GetNodeValue(node, "Data/Uketuke/Syubetu");
               
                data.UketukeHonban = GetNodeValue(node, "Data/Uketuke/Honban");
                data.UketukeEdaban = GetNodeValue(node, "Data/Uketuke/Edaban");
                data.UketukeDoujuniHugou = GetNodeValue(node, "Data/Uketuke/DoujuniHugou");
                data.UketukeJuniBangou = GetNodeValue(node, "Data/Uketuke/JuniBangou");
                data.UketukeDate = GetNodeValue(node, "Data/Uketuke/UketukeDate");
                data.CryptSikibetu = GetNodeValue(node, "Data/CryptSikibetu");

                try
                {
                    // Info holds values about the generated output (hash, dates, file,
                    // LglIdentify) rather than the request itself.
                    data.TSJHashValue = GetNodeValue(node, "Info/TSJHash");
                    // The algorithm name is read from the algorizm attribute of the TSJHash
                    // element and is empty when the element or the attribute is missing.
                    data.TSJHashAlgorizm = GetNodeAttributeValue(node, "Info/TSJHash", "algorizm");
                    data.ExtCreateDate = GetNodeValue(node, "Info/ExtCreateDate");
                    data.SignedDate = GetNodeValue(node, "Info/SignedDate");
                    data.ExtFile = GetNodeValue(node, "Info/ExtFile");
                    data.ModDate = GetNodeValue(node, "Info/ModDate");
                    data.LglIdentify = GetNodeValue(node, "Info/LglIdentify");

                }
                catch { }



                bool bExist = false;
                // Only the first item that SikibetuUtil.IsCompareSikibetu treats as equal is
                // updated; later equal items are left untouched.
                foreach (TSJTeikyouData item in _Collection.GetList())
                {
                    if (SikibetuUtil.IsCompareSikibetu(item, data))
                    {
                        // Items already marked IsCreated by LoadOfferform keep their offerform
                        // property and request fields; only items without an offerform take the
                        // saved ones.
                        if (!item.IsCreated)
                        {
                            item.BukkenKind = data.BukkenKind;
                            item.BukkenSyubetu = data.BukkenSyubetu;
                            item.Syozai = data.Syozai;
                            item.Tiban = data.Tiban;
                            item.HdoBangou = data.HdoBangou;
                            item.UketukeKubun = data.UketukeKubun;
                            item.UketukeSyubetu = data.UketukeSyubetu;
                            item.UketukeHonban = data.UketukeHonban;
                            item.UketukeEdaban = data.UketukeEdaban;
                            item.UketukeDoujuniHugou = data.UketukeDoujuniHugou;
                            item.UketukeJuniBangou = data.UketukeJuniBangou;
                            item.UketukeDate = data.UketukeDate;
                            item.CryptSikibetu = data.CryptSikibetu;
                        }

                        // Info fields are copied whether or not the item is created.
                        item.TSJHashValue = data.TSJHashValue;
                        item.TSJHashAlgorizm = data.TSJHashAlgorizm;
                        item.ExtCreateDate = data.ExtCreateDate;
                        item.SignedDate = data.SignedDate;
                        item.ExtFile = data.ExtFile;
                        item.ModDate = data.ModDate;
                        item.LglIdentify = data.LglIdentify;

                        bExist = true;
                        break;
                    }
                }

                // An unmatched entry is appended only when its GimusyaSimei compares equal to the
                // session's GimusyaSimei, so entries saved for another name stay out of the list.
                if (!bExist && SikibetuUtil.IsCompareStrInGaiji(GimusyaSimei, data.GimusyaSimei))
                {
                    _Collection.Add(data);
                }
            }
        }


        /// <summary>
        /// Returns the inner text of the first node matching xpath, or an empty string when node is
        /// null, nothing matches or the lookup throws.
        /// </summary>
        private string GetNodeValue(XmlNode node, string xpath)
        {
            string strValue = string.Empty;
            try
            {
                strValue = node.SelectSingleNode(xpath).InnerText;
            }
            catch
            {
                strValue = string.Empty;
            }
            return strValue;
        }

        /// <summary>
        /// Returns the named attribute of the first node matching xpath; a missing node or
        /// attribute gives an empty string, the latter through the exception GetNamedItem's null
        /// result causes.
        /// </summary>
        private string GetNodeAttributeValue(XmlNode node, string xpath,string attrname)
        {
            string strValue = string.Empty;
            try
            {
                XmlNode linknode = node.SelectSingleNode(xpath);
                if (linknode != null)
                {
                    strValue = linknode.Attributes.GetNamedItem(attrname).InnerText;
                }
            }
            catch
            {
                strValue = string.Empty;
            }
            return strValue;
        }
        /// <summary>
        /// オファーフォームを読み込みます
        /// </summary>
        /// <param name="extpath">オファーフォームのフォルダを指定</param>
        /// <remarks>すでに作成済みのオファーフォームファイルが識別情報に存在していない場合は
        /// 未作成の識別情報として登録する
        /// </remarks>
        private void LoadOfferform(string extpath)
        {
            // With no ExtSyorui folder there is nothing to merge.
            if (!Directory.Exists(extpath))
            {
                return;
            }

            //情報作成時のオファーフォームを列挙する
            string[] files = Directory.GetFiles(extpath, "offerform_*");

            //ファイル分ループ
            foreach (string file in files)
            {
                bool check = true;
                // GetFiles returns full paths, which are rebuilt from extpath and the file name
                // before SikibetuUtil.LoadOfferform reads them.
                TSJTeikyouData data = SikibetuUtil.LoadOfferform(Path.Combine(extpath, Path.GetFileName(file)));

                //識別情報を検索する
                foreach (TSJTeikyouData syoriitem in _Collection.GetList())
                {
                    //等価であるかいなか
                    if (SikibetuUtil.IsCompareSikibetu(syoriitem, data))
                    {
                        // The first equal item takes the offerform's property, request, WorkPath,
                        // CryptSikibetu, SakuseiNengappi and ExtFile values.
                        syoriitem.BukkenKind = data.BukkenKind;
                        syoriitem.BukkenSyubetu = data.BukkenSyubetu;
                        syoriitem.Syozai = data.Syozai;
                        syoriitem.Tiban = data.Tiban;
                        syoriitem.HdoBangou = data.HdoBangou;
                        syoriitem.UketukeDate = data.UketukeDate;
                        syoriitem.UketukeDoujuniHugou = data.UketukeDoujuniHugou;
                        syoriitem.UketukeEdaban = data.UketukeEdaban;
                        syoriitem.UketukeHonban = data.UketukeHonban;
                        syoriitem.UketukeJuniBangou = data.UketukeJuniBangou;
                        syoriitem.UketukeKubun = data.UketukeKubun;
                        syoriitem.UketukeSyubetu = data.UketukeSyubetu;
                        syoriitem.WorkPath = data.WorkPath;
                        syoriitem.CryptSikibetu = data.CryptSikibetu;
                        syoriitem.SakuseiNengappi = data.SakuseiNengappi;


                        // IsCreated is what later stops LoadSikibetuData from overwriting these
                        // fields.
                        syoriitem.IsCreated = true;
                        syoriitem.ExtFile = data.ExtFile;
                        check = false;
                        break;
                    }
                }
                // An offerform that matched no item is added as its own item, unless
                // SikibetuUtil.LoadOfferform returned null.
                if(check && data != null)
                _Collection.Add(data);
            }
        }

        /// <summary>
        /// Copies the session-level values into a new item; callers overwrite whichever fields they
        /// read afterwards.
        /// </summary>
        private void InitData(TSJTeikyouData data)
        {
            data.Mokuteki = Mokuteki;
            data.GimusyaJuusyo = GimusyaJuusyo;
            data.GimusyaSimei = GimusyaSimei;
            data.GimusyaBirthDate = GimusyaBirthDate;
            data.KenrisyaSummaryStr = KenrisyaCollection.GetSummaryStr();
            data.WorkPath = WorkPath;
            // ExtWorkPath is always the ExtSyorui folder under WorkPath, the same folder
            // LoadOfferform reads.
            data.ExtWorkPath = Path.Combine(WorkPath, "ExtSyorui");
        }

        /// <summary>
        /// 作成終了時に呼び出します
        /// </summary>
        /// <param name="SyoriList">識別情報</param>
        public void Finish(List<TSJTeikyouData> SyoriList)
        {
            // SyoriList supplies the NewExtFile and OldExtFile entries written to the Result
            // section; the session-level values come from this context.
            CreateResultSession(SyoriList);

        }
        /// <summary>
        /// Rebuilds the Result section of SikibetuSession.xml from this context and the given items
        /// and saves the file in place.
        /// </summary>
        private void CreateResultSession(List<TSJTeikyouData> SyoriList)
        {



            // A context created without a work folder never writes a session file.
            if (IsNewOpen) return;


            string workFile = Path.Combine(WorkPath, "SikibetuSession.xml");
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // Whitespace is kept so the rest of the session file is saved with its original
            // layout.
            doc.PreserveWhitespace = true;
            try
            {
                if (File.Exists(workFile))
                {
                    doc.Load(workFile);
                }
                else
                {
                    // The file is never created here; without an existing session file nothing is
                    // written.
                    return;
                }
            }
            catch
            {
            }
            if (doc == null) return;

            // Any earlier Result is removed first, so each call leaves exactly one Result element.
            XmlNode nodeSession = doc.SelectSingleNode("SikibetuSession");
            //旧情報は削除する
            if (nodeSession.SelectSingleNode("Result") != null)
                nodeSession.RemoveChild(nodeSession.SelectSingleNode("Result"));

            XmlNode nodeResource = nodeSession.AppendChild(doc.CreateElement("Result"));
            XmlNode resctx;
            XmlNode nodeExtsyorui;


            //資源状態(1:資源登録済)を作成
            SetNodeDataValue(doc, nodeResource, new nameValuePair()
                        { Name = "State",
                            Value = "1" },null);

            //extsyorui
            resctx = nodeResource.AppendChild(doc.CreateElement("ResultCtx"));
            // One ExtFile element is added per file change, so a single item can add two: one for
            // its new file and one for its old file.
            nodeExtsyorui = resctx.AppendChild(doc.CreateElement("ExtResult"));
            foreach (TSJTeikyouData item in SyoriList)
            {
                if (!string.IsNullOrEmpty(item.NewExtFile))
                {
                    string strNote = item.ExtFile;
                    strNote = strNote.Replace(".xml", "");
                    strNote = strNote + "　" + item.GimusyaSimei;
                    // bForce is true so that each change gets a new ExtFile element instead of
                    // overwriting the first one.
                    SetNodeDataValueImpl(doc, nodeExtsyorui, new nameValuePair()
                       { Name = "ExtFile", Value = item.ExtFile}, new nameValuePair[] { new nameValuePair() { Name = "Mode", Value = "Append" }, new nameValuePair() { Name = "Path", Value = "" },new nameValuePair(){ Name = "VName", Value = strNote} },true);


                }

                if (!string.IsNullOrEmpty(item.OldExtFile))
                {
                    // The old file is listed with Mode Remove and empty Path and VName attributes.
                    SetNodeDataValueImpl(doc, nodeExtsyorui, new nameValuePair()
                       { Name = "ExtFile", Value = item.OldExtFile }, new nameValuePair[] { new nameValuePair() { Name = "Mode", Value = "Remove" }, new nameValuePair() { Name = "Path", Value = "" },new nameValuePair(){ Name = "VName", Value = ""} },true);


                }
            }


            // TempInfo is created fresh, so each value below becomes a new element; an empty value
            // adds no element at all.
            XmlNode nodeTempInfo = resctx.AppendChild(doc.CreateElement("TempInfo"));
            {
                //作成情報
                {
                    //一案件情報
                    {
                        
                        //目的
                        {
                            try
                            {
                                // Exceptions while writing these values are ignored and the file
                                // is still saved below.
                                SetNodeDataValue(doc, nodeTempInfo, new nameValuePair()
                                                    { Name = "Mokuteki", 
                                                        Value = Mokuteki },null);

                                SetNodeDataValue(doc, nodeTempInfo, new nameValuePair()
                                                    { Name = "Gimusya/Juusyo", 
                                                        Value = GimusyaJuusyo },null);

                                SetNodeDataValue(doc, nodeTempInfo, new nameValuePair()
                                                    { Name = "Gimusya/Simei", 
                                                        Value = GimusyaSimei },null);

                                SetNodeDataValue(doc, nodeTempInfo, new nameValuePair()
                                                    { Name = "Gimusya/BirthDate", 
                                                        Value = GimusyaBirthDate },null);
                                SetNodeDataValue(doc, nodeTempInfo, new nameValuePair()
                                                    { Name = "KenrisyaSummary", 
                                                        Value = KenrisyaCollection.GetSummaryStr() },null);
                                
                            }
                            catch
                            {
                            }
                        }
                        // The save runs after the TempInfo block whether or not writing its values
                        // succeeded.
                        doc.Save(workFile);

                    }
                }
            }
            
        }

        /// <summary>
        /// 識別情報にノードを作成する
        /// </summary>
        /// <param name="item"></param>
        public void CreateSikibetuDataXMLImpl(TSJTeikyouData item)
        {
            // The item is changed in place: a "所在" item loses its HdoBangou, any other kind loses
            // Syozai and Tiban, so only the fields of its kind are stored and compared.
            if (item.BukkenKind == "所在")
            {
                item.HdoBangou = string.Empty;
            }
            else
            {
                item.Syozai = string.Empty;
                item.Tiban = string.Empty;
            }


            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.PreserveWhitespace = true;

            string workFile = Path.Combine(item.WorkPath, "SikibetuData.xml");
            if (File.Exists(workFile))
            {
                // Load errors are not caught here and reach the caller.
                doc.Load(workFile);
            }
            else
            {
                // This element is never attached; when the file does not exist, the root is
                // appended just below instead.
                doc.CreateElement("SikibetuData");

            }
            if (doc == null) return;

            XmlNode nodeSikibetuList = doc.SelectSingleNode("SikibetuData");
            if (nodeSikibetuList == null)
            {
                nodeSikibetuList = doc.AppendChild(doc.CreateElement("SikibetuData"));
            }

            // Walks the Sikibetu entries in file order; the loop stops at the first reusable
            // entry, and node is null afterwards when none was found.
            XmlNode node = nodeSikibetuList.FirstChild;
            XmlNode nodeData = null;
            XmlNode nodeInfo = null;

            //識別情報を検索する
            for (; node != null; node = node.NextSibling)
            {

                // A non-empty LglIdentify equal to the stored one reuses the entry at once, with
                // no field comparison.
                if (!string.IsNullOrEmpty(item.LglIdentify) &&
                    item.LglIdentify == GetNodeValue(node, "Info/LglIdentify"))
                {
                    break;
                }

                bool isCheck = false;

                // The kind decides the fields: location and lot, or the real-estate number. A kind that is
                // neither value never matches here, so such an item is matched only by
                // LglIdentify.
                switch (item.BukkenKind.ToLower())
                {
                    case "所在":

                        if (SikibetuUtil.IsCompareStrInGaiji(item.Mokuteki, GetNodeValue(node, "Data/Mokuteki"))
                            && SikibetuUtil.IsCompareStrInGaiji(item.GimusyaSimei, GetNodeValue(node, "Data/Gimusya/Simei"))
                            && SikibetuUtil.IsCompareStrInGaiji(item.BukkenSyubetu, GetNodeValue(node, "Data/Bukken/Syubetu"))
                            && SikibetuUtil.IsCompareStrInGaiji(item.Syozai, GetNodeValue(node, "Data/Bukken/Syozai"))
                            && SikibetuUtil.IsCompareStrInGaiji(item.Tiban, GetNodeValue(node, "Data/Bukken/Tiban")))
                        {
                            isCheck = true;
                        }
                        break;

                    // Tiban is compared here too, against the item's Tiban that the normalisation
                    // at the top has already emptied.
                    case "不動産番号":

                        if (SikibetuUtil.IsCompareStrInGaiji(item.Mokuteki, GetNodeValue(node, "Data/Mokuteki"))
                            && SikibetuUtil.IsCompareStrInGaiji(item.GimusyaSimei, GetNodeValue(node, "Data/Gimusya/Simei"))
                            && SikibetuUtil.IsCompareStrInGaiji(item.BukkenSyubetu, GetNodeValue(node, "Data/Bukken/Syubetu"))
                            && SikibetuUtil.IsCompareStrInGaiji(item.HdoBangou, GetNodeValue(node, "Data/Bukken/HdoBangou"))
                            && SikibetuUtil.IsCompareStrInGaiji(item.Tiban, GetNodeValue(node, "Data/Bukken/Tiban")))
                        {
                            isCheck = true;
                        }
                        break;
                }

                // Matching property fields alone are not enough; the request numbers must also
                // agree, otherwise the search moves on and a new entry is created.
                if (isCheck)
                {
                    //請求情報を比較
                    string curUketuke = item.UketukeHonban + "." + item.UketukeEdaban + "." + item.UketukeDoujuniHugou;
                    string curJuniBangou = item.UketukeJuniBangou;
                    string wolUketuke = GetNodeValue(node, "Data/Uketuke/Honban") + "." + GetNodeValue(node, "Data/Uketuke/Edaban") + "." + GetNodeValue(node, "Data/Uketuke/DoujuniHugou");
                    string wolJuniBangou = GetNodeValue(node, "Data/Uketuke/JuniBangou");

                    // The joined string always holds at least its two dots, so for "受付番号" the
                    // comparison always runs: Honban "12" with empty Edaban and DoujuniHugou gives
                    // "12..", which must equal the stored values joined the same way.
                    if (item.UketukeSyubetu == "受付番号" && !string.IsNullOrEmpty(curUketuke))
                    {
                        if (curUketuke == wolUketuke)
                        {
                            break;
                        }
                    }
                    else if (item.UketukeSyubetu == "順位番号" && !string.IsNullOrEmpty(curJuniBangou))
                    {
                        if (curJuniBangou == wolJuniBangou)
                        {
                            break;
                        }
                    }



                }
            }
            // A disabled item with no matching entry creates nothing, and the removal below has no
            // entry to remove.
            if (node == null)
            {
                if (!item.Disabled)
                {
                    node = nodeSikibetuList.AppendChild(doc.CreateElement("Sikibetu"));
                    nodeData = node.AppendChild(doc.CreateElement("Data"));
                    nodeInfo = node.AppendChild(doc.CreateElement("Info"));
                }
            }
            else
            {
                // An entry that is reused keeps its existing Data and Info elements, and the
                // values below update them in place.
                nodeData = node.SelectSingleNode("Data");
                nodeInfo = node.SelectSingleNode("Info");
            }

            // Removal errors are ignored and the file is still saved below.
            if (item.Disabled)
            {
                try
                {
                    //削除
                    nodeSikibetuList.RemoveChild(node);
                }
                catch { }
            }
            else
            {
                // A new identifier joins the text SikibetuUtil.GetGlobalDateTime returns for the
                // current time in the yyyyMMddHHmmss format with Syozai, Tiban and HdoBangou,
                // separated by slashes; one of the last two parts is empty after the normalisation
                // at the top.
                if (string.IsNullOrEmpty(item.LglIdentify))
                {
                    item.LglIdentify = SikibetuUtil.GetGlobalDateTime(DateTime.Now, "yyyyMMddHHmmss") + "/" + item.Syozai + "/" + item.Tiban + "/" + item.HdoBangou;
                }
                //項目化

                //請求情報
                //目的
                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "Mokuteki", 
                                                Value = item.Mokuteki }, 
                                    null);
                //Data/Gimusya/Simei
                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "Gimusya/Simei", 
                                                Value = item.GimusyaSimei }, 
                                    null);
                //Data/Gimusya/Juusyo
                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "Gimusya/Juusyo", 
                                                Value = item.GimusyaJuusyo }, 
                                    null);
                //Data/Gimusya/BirthDate
                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "Gimusya/BirthDate", 
                                                Value = item.GimusyaBirthDate }, 
                                    null);

                //Data/KenrisyaSummaryStr
                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "KenrisyaSummaryStr", 
                                                Value = item.KenrisyaSummaryStr }, 
                                    null);

                // Every SetNodeDataValue call updates the first element at its path or creates the
                // path, and an empty value blanks an existing element instead of removing it.
                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "Bukken/Syubetu", 
                                                Value = item.BukkenSyubetu }, 
                                    null);

                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "Bukken/Kind", 
                                                Value = item.BukkenKind }, 
                                    null);

                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "Bukken/Syubetu", 
                                                Value = item.BukkenSyubetu }, 
                                    null);

                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "Bukken/Syozai", 
                                                Value = item.Syozai }, 
                                    null);

                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "Bukken/Tiban", 
                                                Value = item.Tiban }, 
                                    null);

                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "Bukken/HdoBangou", 
                                                Value = item.HdoBangou }, 
                                    null);

                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "Uketuke/Kubun", 
                                                Value = item.UketukeKubun }, 
                                    null);

                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "Uketuke/Syubetu", 
                                                Value = item.UketukeSyubetu }, 
                                    null);

                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "Uketuke/Honban", 
                                                Value = item.UketukeHonban }, 
                                    null);

                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "Uketuke/Edaban", 
                                                Value = item.UketukeEdaban }, 
                                    null);

                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "Uketuke/DoujuniHugou", 
                                                Value = item.UketukeDoujuniHugou }, 
                                    null);

                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "Uketuke/JuniBangou", 
                                                Value = item.UketukeJuniBangou }, 
                                    null);

                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "Uketuke/UketukeDate", 
                                                Value = item.UketukeDate }, 
                                    null);

                // CryptSikibetu is stored as read from the item, with no change here.
                SetNodeDataValue(doc, nodeData, new nameValuePair()
                                            { Name = "CryptSikibetu", 
                                                Value = item.CryptSikibetu }, 
                                    null);


                //情報
                SetNodeDataValue(doc, nodeInfo, new nameValuePair()
                                            { Name = "TSJHash", 
                                                Value = item.TSJHashValue }, 
                                    new nameValuePair[]{
                                        new nameValuePair() { Name = "algorizm",Value=item.TSJHashAlgorizm}});

                // The TSJHash call above updates or adds the algorizm attribute only when
                // TSJHashValue is non-empty, because an empty value returns before attributes are
                // handled.
                SetNodeDataValue(doc, nodeInfo, new nameValuePair()
                                            { Name = "ExtCreateDate", 
                                                Value = item.ExtCreateDate }, 
                                    null);

                SetNodeDataValue(doc, nodeInfo, new nameValuePair()
                                            { Name = "SignedDate",
                                                Value = item.SignedDate },
                                    null);

                SetNodeDataValue(doc, nodeInfo, new nameValuePair()
                                            { Name = "ExtFile", 
                                                Value = item.ExtFile }, 
                                    null);

                SetNodeDataValue(doc, nodeInfo, new nameValuePair()
                                            { Name = "ModDate", 
                                                Value = item.ModDate }, 
                                    null);

                // LglIdentify is written last; it is never empty at this point, because one was
                // generated above when missing.
                SetNodeDataValue(doc, nodeInfo, new nameValuePair()
                                            { Name = "LglIdentify", 
                                                Value = item.LglIdentify }, 
                                    null);


            }


            // The whole document is rewritten, including the new or changed entry and any removal.
            doc.Save(workFile);

        }

        /// <summary>
        /// Name is an element path relative to the target node, with segments separated by "/", or
        /// an attribute name when used in the attribute list.
        /// </summary>
        private struct nameValuePair
        {
            public string Name;
            public string Value;
        }

        /// <summary>
        /// Writes without forcing, so an existing element at the path is updated rather than
        /// duplicated.
        /// </summary>
        private void SetNodeDataValue(XmlDocument doc,XmlNode node, nameValuePair nodeinfo, nameValuePair[] attrsinfo)
        {
            SetNodeDataValueImpl(doc, node, nodeinfo, attrsinfo, false);
        }
        /// <summary>
        /// Sets the text of the element at nodeinfo.Name under node and then applies the attributes
        /// to that element.
        /// </summary>
        private void SetNodeDataValueImpl(XmlDocument doc, XmlNode node, nameValuePair nodeinfo, nameValuePair[] attrsinfo,bool bForce)
        {
            string path = nodeinfo.Name;
            string value = nodeinfo.Value;
            // An empty value only blanks an existing element and returns before any attribute is
            // set; a missing element stays missing.
            if (string.IsNullOrEmpty(value))
            {
                if (node.SelectSingleNode(path) != null)
                    node.SelectSingleNode(path).InnerText = string.Empty;
                return;
            }
            XmlNode attachnode = null;
            // A path is built when it does not exist yet or when bForce asks for a new last
            // element.
            if (bForce || node.SelectSingleNode(path) == null)
            {
                attachnode = node;
                // Each pass consumes one segment: for "Gimusya/Simei" under a fresh TempInfo, the
                // first pass creates Gimusya and the second creates Simei; a later
                // "Gimusya/Juusyo" reuses Gimusya and adds only Juusyo.
                while (!string.IsNullOrEmpty(path))
                {
                    string crpath = string.Empty;
                    if (path.Contains("/"))
                    {
                        crpath = path.Substring(0, path.IndexOf("/"));
                        path = path.Substring(path.IndexOf("/") + 1);
                    }
                    else
                    {
                        crpath = path;
                        path = string.Empty;
                    }

                    if (!string.IsNullOrEmpty(crpath))
                    {
                        // With bForce only the last segment is always new; parent segments are
                        // still reused when present.
                        if (bForce && string.IsNullOrEmpty(path))
                        {
                            attachnode = attachnode.AppendChild(doc.CreateElement(crpath));
                        }
                        else if (attachnode.SelectSingleNode(crpath) == null)
                        {
                            attachnode = attachnode.AppendChild(doc.CreateElement(crpath));
                        }
                        else
                        {
                            attachnode = attachnode.SelectSingleNode(crpath);
                        }
                    }
                }
                attachnode.InnerText = value;
            }
            else
            {
                // The path already exists and bForce is false, so the first matching element takes
                // the new text.
                attachnode = node.SelectSingleNode(path);
                attachnode.InnerText = value;
            }


            // Attributes are applied only when an element was found or created.
            if (attachnode != null && attrsinfo != null)
            {
                //xmlnodeにプロパティが存在すれば更新
                //存在しなければ書き込み
                foreach (nameValuePair attrinfo in attrsinfo)
                {
                    XmlAttribute attr = doc.CreateAttribute(attrinfo.Name);
                    attr.InnerText = attrinfo.Value;

                    bool isExist = false;
                    // An attribute with the same name is updated in place; otherwise the new one
                    // is appended.
                    foreach (XmlAttribute item in attachnode.Attributes)
                    {
                        if (item.Name == attr.Name)
                        {
                            item.InnerText = attr.Value;
                            isExist = true;
                            break;
                        }
                    }

                    if (!isExist)
                    {
                        attachnode.Attributes.Append(attr);
                    }
                }
            }
        }

        /// <summary>
        /// 識別情報からノードを削除する
        /// </summary>
        public void DeleteSikibetuDataXMLImpl(TSJTeikyouData item)
        {
            // Removes the first Sikibetu entry in SikibetuData.xml whose Mokuteki, GimusyaSimei,
            // BukkenSyubetu, Syozai, Tiban and HdoBangou all compare equal; LglIdentify and
            // request numbers are not used.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            string workFile = Path.Combine(item.WorkPath, "SikibetuData.xml");
            // Load errors and a missing file both leave an empty document, which matches no entry,
            // so the method returns without writing.
            try
            {
                if (File.Exists(workFile))
                {
                    doc.Load(workFile);
                }
                else
                {
                    doc.CreateElement("SikibetuData");

                }
            }
            catch
            {
            }
            if (doc == null) return;

            XmlNode nodeSikibetuList = doc.SelectSingleNode("SikibetuData");
            if (nodeSikibetuList == null)
            {
                nodeSikibetuList = doc.AppendChild(doc.CreateElement("SikibetuData"));
            }

            // Entries are checked in file order and the search stops at the first match.
            XmlNode node = nodeSikibetuList.FirstChild;

            //識別情報を検索する
            for (; node != null; node = node.NextSibling)
            {
                //所在が同一ならば対象
                if (SikibetuUtil.IsCompareStrInGaiji(item.Mokuteki, GetNodeValue(node, "Data/Mokuteki"))
                        && SikibetuUtil.IsCompareStrInGaiji(item.GimusyaSimei, GetNodeValue(node, "Data/Gimusya/Simei"))
                        && SikibetuUtil.IsCompareStrInGaiji(item.BukkenSyubetu, GetNodeValue(node, "Data/Bukken/Syubetu"))
                        && SikibetuUtil.IsCompareStrInGaiji(item.Syozai, GetNodeValue(node, "Data/Bukken/Syozai"))
                        && SikibetuUtil.IsCompareStrInGaiji(item.Tiban, GetNodeValue(node, "Data/Bukken/Tiban"))
                        && SikibetuUtil.IsCompareStrInGaiji(item.HdoBangou, GetNodeValue(node, "Data/Bukken/HdoBangou")))
                {
                    // All six fields must agree, so an item must carry the same emptied fields as
                    // the stored entry to match it.
                    break;
                }
            }

            // Nothing matched, so the file is left as it was.
            if (node == null) return;


            // Only one entry is removed per call, even when more entries would match.
            nodeSikibetuList.RemoveChild (node);
            doc.Save(workFile);

        }




    }
}
