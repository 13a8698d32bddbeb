/*
 * Holds one real-property request: request type, property kind, closed-register flag, location,
 * number, copy count and the two catalogue choices. It converts this data to and from a
 * FudousanJikou element, writing enums by name through TJSSeikyuuSession. Reading always starts
 * from a new object, so any element that is missing leaves that field at its starting value.
 */
using System.Xml.Linq;
using Legal.Util.LXml;

namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 不動産の請求事項
    /// <code>
    /// FudousanJikou/{Syurui, FudousanKind, Heisa, ChibanOrKaoku, Tuusuu, Kyoutan, Shintaku, SyozaiCtx/{TibanCode, SyozaiText}}
    /// </code>
    /// </summary>
    public class TJSFudousanSeikyuuJikou
    {
        /// <summary>
        /// ToXml reads SyozaiCtx without a null check, so it must stay non-null.
        /// </summary>
        public TJSFudousanSeikyuuJikou()
        {
            SyozaiCtx = new TJSSyozaiCtx();
        }

        /// <summary>
        /// 請求の種類
        /// </summary>
        public TJSFudousanSeikyuuSyurui Syurui { get; set; }

        /// <summary>
        /// 種別（土地・建物）
        /// </summary>
        public TJSFudousanKind FudousanKind { get; set; }

        /// <summary>
        /// 閉鎖登記簿か
        /// </summary>
        public bool Heisa { get; set; }

        /// <summary>
        /// 所在
        /// </summary>
        public TJSSyozaiCtx SyozaiCtx { get; set; }

        /// <summary>
        /// 地番又は家屋番号
        /// </summary>
        public string ChibanOrKaoku { get; set; }

        /// <summary>
        /// 通数
        /// </summary>
        public int Tuusuu { get; set; }

        /// <summary>
        /// Selects the joint-collateral catalogue request: none, all entries, or only those in
        /// effect.
        /// </summary>
        public TJSKyoutanSeikyuu Kyoutan { get; set; }

        /// <summary>
        /// Selects the trust catalogue request, with the same three choices as Kyoutan.
        /// </summary>
        public TJSShintakuSeikyuu Shintaku { get; set; }

        internal XElement ToXml()
        {
            // Null strings are written as empty. XElement writes Heisa as true or false in lower
            // case, and FromXml compares that text ignoring case.
            return new XElement("FudousanJikou",
                new XElement("Syurui", TJSSeikyuuSession.EnumName(Syurui)),
                new XElement("FudousanKind", TJSSeikyuuSession.EnumName(FudousanKind)),
                new XElement("Heisa", Heisa),
                new XElement("ChibanOrKaoku", ChibanOrKaoku ?? string.Empty),
                new XElement("Tuusuu", Tuusuu),
                new XElement("Kyoutan", TJSSeikyuuSession.EnumName(Kyoutan)),
                new XElement("Shintaku", TJSSeikyuuSession.EnumName(Shintaku)),
                new XElement("SyozaiCtx",
                    new XElement("TibanCode", SyozaiCtx.TibanCode ?? string.Empty),
                    new XElement("SyozaiText", SyozaiCtx.SyozaiText ?? string.Empty)));
        }

        internal static TJSFudousanSeikyuuJikou FromXml(XElement element)
        {
            TJSFudousanSeikyuuJikou jikou = new TJSFudousanSeikyuuJikou();
            jikou.Syurui = TJSSeikyuuSession.ParseEnum<TJSFudousanSeikyuuSyurui>(element.GetStringValue("Syurui"));
            jikou.FudousanKind = TJSSeikyuuSession.ParseEnum<TJSFudousanKind>(element.GetStringValue("FudousanKind"));
            // Anything other than true, in any case, reads as false, including a missing element.
            jikou.Heisa = "true".Equals(element.GetStringValue("Heisa"), System.StringComparison.OrdinalIgnoreCase);
            jikou.ChibanOrKaoku = element.GetStringValue("ChibanOrKaoku");
            int tuusuu;
            // The TryParse result is ignored, so a missing or non-numeric value leaves Tuusuu at
            // 0.
            int.TryParse(element.GetStringValue("Tuusuu"), out tuusuu);
            jikou.Tuusuu = tuusuu;
            jikou.Kyoutan = TJSSeikyuuSession.ParseEnum<TJSKyoutanSeikyuu>(element.GetStringValue("Kyoutan"));
            jikou.Shintaku = TJSSeikyuuSession.ParseEnum<TJSShintakuSeikyuu>(element.GetStringValue("Shintaku"));
            // Without a SyozaiCtx element, the context from the constructor stays, with both of
            // its strings null.
            XElement syozai = element.Element("SyozaiCtx");
            if (syozai != null)
            {
                jikou.SyozaiCtx.TibanCode = syozai.GetStringValue("TibanCode");
                jikou.SyozaiCtx.SyozaiText = syozai.GetStringValue("SyozaiText");
            }
            return jikou;
        }
    }

    /// <summary>
    /// 請求する物件の所在
    /// </summary>
    public class TJSSyozaiCtx
    {
        /// <summary>
        /// 地番（家屋番号）コード（分からなければ空）
        /// </summary>
        public string TibanCode { get; set; }

        /// <summary>
        /// 所在（都道府県から。例：東京都千代田区霞が関一丁目）
        /// </summary>
        public string SyozaiText { get; set; }
    }
}
