/*
 * Adds a nullable SaishuKoshinNichiji and a required boolean Status to the ShinseiAnkenTraceItem
 * fields and maps both to XML child elements of the same names.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Legal.Util.LXml;
using System;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    public class ShinseiAnkenTetsuzukiComplete : ShinseiAnkenTraceItem
    {
        public DateTime? SaishuKoshinNichiji { get; set; }
        public bool Status { get; set; }
        public override void SetXElementValues(XElement src)
        {
            base.SetXElementValues(src);
            this.SaishuKoshinNichiji = src.GetNullableDateTimeValue("SaishuKoshinNichiji");
            // The explicit bool conversion throws if Status is missing or is not valid XML boolean
            // text, so a record without it cannot be loaded.
            this.Status = (bool)src.Element("Status");
        }

        public override object[] GetXElementValues()
        {
            var lst = new List<object>(base.GetXElementValues());
            lst.Add(new XElement("SaishuKoshinNichiji", this.SaishuKoshinNichiji));
            lst.Add(new XElement("Status", this.Status));
            return lst.ToArray();
        }
    }
}
