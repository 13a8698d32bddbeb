/*
 * Loads a saved HTML page with HtmlAgilityPack and reads values from the param tags of the applet
 * that carries a p_data parameter. The NM_ constants name those parameters, and each Get method
 * returns one of them decoded from HTML entities, or an empty string if it is missing.
 * GetToukiboDataBody cuts the register text out of p_data between its DATA markers and applies a
 * fixed character substitution. ExtractToukiboDataBodyErrorMessage instead pulls the text of an
 * ERROR element. Load must run first, because every lookup queries the one shared _hdoc.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using System.Web;

namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 謄本情報サービスから謄本データをダウンロードした際のHTMLを
    /// 解析するクラス。
    /// </summary>
    public class ToukiJouhouHtmlDocument
    {
        /// <summary>
        /// Parameter names as they appear in the page's param name attributes;
        /// GetAppletAttributeValue matches them exactly in its XPath.
        /// </summary>
        public const String NM_p_seq = "p_seq";             //連続番号
        public const String NM_p_user = "p_user";           //ユーザー名
        public const String NM_p_kakin = "p_kakin";         //課金操作区分【課金対象/対象外】
        public const String NM_p_kubun = "p_kubun";         //指定区分【土地/建物】
        public const String NM_p_tibancd = "p_tibancd";     //地番（家屋番号）コード
        public const String NM_p_kind = "p_kind";           //謄本の種類【現在のみ/全部事項】
        public const String NM_p_ymd = "p_ymd";             //照会年月日
        public const String NM_p_shokai = "p_shokai";       //照会ポイント
        public const String NM_p_limit = "p_limit";         //有効期限
        public const String NM_p_tusu = "p_tusu";           //通数
        public const String NM_p_syurui = "p_syurui";       //閲覧書類の種類
        public const String NM_p_ymdhms = "p_ymdhms";       //照会年月日時刻分秒
        public const String NM_p_jiki = "p_jiki";           //時期
        public const String NM_p_data = "p_data";           //謄本データ閲覧
        public const String NM_p_udc = "p_udc";             //UDCビットマップ

        /// <summary>
        /// HTMLファイルを読み込んで解析する
        /// </summary>
        /// <param name="path">解析するファイルへのパス</param>
        public void Load(String path)
        {
            // HtmlAgilityPack detects the encoding from the file itself before parsing it into
            // _hdoc.
            _hdoc.DetectEncodingAndLoad(path);
        }

        /// <summary>
        /// AppletのparamタグのNameで指定された属性からvalue属性の値を取得する
        /// </summary>
        /// <param name="attrName">取得する属性値のNameで指定する項目名</param>
        /// <returns>属性値</returns>
        public String GetAppletAttributeValue(String attrName)
        {
            //p_dataを含むAppletの配下にある、指定されたバリューをもつparamタグ
            String xpath =
                "/html/body/applet[param[@name='p_data']]/param[@name='" + attrName + "']";

            // A lookup matches only under an applet that has a p_data param, even when another
            // name is requested. Only the first matching node is used.
            HtmlNode hnode = _hdoc.DocumentNode.SelectSingleNode(xpath);

            if (hnode == null)
            {
                return String.Empty;
            }

            // A param with no value attribute gives an empty string. Entity references such as
            // &amp; are decoded before the value is returned.
            var val = hnode.GetAttributeValue("value", "");

            var result = HttpUtility.HtmlDecode(val);

            return result;
        }

        /// <summary>
        /// パラメータ「連続番号」を取得
        /// </summary>
        /// <returns>連続番号</returns>
        public String GetSeq()
        {
            return GetAppletAttributeValue(NM_p_seq);
        }

        /// <summary>
        /// パラメータ「指定区分」を取得
        /// </summary>
        /// <returns>指定区分</returns>
        public String GetKubun()
        {
            return GetAppletAttributeValue(NM_p_kubun);
        }

        /// <summary>
        /// パラメータ「地番（家屋番号）コード」を取得
        /// </summary>
        /// <returns>地番（家屋番号）コード</returns>
        public String GetTibancd()
        {
            return GetAppletAttributeValue(NM_p_tibancd);
        }

        /// <summary>
        /// パラメータ「謄本の種類」を取得
        /// </summary>
        /// <returns>謄本の種類</returns>
        public String GetKind()
        {
            return GetAppletAttributeValue(NM_p_kind);
        }

        /// <summary>
        /// パラメータ「照会年月日」を取得
        /// </summary>
        /// <returns>照会年月日</returns>
        public String GetYmd()
        {
            return GetAppletAttributeValue(NM_p_ymd);
        }

        /// <summary>
        /// パラメータ「照会ポイント」を取得
        /// </summary>
        /// <returns>照会ポイント</returns>
        public String GetShokai()
        {
            return GetAppletAttributeValue(NM_p_shokai);
        }

        /// <summary>
        /// パラメータ「有効期限」を取得
        /// </summary>
        /// <returns>有効期限</returns>
        public String GetLimit()
        {
            return GetAppletAttributeValue(NM_p_limit);
        }

        /// <summary>
        /// パラメータ「照会年月日時刻分秒 」を取得
        /// </summary>
        /// <returns>照会年月日時刻分秒 </returns>
        public String GetYmdhms()
        {
            return GetAppletAttributeValue(NM_p_ymdhms);
        }

        /// <summary>
        /// パラメータ「時期」を取得
        /// </summary>
        /// <returns>時期</returns>
        public String GetJiki()
        {
            return GetAppletAttributeValue(NM_p_jiki);
        }

        /// <summary>
        /// パラメータ「謄本データ閲覧」を取得
        /// </summary>
        /// <returns>謄本データ閲覧</returns>
        public String GetData()
        {
            return GetAppletAttributeValue(NM_p_data);
        }

        /// <summary>
        /// パラメータ「UDCビットマップ」を取得
        /// </summary>
        /// <returns>UDCビットマップ</returns>
        public String GetUdc()
        {
            return GetAppletAttributeValue(NM_p_udc);
        }

        /// <summary>
        /// パラメータ「謄本データ閲覧」から謄本本体テキストデータを取得します。
        /// </summary>
        /// <returns>各行の末尾にCr+Lfが付与された複数行のテキスト</returns>
        public String GetToukiboDataBody()
        {
            String data = GetData();
            // The data carries line breaks as the four literal characters backslash r backslash n.
            // They are turned into real CR LF so the markers below can be found.
            String dataw = data.Replace(@"\r\n", "\r\n");

            // The body starts just after "<DATA>" and its line break, and ends before the first
            // "</DATA>" after that. E.g. "<DATA>\r\nA\r\nB\r\n</DATA>" gives "A\r\nB\r\n", with
            // each line keeping its CR LF.
            int iBeg = dataw.IndexOf("<DATA>\r\n");
            if (iBeg < 0)
            {
                throw new Exception("データの先頭である<DATA>\\r\\nが見つかりません。");
            }
            iBeg += "<DATA>\r\n".Length;

            int iEnd = dataw.IndexOf("</DATA>", iBeg);
            // IndexOf returns -1 when the closing tag is missing, and this comparison catches that
            // case too.
            if (iEnd < iBeg)
            {
                throw new Exception("データの最後である</DATA>が見つかりません。");
            }

            String dataBody = dataw.Substring(iBeg, iEnd - iBeg);
            String dataSJis = ToCP932(dataBody); //2010.07.01 一応変換しておく..

            return dataSJis;
        }

        public static String ExtractToukiboDataBodyErrorMessage(String p_data)
        {
            try
            {
                // Singleline lets . span line breaks, and the greedy match runs to the last
                // </ERROR>. No match, an empty group or an exception all give an empty string.
                var m = Regex.Match(p_data, @"<ERROR>(?<err>.*)<\/ERROR>", RegexOptions.Singleline);

                if (m.Success)
                {
                    var g = m.Groups["err"];
                    if (g != null && g.Length > 0)
                    {
                        return g.Value;
                    }
                }
            }
            catch { }
            return String.Empty;
        }

        /// <summary>
        /// CP932(Shift-JIS上位互換)ではないので、強制的にCP932に変換する。
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static String ToCP932(String s)
        {
            // Walks the string one UTF-16 code unit at a time and swaps each code point in a fixed
            // set for its listed substitute. All other characters pass through unchanged, so the
            // length never changes.
            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < s.Length; i++)
            {
                // 次の文字が、変換が必要か判断する
                int ch = s[i];
                switch (ch)
                {
                    case 0x5c: ch = 0xff3c; break; // 次の文字は、\ に変換する
                    case 0xA2: ch = 0xffe0; break; // 次の文字は、￠ に変換する
                    case 0xA3: ch = 0xffe1; break; // 次の文字は、￡ に変換する
                    case 0xac: ch = 0xffe2; break; // 次の文字は、￢ に変換する
                    case 0x301c: ch = 0xff5e; break; // 次の文字は、～ に変換する
                    case 0x2016: ch = 0x2225; break; // 次の文字は、‖ に変換する
                    case 0x2212: ch = 0xff0d; break; // 次の文字は、‐ に変換する
                }

                char newCh = (char)ch;

                // 出力
                builder.Append(newCh);
            }

            return builder.ToString();
        }

        /// <summary>
        /// The single document instance that Load fills and every lookup reads.
        /// </summary>
        HtmlDocument _hdoc = new HtmlDocument();
    }
}
