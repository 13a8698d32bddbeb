/*
 * Reads party names from a filing XML document and joins them into one display string. Read fills
 * the five party properties through GetName, leaving ShinseiBi and ShoruiShinseiNo null.
 * GetKanyosya then joins the non-empty names.
 */
using System;
using System.Linq;
using System.Xml;

using Legal;
using Legal.G2Bridge;
using Legal.Util;

namespace Legal.Tokinet.ToukiOnline
{
    public class ShinseiXmlData
    {
        public String Kyoutakusha { get; set; }
        public String Shinseinin { get; set; }
        public String Honnin { get; set; }
        public String Kenrisha { get; set; }
        public String Gimusha { get; set; }
        public String ShinseiBi { get; set; }
        public String ShoruiShinseiNo { get; set; }

        /// <summary>
        /// 申請書の関与者（供託者・申請人・本人・権利者・義務者の要素の最初のものの、氏名か名称、なければその文字）
        /// </summary>
        public static ShinseiXmlData Read(XmlDocument shinseisho)
        {
            return new ShinseiXmlData
            {
                Kyoutakusha = GetName(shinseisho, "供託者"),
                Shinseinin = GetName(shinseisho, "申請人"),
                Honnin = GetName(shinseisho, "本人"),
                Kenrisha = GetName(shinseisho, "権利者"),
                Gimusha = GetName(shinseisho, "義務者"),
            };
        }

        private static string GetName(XmlDocument doc, string party)
        {
            // The party tag is used as an XPath; // finds the first such element anywhere in the
            // document, and when there is none the result is an empty string.
            XmlNode node = doc.SelectSingleNode("//" + party);
            if (node == null)
            {
                return string.Empty;
            }
            // Prefers the first descendant 氏名, then 名称, and otherwise uses the element's own
            // trimmed text.
            XmlNode name = node.SelectSingleNode(".//氏名") ?? node.SelectSingleNode(".//名称") ?? node;
            return name.InnerText.Trim();
        }

        /// <summary>
        /// 関与者（権利者・義務者・申請人・供託者・本人の順に、あるものを「、」でつなぎます）
        /// </summary>
        public string GetKanyosya()
        {
            // Distinct drops repeats, so Kenrisha "A", Shinseinin "A" and Kyoutakusha "B" give
            // "A、B".
            return string.Join("、", new[] { Kenrisha, Gimusha, Shinseinin, Kyoutakusha, Honnin }.Where(s => !string.IsNullOrEmpty(s)).Distinct().ToArray());
        }
    }
}
