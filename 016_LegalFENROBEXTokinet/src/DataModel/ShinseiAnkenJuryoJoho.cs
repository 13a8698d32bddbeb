/*
 * Holds a JuryoTsuchi value, a ShogyoHojinKubun code and a list of ShinseiAnkenUketsukeBango
 * entries, and reads and writes them as XML child elements after the fields handled by
 * ShinseiAnkenTraceItem. Each entry stores Homban, Edaban1 and Edaban2 as raw strings. It turns
 * them into one display string, choosing one of three formats by the kubun code that the owning
 * record passes in. Building that string strips leading zeros, puts a full-width parenthesis
 * around an Edaban2 that starts with anything other than a digit or an uppercase letter, trims
 * trailing padding and converts ASCII digits to full-width.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Legal.Util.LXml;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    public class ShinseiAnkenJuryoJoho : ShinseiAnkenTraceItem
    {
        public const string ShogyoHojinKubun_Shogyo = "1";
        public const string ShogyoHojinKubun_Hojin = "2";
        public const string ShogyoHojinKubun_Sonota = "9";

        public string JuryoTsuchi { get; set; }
        public string ShogyoHojinKubun { get; set; }

        private List<ShinseiAnkenUketsukeBango> _uketsukeBangos = new List<ShinseiAnkenUketsukeBango>();

        /// <summary>
        /// 受付番号一式。
        /// </summary>
        public ShinseiAnkenUketsukeBango[] UketsukeBangos
        {
            // Returns a copy, so callers cannot change the list through it. AddUketsukeBango is
            // the way to add entries.
            get { return this._uketsukeBangos.ToArray(); }
        }

        public void AddUketsukeBango(ShinseiAnkenUketsukeBango uketsukeBango)
        {
            // Null entries are dropped here. SetXElementValues adds its parsed entries directly,
            // without this check.
            if (uketsukeBango != null)
            {
                _uketsukeBangos.Add(uketsukeBango);
            }
        }

        public string[] GetUketsukeBangosString()
        {
            var lst = new List<string>();
            foreach (var uketsuke in this._uketsukeBangos)
            {
                // Every entry is formatted with this record's ShogyoHojinKubun. An entry with an
                // empty Homban contributes an empty string rather than being skipped.
                string item = uketsuke.GetUketsukeBangoString(this.ShogyoHojinKubun);
                lst.Add(item);
            }
            return lst.ToArray();
        }
        public override void SetXElementValues(XElement src)
        {
            // Parsed entries are appended to whatever the list already holds, so loading twice
            // into one object repeats them.
            base.SetXElementValues(src);
            this.JuryoTsuchi = src.GetStringValue("JuryoTsuchi");
            this.ShogyoHojinKubun = src.GetStringValue("ShogyoHojinKubun");
            var uketsukeBangosElm = src.Element("UketsukeBangos");
            if (uketsukeBangosElm != null)
            {
                foreach (var ubElm in uketsukeBangosElm.Elements("UketsukeBango"))
                {
                    var ub = new ShinseiAnkenUketsukeBango();
                    ub.SetXElementValues(ubElm);
                    _uketsukeBangos.Add(ub);
                }
            }
        }

        public override object[] GetXElementValues()
        {
            var lst = new List<object>(
                base.GetXElementValues());
            lst.Add(new XElement("JuryoTsuchi", JuryoTsuchi));
            lst.Add(new XElement("ShogyoHojinKubun", ShogyoHojinKubun));
            // The UketsukeBangos wrapper is written only when there are entries. SetXElementValues
            // treats a missing wrapper as no entries, so both forms round-trip.
            if (_uketsukeBangos.Count > 0)
            {
                var uketsukeBangosElm = new XElement("UketsukeBangos");
                foreach (var ub in this._uketsukeBangos)
                {
                    uketsukeBangosElm.Add(new XElement("UketsukeBango", ub.GetXElementValues()));
                }
                lst.Add(uketsukeBangosElm);
            }
            return lst.ToArray();
        }
    }

    public class ShinseiAnkenUketsukeBango
    {
        public string Edaban1 { get; set; }
        public string Edaban2 { get; set; }
        public string Homban { get; set; }

        public string GetUketsukeBangoString(string kubun)
        {
            return CreateUketsukeBangoString(kubun, Homban, Edaban1, Edaban2);
        }
        private static readonly string HOJIN_FORMAT = "法人‐受付‐第{0}号‐{1}‐{2}";
        private static readonly string SHOGYO_FORMAT = "商業‐受付‐第{0}号‐{1}‐{2}";
        private static readonly string SONOTA_FORMAT = "第{0}号‐{1}‐{2}";

        private static string CreateUketsukeBangoString(string kubun,string homban, string edaban1, string edaban2)
        {
            var ret = string.Empty;

            var format = string.Empty;
            var h = string.Empty;
            var e1 = string.Empty;
            var e2 = string.Empty;

            // These are the padding characters: half-width space, full-width space and the
            // separator character used in the three formats. They serve both to test Edaban2 for
            // blankness and to trim the finished string.
            char[] SPACE = new char[] { ' ', '　','‐' };

            //本番
            if (!string.IsNullOrEmpty(homban))
            {
                // Leading zeros are stripped, so "000123" becomes "123". An all-zero Homban
                // becomes an empty string here.
                h=homban.TrimStart('0');
            }
            else
            {
                // Without a Homban nothing is formatted, whatever the branch numbers hold.
                return string.Empty;
            }

            //枝番２
            if (!string.IsNullOrEmpty(edaban2) && !string.IsNullOrEmpty(edaban2.TrimStart(SPACE)))
            {
                // Edaban2 is used only if something is left after padding is trimmed from its
                // start. The zero strip works on the untrimmed value.
                e2 = edaban2.TrimStart('0');
                // The test is on the first character after the zero strip. For example, "0A"
                // becomes "A" and stays bare.
                if ( e2.Length > 0 && ! char.IsDigit( e2, 0 ) && ! char.IsUpper( e2, 0 ) )
                {
                    // 「負担」などの文字情報であれば、括弧でくくる
                    e2 = string.Format( "（{0}）", e2 );
                }
            }

            //枝番１
            if (!string.IsNullOrEmpty(edaban1) && !"00".Equals(edaban1))
            {
                // Leading zeros are dropped, so "05" gives "5". Any value other than exactly "00"
                // goes through here, so "000" ends up empty.
                e1 = edaban1.TrimStart('0');
            }
            else if ("00".Equals(edaban1) && e2.Length > 0)
            {
                // 枝番２に文字が入る場合は、「００」を表示する。
                e1 = "00";
            }
            else
            {
                // This is a single-space placeholder. With Homban "123" and both branch numbers
                // empty, the format ends in separator, space, separator, and the final TrimEnd
                // removes all three, leaving only the Homban part.
                e1 = " ";
            }


            // Any code other than "1" and "2", including "9", null or empty, falls through to the
            // format without a prefix.
            if ("1".Equals(kubun))
            {
                ret = string.Format(SHOGYO_FORMAT, h, e1, e2);
            }
            else if ("2".Equals(kubun))
            {
                ret = string.Format(HOJIN_FORMAT, h, e1, e2);
            }
            else
            {
                ret = string.Format(SONOTA_FORMAT, h, e1, e2);
            }
            // Padding is trimmed before the digit conversion. Letters and other characters pass
            // through unchanged.
            return ToZenkakuDigit(ret.TrimEnd(SPACE));
        }

        /// <summary>
        /// 半角数字を全角に置換する。
        /// </summary>
        private static string ToZenkakuDigit(string target)
        {
            var ret = target;
            // Only ASCII 0 to 9 are mapped, each to one character, so the length of the string
            // does not change.
            return ret.Replace('0', '０')
                .Replace('1', '１')
                .Replace('2', '２')
                .Replace('3', '３')
                .Replace('4', '４')
                .Replace('5', '５')
                .Replace('6', '６')
                .Replace('7', '７')
                .Replace('8', '８')
                .Replace('9', '９');
        }

        public void SetXElementValues(XElement src)
        {
            this.Edaban1 = src.GetStringValue("Edaban1");
            this.Edaban2 = src.GetStringValue("Edaban2");
            this.Homban = src.GetStringValue("Homban");
        }

        public object[] GetXElementValues()
        {
            return new object[] 
            {
                new XElement("Edaban1", Edaban1),
                new XElement("Edaban2", Edaban2),
                new XElement("Homban", Homban)
            };
        }
    }
}
