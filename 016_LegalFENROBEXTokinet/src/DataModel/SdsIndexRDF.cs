/*
 * Wraps the index.rdf XML document held by the SdsXDSigDocument base and reads and edits its fixed
 * sections by XPath relative to the root element: PackageResource with its 管理情報, 申請書属性情報, 手数料情報
 * and 署名情報 children, plus DocumentResource elements placed beside PackageResource. Typed views of
 * the sections are built on first access and cached. KanriJohoNode and CommissionInfo read and
 * write the live nodes, while ShinseisyoAttrInfoNode copies its values once. AddAttachment writes
 * two linked records per file, and GetAttachmentResourceCollection joins them back by file name on
 * every read. OnAddSign appends a signature template under 署名情報, has it signed with references for
 * every DocumentResource about value, and swaps the result in with a numbered Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.ServiceModel.Channels;
using Legal.Security.Crypto;
using Legal.Util.LXml;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 添付書類管理ファイル=index.rdf
    /// </summary>
    public class SdsIndexRDF : SdsXDSigDocument
    {
        /// <summary>
        /// DocumentType:添付書類
        /// </summary>
        public const string DocType_annex = "annex";

        /// <summary>
        /// DocumentType:別添
        /// </summary>
        public const string DocType_offdoc = "offdoc";

        /// <summary>
        /// DocumentType:外字
        /// </summary>
        public const string DocType_exfont = "exfont";

        #region "--index.rdf--"
        /// <summary>
        /// 添付書類管理ファイル(固定)=index.rdf 
        /// </summary>
        public const string INDEX_RDF_FILENAME = "index.rdf";
        #endregion

        #region プロパティ

        #region "--手数料コード--"
        /// <summary>
        /// 書面申請時の手数料納付番号の略科目コード値(30261)
        /// </summary>
        public const string PCODE_TESURYO_OLD = "30261";

        /// <summary>
        /// 電子申請時の手数料納付番号の略科目コード値(08214)
        /// </summary>
        public const string PCODE_TESURYO_NEW = "08214";

        /// <summary>
        /// 免許税納付番号の略科目コード値(99001)
        /// </summary>
        public const string PCODE_MENKYOZEI = "99001";
        #endregion
        #endregion

        #region index.rdf--dsigテンプレート
        /// <summary>
        /// Skeleton XML Signature element with its canonicalization and signature methods set and
        /// an empty SignatureValue. CreateSignatureTemplateDocument parses it into its own document
        /// before it is imported.
        /// </summary>
        private const string DSIG_TEMPLATE = "\r\n<Signature xmlns=\"http://www.w3.org/2000/09/xmldsig#\">\r\n\t<SignedInfo>\r\n\t\t<CanonicalizationMethod Algorithm=\"http://www.w3.org/TR/2001/REC-xml-c14n-20010315\"/>\r\n\t\t<SignatureMethod Algorithm=\"http://www.w3.org/2000/09/xmldsig#rsa-sha1\"/>\r\n\t</SignedInfo>\r\n\t<SignatureValue></SignatureValue>\r\n</Signature>\r\n";
        #endregion

        #region コアマンブーロジック

        #region "private変数宣言"

        /// <summary>
        /// _管理情報ノード.
        /// </summary>
        private KanriJohoNode _kanriJoho;

        /// <summary>
        /// _申請書属性情報ノード.
        /// </summary>
        private ShinseisyoAttrInfoNode _sain;

        /// <summary>
        /// _手数料情報ノード.
        /// </summary>
        private CommissionInfo _tesuryoJoho;
        #endregion

        #region "--GetKanriJohoResourceElement(管理情報/Resource)--"

        /// <summary>
        ///  GetKanriJohoResourceElement：管理情報/Resource 取得
        ///  <para>メソッド概要</para>
        ///  管理情報/Resource を取得します.
        /// </summary>
        /// <returns>XmlElement型（最大１つ）</returns>
        private XmlElement GetKanriJohoResourceElement()
        {
            // The path is relative to the root element, so the root's own name is never checked. A
            // missing section gives null through the as cast, and KanriJohoNode's constructor
            // turns that into an ArgumentNullException.
            return Document.DocumentElement.SelectSingleNode("PackageResource/管理情報/Resource") as XmlElement;
        }
        #endregion

        #region "--GetShinseisyoAttrResourceElement--(申請書属性情報/Resource)"

        /// <summary>
        ///  GetShinseisyoAttrResourceElement：申請書属性情報/Resource 取得
        ///  <para>メソッド概要</para>
        ///  申請書属性情報/Resource を取得します.
        /// </summary>
        /// <returns>XmlElement型（最大１つ）</returns>
        private XmlElement GetShinseisyoAttrResourceElement()
        {
            return Document.DocumentElement.SelectSingleNode("PackageResource/申請書属性情報/Resource") as XmlElement;
        }
        #endregion

        #region "--GetSignaturesRootElement(署名情報)--"

        /// <summary>
        ///  GetSignaturesRootElement：署名情報 取得
        ///  <para>メソッド概要</para>
        ///  署名情報 を取得します.
        /// </summary>
        /// <returns>XmlElement型（最大１つ）</returns>
        private XmlElement GetSignaturesRootElement()
        {
            // AddAttachment inserts attachment records just before this element, and
            // InsertSignatureTemplate appends signatures into it, so both fail on a document that
            // lacks it.
            return Document.DocumentElement.SelectSingleNode("PackageResource/署名情報") as XmlElement;
        }
        #endregion

        #region "--GetTesuryoResourceElement(手数料情報/Resource)--"

        /// <summary>
        ///  GetTesuryoResourceElement：手数料情報/Resource 取得
        ///  <para>メソッド概要</para>
        ///  手数料情報/Resource を取得します.
        /// </summary>
        /// <returns>XmlElement型（最大１つ）</returns>
        private XmlElement GetTesuryoResourceElement()
        {
            // The result goes straight to CommissionInfo, whose constructor rejects null.
            return Document.DocumentElement.SelectSingleNode("PackageResource/手数料情報/Resource") as XmlElement;
        }
        #endregion

        #region "--GetPackageResourceElement--(PackageResource)"

        /// <summary>
        ///  GetPackageResourceElement：指針のXPath値
        ///  <para>メソッド概要</para>
        ///  PackageResource 取得.
        /// </summary>
        /// <returns>XmlElement型（最大１つ）</returns>
        private XmlElement GetPackageResourceElement()
        {
            // AddAttachment uses this element as the anchor, placing each new DocumentResource as
            // a preceding sibling under the root.
            return Document.DocumentElement.SelectSingleNode("PackageResource") as XmlElement;
        }
        #endregion

        #region "--管理情報--"
        public ISdsKanriJoho KanriJoho
        {
            get
            {
                // Built once and cached. KanriJohoNode keeps the live element, so its setters
                // change Document directly.
                if (_kanriJoho == null)
                {
                    _kanriJoho = new KanriJohoNode(GetKanriJohoResourceElement());
                }

                return _kanriJoho;
            }
        }
        #endregion

        #region "--申請書属性情報--"
        public ISdsShinseisyoAttrInfo ShinseisyoAttrs
        {
            get
            {
                // Cached after the first read, so the values it holds are the ones present at that
                // moment.
                if (_sain == null)
                {
                    _sain = new ShinseisyoAttrInfoNode(GetShinseisyoAttrResourceElement());
                }

                return _sain;
            }
        }
        #endregion

        #region 添付書類情報管理

        #region "--添付書類操作--"
        /// <summary>
        /// DocumentTypeの種別が正しいかどうか調べる
        /// </summary>
        /// <param name="docType">調べるタイプコード</param>
        /// <returns></returns>
        private bool IsValidDocType(string docType)
        {
            // Matching here is exact and case-sensitive, while AttachmentResource.IsDocType
            // ignores case. Only annex, exfont and offdoc pass.
            if (!string.IsNullOrEmpty(docType))
            {
                if (DocType_annex.Equals(docType)
                  || DocType_exfont.Equals(docType)
                  || DocType_offdoc.Equals(docType))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary> 添付書類を追加。
        /// <para>既に同じファイル名が登録されていたら追加しない。</para>
        /// </summary>
        /// <param name="fileName">追加するファイル名</param>
        /// <param name="docType">DocumentTypeの種別</param>
        public void AddAttachment(string fileName, string docType)
        {
            // Null or empty names throw. Surrounding spaces are trimmed before the name is stored
            // or compared.
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");
            fileName = fileName.Trim();

            AttachmentResourceCollection attResources = GetAttachmentResourceCollection();
            // The duplicate check runs before docType is validated, so re-adding a known file
            // returns quietly even with an invalid docType. Matching ignores case, so "A.pdf"
            // counts as a duplicate of "a.pdf".
            if (attResources.Exists(fileName))
                return;

            if (!IsValidDocType(docType))
                throw new ArgumentException("不正なdocumentTypeです");

            // The title drops both any folder part and the extension, so "sub/plan.pdf" gives
            // "plan".
            string tenpuMeisho = Path.GetFileNameWithoutExtension(fileName);

            //index.rdf に DocumentResource要素を追加
            XmlElement elemDocRes = Document.CreateElement("DocumentResource");
            // about holds the escaped form of the name, while 添付書類ファイル名称 below keeps the raw name.
            // FindByFileName escapes names to join the two records, so "my doc.pdf" is found
            // through "my%20doc.pdf".
            elemDocRes.SetAttribute("about", ToDocResourceAboutUrlValue(fileName));
            elemDocRes.AppendNewChildElement("DocumentType", docType);
            elemDocRes.AppendNewChildElement("Title", tenpuMeisho);
            XmlNode packRn = GetPackageResourceElement();
            // Each new element goes just before PackageResource and so after earlier additions,
            // keeping DocumentResource elements in the order they were added.
            packRn.ParentNode.InsertBefore(elemDocRes,
                packRn);

            //<PackageResource>内に追加情報として「添付書類属性情報」を追加する
            XmlElement elemAttachinfo = Document.CreateElement("添付書類属性情報");
            elemAttachinfo.AppendNewChildElement("添付書類名称",
                tenpuMeisho);
            elemAttachinfo.AppendNewChildElement("添付書類ファイル名称",
                fileName);
            XmlNode linkTarget = GetSignaturesRootElement();
            // The parent of 署名情報 is PackageResource, which is the path
            // GetAttachmentResourceCollection reads from. Inserting before 署名情報 keeps attachment
            // records ahead of the signatures, in addition order.
            linkTarget.ParentNode.InsertBefore(elemAttachinfo,
                linkTarget);
        }

        /// <summary>
        /// 添付資料のabout URLを返します。
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static string ToDocResourceAboutUrlValue(string fileName)
        {
            //fileName value shoud be relative path text.
            string s = Uri.EscapeUriString(fileName);
            // Uri.EscapeUriString keeps slashes and escapes characters such as spaces, so "sub/a
            // b.pdf" becomes "sub/a%20b.pdf".
            return s;
        }

        /// <summary>
        /// 添付書類要素群を返します。
        /// </summary>
        /// <returns></returns>
        public ISdsAttachmentResource[] GetAttachmentResources()
        {
            // The collection is rebuilt from the XML on each call, so the returned objects are
            // detached. Changing their properties does not alter Document.
            AttachmentResourceCollection coll = GetAttachmentResourceCollection();
            return coll.ToArray();
        }

        /// <summary>
        /// 指定したファイル名のResource要素が存在するかどうか
        /// </summary>
        /// <param name="fileName">ファイル名．null,空文字でアウト．pathも認める</param>
        /// <returns></returns>
        public bool ExistsAttachmentResource(string fileName)
        {
            // A null or empty name always gives false, because FindByFileName skips the search for
            // it.
            AttachmentResourceCollection rc = GetAttachmentResourceCollection();
            return rc.Exists(fileName);
        }

        /// <summary>
        /// DataModelから添付資料を取得する
        /// </summary>
        /// <returns></returns>
        private AttachmentResourceCollection GetAttachmentResourceCollection()
        {
            // Two passes. First each root-level DocumentResource becomes an entry known only by
            // about, type and title. Then each 添付書類属性情報 is matched back to one of them by file
            // name, which fills FileName and overwrites the title.
            AttachmentResourceCollection coll = new AttachmentResourceCollection();

            //添付資料情報
            XmlNodeList docResNodes = Document.DocumentElement.SelectNodes("DocumentResource");
            if (docResNodes != null && docResNodes.Count > 0)
            {
                foreach (XmlNode n in docResNodes)
                {
                    XmlElement elem = n as XmlElement;
                    if (elem != null)
                    {
                        AttachmentResource res = new AttachmentResource();
                        // FileName is still unset at this point, so the duplicate check inside Add
                        // finds nothing in this pass. Every DocumentResource that is not of type
                        // main is kept, even with repeated about values.
                        res.About = elem.GetAttribute("about");
                        res.DocumentType = elem.GetXPathStringValue("DocumentType");
                        res.TenpuMeisyo = elem.GetXPathStringValue("Title");
                        coll.Add(res);
                    }
                }
            }

            //添付資料属性情報
            docResNodes = Document.DocumentElement.SelectNodes("PackageResource/添付書類属性情報");
            if (docResNodes != null && docResNodes.Count > 0)
            {
                foreach (XmlNode n in docResNodes)
                {
                    XmlElement elem = n as XmlElement;
                    if (elem != null)
                    {
                        string fName = elem.GetXPathStringValue("添付書類ファイル名称");
                        // The match usually succeeds through the escaped form, so raw "a b.pdf"
                        // finds the entry whose about is "a%20b.pdf".
                        AttachmentResource res = coll.FindByFileName(fName);
                        if (res != null)
                        {
                            res.FileName = fName;
                            res.TenpuMeisyo = elem.GetXPathStringValue("添付書類名称");
                        }
                        else
                        {
                            // An attribute record without a matching entry aborts the whole read.
                            // That includes one with an empty file name, or one whose
                            // DocumentResource had type main and was dropped by Add.
                            throw new Exception("DocumentResourceと添付書類属性情報の整合性が取れていないと思われる");
                        }
                    }
                }
            }

            return coll;
        }
        #endregion
        #endregion

        #region 登録免許税と登記所への持参する手数料情報
        /// <summary>
        /// 手数料情報
        /// </summary>
        public ISdsCommissionInfo Commission
        {
            get
            {
                if (_tesuryoJoho == null)
                {
                    // CommissionInfo receives this document as well as the 手数料情報/Resource element.
                    _tesuryoJoho = new CommissionInfo(this, GetTesuryoResourceElement());
                }
                return _tesuryoJoho;
            }
        }

        /// <summary>
        /// 手数料情報をセットする
        /// </summary>
        /// <param name="rule"></param>
        /// <param name="menkyozeiGaku"></param>
        /// <param name="tokiTesuryoGaku"></param>
        public void SetCommision(ISdsPackageRule rule, decimal menkyozeiGaku, decimal tokiTesuryoGaku)
        {
            // The cast holds because Commission returns the CommissionInfo it creates. Going
            // through Commission also throws when 手数料情報/Resource is missing.
            CommissionInfo ci = (CommissionInfo)Commission;
            ci.SetCommision(rule, menkyozeiGaku, tokiTesuryoGaku);
        }
        #endregion

        #region "--署名--"

        /// <summary>
        /// Order matters here. The template is appended under 署名情報 and handed to
        /// CreateDSigElementCreator, and all references are added before Sign. The signed element
        /// comes from another document, so it is imported and then swapped in at the template's
        /// position.
        /// </summary>
        protected override void OnAddSign(IPkiKeyPairToken kpToken)
        {
            if (kpToken == null)
                throw new ArgumentNullException("keyPairToken");

            XmlElement xmlDSig = InsertSignatureTemplate();

            var creator = CreateDSigElementCreator(xmlDSig);
            AddDocResourceAboutDetached(creator);
            creator.AddIndexRdfXPathReference();
            XmlElement newDSig = creator.Sign(kpToken);
            // ImportNode is needed because the signed element belongs to a different XmlDocument,
            // and a node from another document cannot be inserted directly.
            XmlElement newDSigImportedNode = (XmlElement)Document.ImportNode(newDSig, true);
            xmlDSig.ParentNode.ReplaceChild(newDSigImportedNode, xmlDSig);

            // The count is taken after the new signature replaces the template. A count of 1 or
            // less keeps the Id "Signature", and a count of 3 gives "Signature2".
            string id = "Signature";
            int sigCnt = GetSignatureNodeCount();
            if (sigCnt > 1)
            {
                id = string.Format("Signature{0}", sigCnt - 1);
            }
            newDSigImportedNode.SetAttribute("Id", id);
        }

        /// <summary>
        /// about URLで参照している添付書類のDSigリソースを追加
        /// </summary>
        /// <param name="creator"></param>
        private void AddDocResourceAboutDetached(Legal.Security.Crypto.LXDSigElementCreator creator)
        {
            // Unlike the root-level XPath used elsewhere, GetElementsByTagName matches
            // DocumentResource elements anywhere in the document. Each raw about value is passed
            // with FilePath to the creator in document order.
            XmlNodeList reses = Document.GetElementsByTagName("DocumentResource");
            for (int i = 0; i < reses.Count; i++)
            {
                string au = ((XmlElement)reses[i]).GetAttribute("about");
                creator.AddIndexRdfDocResourceAbout(FilePath, au);
            }
        }

        private XmlElement InsertSignatureTemplate()
        {
            XmlDocument tempDoc = CreateSignatureTemplateDocument();
            // Importing copies the template into Document. Appending then makes it the last child
            // of 署名情報, after any signatures already there.
            XmlElement sig = (XmlElement)Document.ImportNode(tempDoc.DocumentElement, true);
            XmlNode n = GetSignaturesRootElement().AppendChild(sig);
            return (XmlElement)n;
        }

        private XmlDocument CreateSignatureTemplateDocument()
        {
            XmlDocument doc = new XmlDocument();
            // A fresh parse on each call gives every signature its own template node.
            doc.LoadXml(DSIG_TEMPLATE);
            return doc;
        }
        #endregion
        #endregion

        #region 内部クラス
        /// <summary>
        /// 管理情報
        /// </summary>
        private class KanriJohoNode : ISdsKanriJoho
        {
            /// <summary>
            /// _root ノード.
            /// </summary>
            private XmlElement _rootNode;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="root">管理情報/Resourceエレメント</param>
            public KanriJohoNode(XmlElement root)
            {
                _rootNode = root;
                // The constructor fails fast, so every property can use _rootNode without a null
                // check.
                if (_rootNode == null) throw new ArgumentNullException("管理情報/Resourceエレメントが無い");
            }

            #region "--TetsuzukiID(手続ID)--"
            public string TetsuzukiID
            {
                get
                {
                    return _rootNode.GetXPathStringValue("手続ID");
                }
            }
            #endregion

            #region "--TetsuzukiMeisho(手続名称)--"
            public string TetsuzukiMeisho
            {
                get
                {
                    return _rootNode.GetXPathStringValue("手続名称");
                }
            }
            #endregion

            #region "--TetsuzukiYoshikiMeisho(手続様式名称)--"
            public string TetsuzukiYoshikiMeisho
            {
                get
                {
                    return _rootNode.GetXPathStringValue("手続様式名称");
                }
            }
            #endregion

            #region "--ShinseiBango(申請番号)--"
            public string ShinseiBango
            {
                get
                {
                    return _rootNode.GetXPathStringValue("申請番号");
                }
                set
                {
                    // Null becomes empty, so clearing the number empties the element. The setter
                    // only overwrites an existing 申請番号 element and never creates one.
                    if (string.IsNullOrEmpty(value))
                        value = string.Empty;
                    _rootNode.SelectSingleNode("申請番号").InnerText = value;
                }
            }
            #endregion

            #region "--ShokaiShinseiBango(初回申請番号)--"
            public string ShokaiShinseiBango
            {
                get
                {
                    return _rootNode.GetXPathStringValue("初回申請番号");
                }
                set
                {
                    // Same rule as ShinseiBango: the value is written into the existing 初回申請番号
                    // element only.
                    if (string.IsNullOrEmpty(value))
                        value = string.Empty;
                    _rootNode.SelectSingleNode("初回申請番号").InnerText = value;
                }
            }
            #endregion

            #region "--TemplateVersion(テンプレートバージョン)--"
            public string TemplateVersion
            {
                get
                {
                    return _rootNode.GetXPathStringValue("テンプレートバージョン");
                }
            }
            #endregion

        }

        /// <summary>
        /// 申請書属性情報
        /// </summary>
        private class ShinseisyoAttrInfoNode : ISdsShinseisyoAttrInfo
        {
            public ShinseisyoAttrInfoNode(XmlElement shinseisyoAttrResource)
            {
                // The four values are read once here. Later changes to the element are not seen,
                // and the settable properties below never write back to the XML.
                YoushikiID = shinseisyoAttrResource.GetXPathStringValue("申請書様式ID");
                YoushikiMeisyo = shinseisyoAttrResource.GetXPathStringValue("申請書様式名称");
                ShinseisyoFileName = shinseisyoAttrResource.GetXPathStringValue("申請書ファイル名称");
                StylesheetFileName = shinseisyoAttrResource.GetXPathStringValue("スタイルシートファイル名称");
            }

            /// <summary>
            /// プロパティ：申請書様式ID
            /// </summary>
            public string YoushikiID { get; set; }

            /// <summary>
            /// プロパティ：申請書様式名称
            /// </summary>
            public string YoushikiMeisyo { get; set; }

            /// <summary>
            /// プロパティ：申請書ファイル名称
            /// </summary>
            public string ShinseisyoFileName { get; set; }

            /// <summary>
            /// プロパティ：スタイルシートファイル名称
            /// </summary>
            public string StylesheetFileName { get; set; }

            /// <summary>
            /// 入力様式のスタイルシート名を返す
            /// </summary>
            /// <returns></returns>
            public string GetInputStyleSheetName()
            {
                /*
                 * 入力用スタイルシートは拡張子の前に"Input"を挿入した名前
                 * に決まった。
                 * */
                string stylename = this.StylesheetFileName;
                // "Input" is inserted before the extension, so "form.xsl" gives "formInput.xsl".
                // Any folder part is dropped, and a name without an extension just gets the
                // suffix.
                string name = Path.GetFileNameWithoutExtension(stylename);
                string extname = Path.GetExtension(stylename);
                name += "Input";
                string newStyle = name + extname;
                return newStyle;
            }
        }

        /// <summary>
        /// 添付資料コレクションクラス
        /// </summary>
        private class AttachmentResourceCollection
        {
            private List<AttachmentResource> _items = new List<AttachmentResource>();

            public int Count
            {
                get { return _items.Count; }
            }

            public void Add(AttachmentResource newResource)
            {
                // Null entries are ignored. Entries whose DocumentType is main in any casing are
                // dropped, and an entry whose FileName already matches a held entry is skipped.
                if (newResource != null)
                {
                    //審査申請レシートのみで作成されたINDEX_RDFの場合は
                    //main　なので追加しない
                    string docType = newResource.DocumentType;
                    if (!string.IsNullOrEmpty(docType)
                        && docType.Equals("main",
                                StringComparison.OrdinalIgnoreCase))
                    {
                        return;
                    }

                    //重複登録禁止
                    if (Exists(newResource.FileName))
                        return;
                    _items.Add(newResource);
                }
            }

            /// <summary>
            /// 同じファイル名で登録されてたらtrue
            /// </summary>
            /// <param name="fileName"></param>
            /// <returns></returns>
            public bool Exists(string fileName)
            {
                AttachmentResource res = FindByFileName(fileName);
                if (res != null)
                    return true;
                return false;
            }

            /// <summary>
            /// 検索
            /// </summary>
            /// <param name="fileName"></param>
            /// <returns></returns>
            public AttachmentResource FindByFileName(string fileName)
            {
                // For each name, three checks run in order: case-insensitive equality with
                // FileName, then with About, then a second loop comparing the escaped name with
                // About. This lets a raw name with spaces still find the DocumentResource written
                // by AddAttachment.
                if (!string.IsNullOrEmpty(fileName))
                {
                    //ファイル名指定の場合
                    foreach (AttachmentResource res in _items)
                    {
                        //ファイル名登録パターン
                        if (fileName.Equals(res.FileName,
                                        StringComparison.OrdinalIgnoreCase))
                        {
                            return res;
                        }

                        //About登録パターン
                        if (fileName.Equals(res.About,
                                        StringComparison.OrdinalIgnoreCase))
                        {
                            return res;
                        }
                    }//foreach

                    // Any exception from escaping is swallowed, so a name that cannot be escaped
                    // simply counts as not found.
                    try
                    {
                        //about用に書き換えた場合
                        string about = ToDocResourceAboutUrlValue(fileName);
                        foreach (AttachmentResource res in _items)
                        {
                            if (about.Equals(res.About,
                                    StringComparison.OrdinalIgnoreCase))
                            {
                                return res;
                            }
                        }//foreach
                    }
                    catch
                    {

                    }

                }
                return null;
            }

            /// <summary>
            /// 配列化
            /// </summary>
            /// <returns></returns>
            public AttachmentResource[] ToArray()
            {
                return _items.ToArray();
            }
        }

        /// <summary>
        /// 添付書類のリソース
        /// </summary>
        private class AttachmentResource : ISdsAttachmentResource
        {
            #region IAttachmentResource メンバ

            public bool IsAnnex
            {
                get { return IsDocType(DocType_annex); }
            }

            public bool IsExFont
            {
                get { return IsDocType(DocType_exfont); }
            }

            public bool IsOffDoc
            {
                get { return IsDocType(DocType_offdoc); }
            }

            private bool IsDocType(string docType)
            {
                // The comparison ignores case, so "ANNEX" counts as annex. An unset DocumentType
                // makes IsAnnex, IsExFont and IsOffDoc all false.
                if (string.IsNullOrEmpty(docType) || string.IsNullOrEmpty(DocumentType))
                    return false;

                return docType.Equals(DocumentType, StringComparison.OrdinalIgnoreCase);
            }

            public string DocumentType { get; set; }

            public string FileName { get; set; }

            public string TenpuMeisyo { get; set; }

            public string About { get; set; }
            #endregion
        }

        /// <summary>
        /// 手数料情報
        /// <para>index.rdf内の「/PackageResource/手数料情報/Resource/納付情報/Resource」</para>
        /// </summary>
        private class CommissionInfo : ISdsCommissionInfo
        {
            /// <summary>
            /// These are the two texts SetCommision can write into 納付種別.
            /// </summary>
            private const string NS_MUZEI = "無税";
            private const string NS_ZENOU = "前納";

            #region privates

            private SdsIndexRDF _indexRdf;
            private XmlElement _rootNode;
            #endregion

            #region コンストラクタ
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="idxRdf"></param>
            /// <param name="root"></param>
            public CommissionInfo(SdsIndexRDF idxRdf, XmlElement root)
            {
                _indexRdf = idxRdf;
                _rootNode = root;
                // The constructor fails fast, so every member can use _rootNode directly.
                if (_rootNode == null) throw new ArgumentNullException("手数料情報/Resourceエレメントが無い");
            }
            #endregion

            #region privateメソッド
            /// <summary>
            /// pcodeに対応したXMLnodeを返す
            /// </summary>
            /// <param name="paymentCode"></param>
            /// <returns></returns>
            private XmlNode GetShinseiAnkenResource(string paymentCode)
            {
                //申請案件情報を探す
                XmlNodeList nds = _rootNode.SelectNodes(
                    "納付情報/Resource/申請案件情報/Resource/申請案件/Resource");
                // Returns the first Resource whose 略科目コード equals paymentCode, ignoring case.
                foreach (XmlNode n in nds)
                {
                    string code = n.GetXPathStringValue("略科目コード");
                    if (paymentCode.Equals(code, StringComparison.OrdinalIgnoreCase))
                    {
                        return n;
                    }
                }

                // Only PCODE_TESURYO_NEW falls back, and only once, because the recursive call
                // uses PCODE_TESURYO_OLD, which has no fallback. Documents carrying just the old
                // code can therefore still read and receive the 登記 fee.
                if (paymentCode.Equals(PCODE_TESURYO_NEW))
                {
                    //電子申請時の手数料のpcodeが無い場合は、旧書面の値を
                    //返すように修正
                    return GetShinseiAnkenResource(PCODE_TESURYO_OLD);
                }

                return null;
            }

            /// <summary>
            /// pcodeの手数料金額を調べる
            /// </summary>
            /// <param name="paymentCode"></param>
            /// <returns></returns>
            private decimal GetPaymentValue(string paymentCode)
            {
                // A missing node or empty 手数料 text gives 0. Text that is not a number makes
                // decimal.Parse throw.
                XmlNode n = GetShinseiAnkenResource(paymentCode);
                if (n != null)
                {
                    string gaku = n.GetXPathStringValue("手数料");
                    if (!string.IsNullOrEmpty(gaku))
                        return decimal.Parse(gaku);
                }
                return new decimal(0);
            }

            /// <summary>
            /// 手数料額を更新する
            /// </summary>
            /// <param name="paymentCode">更新する納付ノードのpcode</param>
            /// <param name="gaku">手数料額</param>
            private bool SetPaymentValue(string paymentCode, decimal gaku)
            {
                // Returns false without writing when no matching code node exists, counting the
                // old-code fallback.
                XmlNode n = GetShinseiAnkenResource(paymentCode);
                if (n != null)
                {
                    n.SelectSingleNode("手数料").InnerText = gaku.ToString();
                    return true;
                }
                return false;
            }
            #endregion

            #region ISdsCommissionInfo
            public string NofuShubetsu
            {
                get
                {
                    return _rootNode.GetXPathStringValue("納付種別");
                }
                set
                {
                    // The setters only overwrite elements that already exist and throw when one is
                    // absent. They never create elements.
                    XmlNode val = _rootNode.SelectSingleNode("納付種別");
                    if (val == null)
                        throw new Exception("納付種別要素がありません");
                    val.InnerText = value;
                }
            }

            public string ShimeiFurigana
            {
                get
                {
                    return _rootNode.GetXPathStringValue("氏名フリガナ");
                }
                set
                {
                    XmlNode val = _rootNode.SelectSingleNode("氏名フリガナ");
                    if (val == null)
                        throw new Exception("氏名フリガナ要素がありません");
                    val.InnerText = value;
                }
            }

            public decimal TesuryoGaku
            {
                get
                {
                    // This is the overall 手数料額 under 納付情報/Resource, separate from the per-code 手数料
                    // values. Empty text reads as 0.
                    string s = _rootNode.GetXPathStringValue("納付情報/Resource/手数料額");
                    if (!string.IsNullOrEmpty(s))
                        return decimal.Parse(s);
                    else
                        return new decimal(0);
                }
                set
                {
                    XmlNode val = _rootNode.SelectSingleNode("納付情報/Resource/手数料額");
                    if (val == null)
                        throw new Exception("手数料額要素がありません");
                    val.InnerText = value.ToString();
                }
            }

            public decimal TokiTesuryo
            {
                // Through the fallback in GetShinseiAnkenResource, this reads the old fee code
                // when the new one is absent.
                get { return GetPaymentValue(SdsIndexRDF.PCODE_TESURYO_NEW); }
            }

            public decimal TorokuMenkyozei
            {
                get { return GetPaymentValue(SdsIndexRDF.PCODE_MENKYOZEI); }
            }
            #endregion

            #region publicメソッド
            /// <see cref="ISdsCommissionInfo.SetCommision"/>
            public void SetCommision(ISdsPackageRule rule, decimal menkyozeiGaku, decimal tokiTesuryoGaku)
            {
                //手数料は 無税･前納値:合計値のセット
                decimal ret = menkyozeiGaku + tokiTesuryoGaku;
                // ret is the sum later written to 手数料額, so 15000 + 1000 gives 16000. The two parts
                // go to their own code nodes afterwards. A missing code node is skipped without
                // error because SetPaymentValue's result is not checked.
                if (rule != null)
                {
                    //注 NULLなら無税扱いするようコントロールされているので
                    //  扱いに注意
                    if (rule.PaymentFlag != null)
                    {
                        // 納付種別 changes only on this path. With a null rule, a null PaymentFlag or
                        // IsMuzeiAriZennou false, it keeps its current text.
                        if (rule.PaymentFlag.IsMuzeiAriZennou)
                        {
                            // Any positive total selects NS_ZENOU. Zero or a negative total
                            // selects NS_MUZEI.
                            if (ret > 0)
                            {
                                NofuShubetsu = NS_ZENOU;
                            }
                            else
                            {
                                NofuShubetsu = NS_MUZEI;
                            }
                        }
                    }
                }

                //総合計
                TesuryoGaku = ret;
                //持参-登録手数料
                SetPaymentValue(PCODE_TESURYO_NEW, tokiTesuryoGaku);
                //登記－免許税
                SetPaymentValue(PCODE_MENKYOZEI, menkyozeiGaku);
            }
            #endregion
        }
        #endregion

    } //class SdsIndexRDF
} //LTokinet
