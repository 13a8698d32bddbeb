/*
 * Represents one registry-information request: service, state, import path, account, optional
 * real-property details and result key values. It serialises the request to a SeikyuuCtx element.
 * TJSSeikyuuCtxCollection writes a list of these under an element name the caller chooses and
 * reads them back. Cloning uses the same XML round trip.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Legal.Util.LXml;

namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 登記情報の請求1件（セッションの Requests と Results の要素）
    /// <code>
    /// SeikyuuCtx/{ServiceKubun, State, ImportDataPath, WithSyoukaiBangou, UserAccount/{UserID, Password, AccountType},
    ///     FudousanJikou/{Syurui, FudousanKind, ...}, KeyInfoBag/*}
    /// </code>
    /// </summary>
    public class TJSSeikyuuCtx
    {
        public TJSSeikyuuCtx()
        {
            // KeyInfoBag starts empty so that ToXml can always add it; FromXml replaces it with
            // the bag it reads.
            KeyInfoBag = new TJSKeyInfoBag();
        }

        /// <summary>
        /// ServiceKubun and State are written and read by enum name through TJSSeikyuuSession.
        /// </summary>
        public TJSServiceKubun ServiceKubun { get; set; }

        public TJSSeikyuuCtxState State { get; set; }

        /// <summary>
        /// 取り込むファイル（ダウンロード済みのPDF）のパス
        /// </summary>
        public string ImportDataPath { get; set; }

        /// <summary>
        /// 不動産の請求事項（不動産の請求でなければnull）
        /// </summary>
        public TJSFudousanSeikyuuJikou FudousanJikou { get; set; }

        public TJSKeyInfoBag KeyInfoBag { get; set; }

        /// <summary>
        /// 照会番号付きの請求か（電子申請サービスから請求します）
        /// </summary>
        public bool WithSyoukaiBangou { get; set; }

        /// <summary>
        /// 登記情報提供サービスの利用者（無ければnull）
        /// </summary>
        public TJSUserAccount UserAccount { get; set; }

        /// <summary>
        /// ナビゲータが請求事項を入力して自動で進められる請求か（不動産の請求事項を持つ請求）
        /// </summary>
        public bool CanAutoNavigationType()
        {
            return FudousanJikou != null;
        }

        /// <summary>
        /// 複製を作ります（請求事項と鍵情報も複製します）。
        /// </summary>
        public TJSSeikyuuCtx MakeClone()
        {
            // Gives a deep copy that shares no UserAccount, FudousanJikou or KeyInfoBag instance
            // with the original. The copy holds only what ToXml writes, so a new property must be
            // added to both ToXml and FromXml or clones will lose it.
            return FromXml(ToXml());
        }

        internal XElement ToXml()
        {
            XElement element = new XElement("SeikyuuCtx",
                new XElement("ServiceKubun", TJSSeikyuuSession.EnumName(ServiceKubun)),
                new XElement("State", TJSSeikyuuSession.EnumName(State)),
                new XElement("ImportDataPath", ImportDataPath ?? string.Empty),
                new XElement("WithSyoukaiBangou", WithSyoukaiBangou));
            // Optional parts are written only when they are set. FromXml leaves them null when
            // their element is missing, so null survives a round trip.
            if (UserAccount != null)
            {
                element.Add(UserAccount.ToXml());
            }
            if (FudousanJikou != null)
            {
                element.Add(FudousanJikou.ToXml());
            }
            // KeyInfoBag must not be null here; the constructor and FromXml both set it.
            element.Add(KeyInfoBag.ToXml());
            return element;
        }

        internal static TJSSeikyuuCtx FromXml(XElement element)
        {
            TJSSeikyuuCtx ctx = new TJSSeikyuuCtx();
            ctx.ServiceKubun = TJSSeikyuuSession.ParseEnum<TJSServiceKubun>(element.GetStringValue("ServiceKubun"));
            ctx.State = TJSSeikyuuSession.ParseEnum<TJSSeikyuuCtxState>(element.GetStringValue("State"));
            ctx.ImportDataPath = element.GetStringValue("ImportDataPath");
            // Anything other than true, in any case, reads as false, including a missing element.
            ctx.WithSyoukaiBangou = "true".Equals(element.GetStringValue("WithSyoukaiBangou"), System.StringComparison.OrdinalIgnoreCase);
            XElement account = element.Element("UserAccount");
            if (account != null)
            {
                ctx.UserAccount = TJSUserAccount.FromXml(account);
            }
            XElement jikou = element.Element("FudousanJikou");
            if (jikou != null)
            {
                ctx.FudousanJikou = TJSFudousanSeikyuuJikou.FromXml(jikou);
            }
            // The bag's FromXml returns an empty bag for a missing element, so KeyInfoBag is never
            // null after reading.
            ctx.KeyInfoBag = TJSKeyInfoBag.FromXml(element.Element("KeyInfoBag"));
            return ctx;
        }
    }

    /// <summary>
    /// 請求の一覧
    /// </summary>
    public class TJSSeikyuuCtxCollection : List<TJSSeikyuuCtx>
    {
        /// <summary>
        /// The caller passes the element name, so the same list type can be saved under different
        /// names, such as Requests or Results.
        /// </summary>
        internal XElement ToXml(string name)
        {
            XElement element = new XElement(name);
            foreach (TJSSeikyuuCtx ctx in this)
            {
                element.Add(ctx.ToXml());
            }
            return element;
        }

        internal static TJSSeikyuuCtxCollection FromXml(XElement element)
        {
            TJSSeikyuuCtxCollection list = new TJSSeikyuuCtxCollection();
            // Only children named SeikyuuCtx are read, in document order; any other children are
            // ignored.
            foreach (XElement child in element.Elements("SeikyuuCtx"))
            {
                list.Add(TJSSeikyuuCtx.FromXml(child));
            }
            return list;
        }
    }
}
