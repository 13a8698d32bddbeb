using System.Xml.Linq;
using Legal.Util.LXml;

namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 不動産の請求事項
    /// </summary>
    public class TJSFudousanSeikyuuJikou
    {
        /// <summary>
        /// 請求の種類
        /// </summary>
        public TJSFudousanSeikyuuSyurui Syurui { get; set; }

        internal XElement ToXml()
        {
            return new XElement("FudousanJikou", new XElement("Syurui", Syurui));
        }

        internal static TJSFudousanSeikyuuJikou FromXml(XElement element)
        {
            TJSFudousanSeikyuuJikou jikou = new TJSFudousanSeikyuuJikou();
            jikou.Syurui = TJSSeikyuuSession.ParseEnum<TJSFudousanSeikyuuSyurui>(element.GetStringValue("Syurui"));
            return jikou;
        }
    }
}
