/*
 * Extends ShinseiAnkenTraceItem with two optional nested objects, DataSetInformations and
 * VerifyResult, and maps each to an XML child element of the same name whose content that object
 * reads and writes itself.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Legal.Util.LXml;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    public class ShinseiAnkenKobunsho : ShinseiAnkenTraceItem
    {
        public KobunshoDataSetInfoCollection DataSetInformations { get; set; }
        public KobunshoVerifyResult VerifyResult { get; set; }

        public override void SetXElementValues(XElement src)
        {
            base.SetXElementValues(src);
            var infoElm = src.Element("DataSetInformations");
            // A missing element leaves the property as it was, null on a new object, instead of
            // creating an empty object.
            if (infoElm != null)
            {
                this.DataSetInformations = new KobunshoDataSetInfoCollection();
                this.DataSetInformations.SetXElementValues(infoElm);
            }
            var resultElm = src.Element("VerifyResult");
            if (resultElm != null)
            {
                this.VerifyResult = new KobunshoVerifyResult();
                this.VerifyResult.SetXElementValues(resultElm);
            }
        }

        public override object[] GetXElementValues()
        {
            var lst = new List<object>(
                base.GetXElementValues());
            // Null properties are left out of the output. When read back, an absent element gives
            // null again, so the round trip keeps nulls as nulls.
            if (DataSetInformations != null)
            {
                lst.Add(new XElement("DataSetInformations", this.DataSetInformations.GetXElementValues()));
            }
            if (VerifyResult != null)
            {
                lst.Add(new XElement("VerifyResult", this.VerifyResult.GetXElementValues()));
            }
            return lst.ToArray();
        }
    }
}
