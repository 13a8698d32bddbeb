/*
 * Converts G2 data into the registry-application XML held by an SdsShinseiFolder, with one
 * subclass per document kind. Run takes the folder's application document, calls the
 * PrepareShinseisho hook, loads the G2 data file into a second XmlDocument, calls the subclass's
 * DoConvert and then saves. DoConvert implementations use the protected helpers to copy whole
 * subtrees from the G2 document by XPath and then copy the destination office code and name into
 * the control section. The document fields hold values only while Run executes.
 */
using System;
using System.Xml;
using Legal.G2Bridge.Util;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.Util.LXml;

namespace Legal.G2Bridge.G2ShinseishoDataConvert
{
    internal abstract class G2ShinseishoDataConverterBase : IG2ShinseishoDataConverter
    {
        /// <summary>
        /// Set once by the constructor; the three document fields below are non-null only while Run
        /// is executing.
        /// </summary>
        private SdsShinseiFolder _sfolder;
        private string _tkrDataFilePath;
        private XmlDocument _g2dataDoc;
        private XmlDocument _mojDataDoc;
        private SdsShinseisho _shinseisho;

        protected abstract void DoConvert();

        /// <summary>
        /// A null folder, or a null or empty data path, throws ArgumentNullException before any
        /// field is set.
        /// </summary>
        protected G2ShinseishoDataConverterBase(SdsShinseiFolder shinseiFolder, string tkrDataFilePath)
        {
            if (shinseiFolder == null) {
                throw new ArgumentNullException("SdsShinseiFolderが設定されていません");
            }
            if (string.IsNullOrEmpty(tkrDataFilePath)) {
                throw new ArgumentNullException("G2データが設定されていません");
            }

            this._sfolder = shinseiFolder;
            this._tkrDataFilePath = tkrDataFilePath;
        }

        protected XmlDocument G2DataDoc {
            get {
                return _g2dataDoc;
            }
        }

        protected XmlDocument MojDataDoc {
            get {
                return _mojDataDoc;
            }
        }

        protected SdsShinseisho Shinseisho {
            get {
                return _shinseisho;
            }
        }

        /// <summary>
        /// Returns a deep copy of the first G2 node that matches, created in MojDataDoc's context;
        /// a node taken straight from the G2 document could not be inserted into a different
        /// XmlDocument. Returns null when nothing matches.
        /// </summary>
        protected XmlNode ImportSelectedG2Node(string g2docXPath)
        {
            var srcNode = this.G2DataDoc.SelectSingleNode(g2docXPath);

            if (srcNode != null)
            {
                return this.MojDataDoc.ImportNode(srcNode, true);
            }
            return null;
        }

        /// <summary>
        /// Puts the imported G2 node at the old node's position under the same parent. Returns
        /// false, leaving MojDataDoc unchanged, when either XPath matches nothing, and each caller
        /// decides whether that is an error.
        /// </summary>
        protected bool ReplaceWithG2Node(string mojXPath, string g2XPath)
        {
            var g2Node = ImportSelectedG2Node(g2XPath);
            if (g2Node != null)
            {
                var oldNode = this.MojDataDoc.SelectSingleNode(mojXPath);
                if (oldNode != null)
                {
                    oldNode.ParentNode.ReplaceChild(g2Node, oldNode);
                    return true;
                }
            }
            return false;
        }

        protected string GetG2DataDocXPathValue(string xpath)
        {
            return this.G2DataDoc.GetXPathStringValue(xpath);
        }

        /// <summary>
        /// The XPath must match an existing node: otherwise node is null and setting InnerText
        /// throws NullReferenceException. Only the first match is changed.
        /// </summary>
        protected void SetMojDataDocXPathValue(string xpath, string value)
        {
            var node = MojDataDoc.SelectSingleNode(xpath);
            node.InnerText = value;
        }

        /// <summary>
        /// The G2 file keeps each section one level deeper, under 申請データ. For example, "申請書情報" maps
        /// /申請データ/登記申請書/申請書情報 onto /登記申請書/申請書情報. A missing section on either side aborts the
        /// conversion.
        /// </summary>
        protected void ReplaceShinseishoJoho(string tagName)
        {
            string mojXPath = "/登記申請書/" + tagName;
            string g2XPath = "/申請データ/登記申請書/" + tagName;
            if (!ReplaceWithG2Node(mojXPath, g2XPath)) {
                throw new Exception("申請書情報の設定に失敗しました");
            }
        }

        /// <summary>
        /// Reads from MojDataDoc, so it must run after the section holding the office data has been
        /// replaced. An empty value leaves the existing 制御情報 entry untouched, so code and name are
        /// updated independently.
        /// </summary>
        protected void SetTeishutsusakiFromContents(string codeXPath, string nameXPath)
        {
            string cont = this.MojDataDoc.GetXPathStringValue(codeXPath);
            if (!string.IsNullOrEmpty(cont)) {
                this.SetMojDataDocXPathValue("/登記申請書/制御情報/提出先コード", cont);
            }
            cont = this.MojDataDoc.GetXPathStringValue(nameXPath);
            if (!string.IsNullOrEmpty(cont)) {
                this.SetMojDataDocXPathValue("/登記申請書/制御情報/提出先名称", cont);
            }
        }

        /// <summary>
        /// Acts only when the G2 flag is exactly "有". 委任状有無 becomes "on" only if the
        /// power-of-attorney node existed in both documents and was replaced.
        /// </summary>
        protected void SetIninjoData()
        {
            if ("有" == GetG2DataDocXPathValue("/申請データ/制御情報/委任状有無"))
            {
                if (ReplaceWithG2Node("/登記申請書/委任状", "/申請データ/登記申請書/委任状")) {
                    this.SetMojDataDocXPathValue("/登記申請書/制御情報/委任状有無", "on");
                }
            }
        }

        /// <summary>
        /// Called after MojDataDoc is set but before the G2 file is loaded, so G2DataDoc is still
        /// null here.
        /// </summary>
        protected virtual void PrepareShinseisho()
        {
        }

        public SdsShinseiFolder TargetShinseiFolder {
            get {
                return _sfolder;
            }
        }

        public string TkrDataFilePath {
            get {
                return _tkrDataFilePath;
            }
        }

        /// <summary>
        /// If any step throws, Save is skipped and the exception propagates, but the finally block
        /// still drops the document references.
        /// </summary>
        public void Run()
        {
            try {
                this._shinseisho = this.TargetShinseiFolder.Shinseisho;
                this._mojDataDoc = this._shinseisho.Document;
                this.PrepareShinseisho();

                XmlDocument tkrdoc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the G2 file are not
                // fetched during Load.
                tkrdoc.XmlResolver = null;
                tkrdoc.Load(this.TkrDataFilePath);
                this._g2dataDoc = tkrdoc;
                this.DoConvert();

                this.Shinseisho.Save();

            } finally {
                this._mojDataDoc = null;
                this._shinseisho = null;
                this._g2dataDoc = null;
            }
        }

    }


    internal abstract class KyoutakuShinseishoConverterBase : G2ShinseishoDataConverterBase
    {
        protected KyoutakuShinseishoConverterBase(SdsShinseiFolder shinseiFolder, string tkrDataFilePath)
            : base(shinseiFolder, tkrDataFilePath)
        {
        }
    }


    internal class KyoutakuShinseishoConverter : KyoutakuShinseishoConverterBase
    {
        public KyoutakuShinseishoConverter(SdsShinseiFolder shinseiFolder, string tkrDataFilePath)
            : base(shinseiFolder, tkrDataFilePath)
        {
        }
        protected override void DoConvert()
        {
            // Unlike the other converters, both XPaths here are rooted at /申請書.
            if (!ReplaceWithG2Node("/申請書/申請内容", "/申請書/申請内容")) {
                throw new Exception("申請書情報の設定に失敗しました");
            }
        }
    }


    internal abstract class FudosanShinseishoConverterBase : G2ShinseishoDataConverterBase
    {
        protected FudosanShinseishoConverterBase(SdsShinseiFolder shinseiFolder, string tkrDataFilePath)
            : base(shinseiFolder, tkrDataFilePath)
        {
        }
    }

    internal class FudosanZenbuJikoConverter : FudosanShinseishoConverterBase
    {
        public FudosanZenbuJikoConverter(SdsShinseiFolder shinseiFolder, string tkrDataFilePath)
            : base(shinseiFolder, tkrDataFilePath)
        {
        }
        protected override void DoConvert()
        {
            this.ReplaceShinseishoJoho("申請書情報");
            SetTeishutsusakiFromContents("/登記申請書/申請書情報/宛先登記所/登記所コード", "/登記申請書/申請書情報/宛先登記所/宛先登記所名");
            //図面と地図の提出先設定調整
            string kyotenCode = this.MojDataDoc.GetXPathStringValue("/登記申請書/申請書情報/宛先登記所/登記所コード");
            // Holds the code written to 提出先情報識別. The code only moves up in the order 03 > 02 > 01,
            // so once a 図面 item, or a 地図 item under another office, sets "03", later items cannot
            // lower it. Example: items [地図 at the destination office, other, 図面] give "02", "02",
            // "03".
            string teishutsusakiMode = "01";
            foreach (XmlNode node in this.MojDataDoc.SelectNodes("/登記申請書/申請書情報/申請物件")) {
                var tcode = node.GetXPathStringValue("管轄登記所/管轄登記所コード");
                var type = node.GetXPathStringValue("請求種類");
                //提出先情報識別
                /*
                  01:本人限定以外の郵便、持参
                  02:本人限定の提出方法（持参）に必須
                  03:本人限定の提出方法（郵便）に必須
                 */
                if ("図面".Equals(type)) {
                    teishutsusakiMode = "03";
                } else if ("地図".Equals(type)) {
                    if (!kyotenCode.Equals(tcode)) {
                        teishutsusakiMode = "03";
                    } else if (!teishutsusakiMode.Equals("03")) {
                        teishutsusakiMode = "02";
                    }
                } else {
                    if (teishutsusakiMode != "02" && teishutsusakiMode != "03") {
                        teishutsusakiMode = "01";
                    }
                }
            }
            this.SetMojDataDocXPathValue("/登記申請書/制御情報/提出先情報識別", teishutsusakiMode);
        }
    }

    internal class FudosanShinseishoConverter : FudosanShinseishoConverterBase
    {
        public FudosanShinseishoConverter(SdsShinseiFolder shinseiFolder, string tkrDataFilePath)
            : base(shinseiFolder, tkrDataFilePath)
        {
        }
        protected override void DoConvert()
        {
            this.ReplaceShinseishoJoho("申請書情報");
            this.SetIninjoData();
            SetTeishutsusakiFromContents("/登記申請書/申請書情報/申請手続き情報/宛先登記所/登記所コード", "/登記申請書/申請書情報/申請手続き情報/宛先登記所/宛先登記所名");
        }
    }

    internal class FudosanMoshideshoConverter : FudosanShinseishoConverterBase
    {
        public FudosanMoshideshoConverter(SdsShinseiFolder shinseiFolder, string tkrDataFilePath)
            : base(shinseiFolder, tkrDataFilePath)
        {
        }
        protected override void DoConvert()
        {
            this.ReplaceShinseishoJoho("申出書情報");
            this.SetIninjoData();
            SetTeishutsusakiFromContents("/登記申請書/申出書情報/申出手続き情報/宛先登記所/登記所コード", "/登記申請書/申出書情報/申出手続き情報/宛先登記所/宛先登記所名");
        }
    }

    internal class FudosanToiawaseshoConverter : FudosanShinseishoConverterBase
    {
        public FudosanToiawaseshoConverter(SdsShinseiFolder shinseiFolder, string tkrDataFilePath)
            : base(shinseiFolder, tkrDataFilePath)
        {
        }
        protected override void DoConvert()
        {
            this.ReplaceShinseishoJoho("問合書情報");
            this.SetIninjoData();
            SetTeishutsusakiFromContents("/登記申請書/問合書情報/問合手続き情報/宛先登記所/登記所コード", "/登記申請書/問合書情報/問合手続き情報/宛先登記所/宛先登記所名");
        }
    }

    internal class FudosanTorisageshoConverter : FudosanShinseishoConverterBase
    {
        public FudosanTorisageshoConverter(SdsShinseiFolder shinseiFolder, string tkrDataFilePath)
            : base(shinseiFolder, tkrDataFilePath)
        {
        }
        protected override void DoConvert()
        {
            // Both sections must be present. Here the destination office sits directly under
            // /登記申請書, so it is replaced separately and read from there.
            this.ReplaceShinseishoJoho("取下項目");
            this.ReplaceShinseishoJoho("宛先登記所");
            this.SetIninjoData();
            SetTeishutsusakiFromContents("/登記申請書/宛先登記所/登記所コード", "/登記申請書/宛先登記所/宛先登記所名");
        }

    }

    internal class FudosanToshikiDLConverter : FudosanShinseishoConverterBase
    {
        public FudosanToshikiDLConverter(SdsShinseiFolder shinseiFolder, string tkrDataFilePath)
            : base(shinseiFolder, tkrDataFilePath)
        {
        }

        protected override void DoConvert()
        {
            // Copies only the application section; no power-of-attorney or destination fields are
            // set for this kind.
            this.ReplaceShinseishoJoho("申請書情報");
        }
    }

}
