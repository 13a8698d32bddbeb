/*
 * View model that renders the receipt status of one case as HTML. It shows the case heading from
 * AnkenRequest.HtmlData followed by a plain-text block built from the case folder's trace file,
 * listing receipt numbers, the receipt time, payment numbers with amounts, and the receipt notice.
 */
using System;
using System.Text;

using HtmlAgilityPack;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.UI.Util.MVVM;
using Legal.Util;

namespace Legal.Tokinet.Anken.Juryo
{
    /// <summary>
    /// 受領情報（受付番号・受領通知）と納付額の参照画面のビューモデル。案件フォルダの追跡情報から読みます。
    /// </summary>
    public class JuryoVM : VMBase
    {
        private AnkenRequest _request;
        private ShinseiAnkenTrace _trace;

        public JuryoVM(AnkenRequest request)
        {
            _request = request;
            SdsAnkenFolder ankenFolder = SdsAnkenFolder.Open(request.AnkenFolder);
            _trace = ShinseiAnkenTrace.CreateFile(ankenFolder.ShinseiAnkenTraceFullPath, ShinseiAnkenTrace.CreationDisposition.OPEN_ALWAYS);
        }

        public string Title
        {
            get { return "受領情報（" + _request.AnkenMei + "）"; }
        }

        /// <summary>
        /// 案件の見出し（AnkenRequest.HtmlData）に、受付番号・受領日時・納付額・受領通知を同じ書式で続けた HTML
        /// </summary>
        public string HtmlData
        {
            get
            {
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(_request.HtmlData);
                HtmlNode body = doc.DocumentNode.SelectSingleNode("//body");
                HtmlNode pre = doc.CreateElement("pre");
                // The new pre copies the style attribute of the body's first pre child, so the
                // appended block is formatted like the heading; the heading HTML must therefore
                // contain a body with a pre element.
                pre.SetAttributeValue("style", body.SelectSingleNode("pre").GetAttributeValue("style", string.Empty));
                // The text is HTML-encoded so that characters such as < in the notice show
                // literally inside the pre.
                pre.InnerHtml = HtmlDocument.HtmlEncode(GetJuryoText());
                body.AppendChild(pre);
                return doc.DocumentNode.OuterHtml;
            }
        }

        private string GetJuryoText()
        {
            ShinseiAnkenJuryoJoho juryo = _trace.JuryoJoho;
            if (juryo == null)
            {
                return "受領情報は未取得です\r\n";
            }
            StringBuilder sb = new StringBuilder();
            foreach (string bango in juryo.GetUketsukeBangosString())
            {
                // Labels are padded with ideographic spaces so that the colons line up in the
                // monospaced pre block.
                sb.Append("受付番号　　　：" + bango + "\r\n");
            }
            sb.Append("受領日時　　　：" + DateTimeUtility.GetWarekiDateTimeString(juryo.ActionDate) + "\r\n");
            ShinseiAnkenNofuJohoResponse nofu = _trace.GetLastNofuJohoResponse();
            if (nofu != null)
            {
                foreach (ShinseiAnkenNofuJoho joho in nofu.GetNofuJohos())
                {
                    sb.Append("納付番号　　　：" + joho.NofuBango + "\r\n");
                    if (joho.NofuGaku != null)
                    {
                        // Example: an amount of 1234567 becomes "1,234,567円" and is then converted
                        // to full-width characters; an entry without an amount prints only its
                        // payment number.
                        sb.Append("納付額　　　　：" + StringUtil.HankakuToZenkaku(joho.NofuGaku.Value.ToString("#,##0") + "円") + "\r\n");
                    }
                }
            }
            sb.Append("\r\n" + juryo.JuryoTsuchi);
            return sb.ToString();
        }
    }
}
