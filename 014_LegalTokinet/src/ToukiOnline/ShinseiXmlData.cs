using System;

using Legal;
using Legal.G2Bridge;
using Legal.Util;

namespace Legal.Tokinet.ToukiOnline
{
    /// <summary>
    /// Plain string holder for the parties, filing date and document number of one application.
    /// </summary>
    public class ShinseiXmlData
    {
        public String Kyoutakusha { get; set; }
        public String Shinseinin { get; set; }
        public String Honnin { get; set; }
        public String Kenrisha { get; set; }
        public String Gimusha { get; set; }
        public String ShinseiBi { get; set; }
        public String ShoruiShinseiNo { get; set; }
    }
}
