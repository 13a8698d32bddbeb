/*
 * Shared helpers for 登記識別情報. They convert between Japanese era dates and yyyyMMdd strings through
 * two parallel era tables, hash a value to an MD5 hex string, compare text while letting gaiji
 * match any character, and read and write three XML forms. Each form is described by an item table
 * of path/value pairs. CreateForm builds elements from those paths, and LoadForm reads them back
 * into an array in the same order, which each Load method copies into fields by index. The order
 * of an item table and the indexes in its Load method must therefore change together.
 */
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

using Legal.G2Bridge.Tokinet.DataModel;
using Legal.Sikibetu.Kenrisya.Model;
using Legal.Sikibetu.Teikyou.Model;

namespace Legal.Sikibetu.Util.Private
{
    /// <summary>
    /// 登記識別情報の共通処理（和暦、ハッシュ、外字を許す比較、提供様式・届出・権利者特定情報の読み書き）
    /// </summary>
    public static class SikibetuUtil
    {
        #region 和暦

        /// <summary>
        /// 元号とその元年の西暦・開始日
        /// </summary>
        private static readonly string[] _gengou = new string[] { "明治", "大正", "昭和", "平成", "令和" };
        /// <summary>
        /// Parallel to _gengou by index and in ascending order; DateStrToWareki scans it from the
        /// end and depends on that order.
        /// </summary>
        private static readonly DateTime[] _gengouStart = new DateTime[]
        {
            new DateTime(1868, 1, 25), new DateTime(1912, 7, 30), new DateTime(1926, 12, 25),
            new DateTime(1989, 1, 8), new DateTime(2019, 5, 1),
        };

        /// <summary>
        /// The alternation lists the same five names as _gengou, so a match always finds an index
        /// there, and both must change together. Spaces are allowed between all parts.
        /// </summary>
        private static readonly Regex _warekiPattern = new Regex(@"^\s*(明治|大正|昭和|平成|令和)\s*(元|\d+)\s*年\s*(\d+)\s*月\s*(\d+)\s*日\s*$");

        /// <summary>
        /// 和暦（例 "平成5年3月1日"、"令和元年5月1日"、全角数字可）を "yyyyMMdd" にします。変換できなければ空文字。
        /// </summary>
        public static string WarekiToDateStr(string wareki)
        {
            if (string.IsNullOrEmpty(wareki))
            {
                return string.Empty;
            }
            // Full-width digits become ASCII first so the captured groups parse with int.Parse;
            // the era name is left unchanged.
            Match m = _warekiPattern.Match(ToHankakuDigits(wareki));
            if (!m.Success)
            {
                return string.Empty;
            }
            int idx = Array.IndexOf(_gengou, m.Groups[1].Value);
            int nen = (m.Groups[2].Value == "元") ? 1 : int.Parse(m.Groups[2].Value);
            int month = int.Parse(m.Groups[3].Value);
            int day = int.Parse(m.Groups[4].Value);
            // Example: 平成5年3月1日 gives idx 3 and year 1989 + 5 - 1 = 1993, so the result is
            // 19930301; 元 counts as year 1.
            int year = _gengouStart[idx].Year + nen - 1;
            // The checks run in order, so DaysInMonth is reached only with a month from 1 to 12;
            // 平成5年2月30日 fails on the day and returns empty, and 0年 fails on nen.
            if (nen < 1 || month < 1 || 12 < month || day < 1 || DateTime.DaysInMonth(year, month) < day)
            {
                return string.Empty;
            }
            // Invariant culture keeps the Gregorian calendar and ASCII digits, whatever the user's
            // culture.
            return new DateTime(year, month, day).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// "yyyyMMdd"（以降の時刻は無視）を和暦（例 "令和2年3月1日"、元年は "元年"）にします。変換できなければ空文字。
        /// </summary>
        public static string DateStrToWareki(string datestr)
        {
            DateTime dt;
            // Only the first 8 characters are parsed, so a 14-digit date-time also works; shorter
            // or invalid input returns empty.
            if (string.IsNullOrEmpty(datestr) || datestr.Length < 8
                || !DateTime.TryParseExact(datestr.Substring(0, 8), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return string.Empty;
            }
            // Newest era first: the first era whose start is on or before the date wins. Example:
            // 20200301 gives 令和, year 2020 - 2019 + 1 = 2, so 令和2年3月1日. Month and day are not
            // zero-padded.
            for (int i = _gengouStart.Length - 1; 0 <= i; i--)
            {
                if (_gengouStart[i] <= dt)
                {
                    int nen = dt.Year - _gengouStart[i].Year + 1;
                    return _gengou[i] + (nen == 1 ? "元" : nen.ToString()) + "年" + dt.Month + "月" + dt.Day + "日";
                }
            }
            // Reached only for dates before the first era's start.
            return string.Empty;
        }

        /// <summary>
        /// 日時を暦や地域に左右されない書式で文字列にします（例 "yyyyMMddHHmmss"）。
        /// </summary>
        public static string GetGlobalDateTime(DateTime dt, string format)
        {
            return dt.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 日時を14桁の文字列（yyyyMMddHHmmss）にします。
        /// </summary>
        public static string GetDateTimeStrDateAndTime(DateTime dt)
        {
            return GetGlobalDateTime(dt, "yyyyMMddHHmmss");
        }

        /// <summary>
        /// 14桁の日時（yyyyMMddHHmmss）を "yyyy/MM/dd HH:mm:ss" にします。変換できなければそのまま返します。
        /// </summary>
        public static string DateStrToNormalDateFormat(string datestr)
        {
            DateTime dt;
            if (!DateTime.TryParseExact(datestr, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return datestr;
            }
            return GetGlobalDateTime(dt, "yyyy/MM/dd HH:mm:ss");
        }

        private static string ToHankakuDigits(string str)
        {
            StringBuilder sb = new StringBuilder(str.Length);
            foreach (char c in str)
            {
                // Only ０ to ９ are shifted, by a fixed offset, so ５ becomes 5; every other
                // character passes through.
                sb.Append(('０' <= c && c <= '９') ? (char)(c - '０' + '0') : c);
            }
            return sb.ToString();
        }
        #endregion

        #region 比較・ハッシュ

        /// <summary>
        /// 登記識別情報のハッシュ値（MD5、小文字16進）
        /// </summary>
        public static string CompHashValue(string value)
        {
            // A null value hashes like the empty string, and each of the 16 hash bytes becomes two
            // lowercase hex digits, so the result has 32 characters.
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(value ?? string.Empty));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 外字を許す文字列比較。null は空文字と同じ。同じ位置の文字が等しいか、どちらかが外字
        /// （私用領域の文字、または外字を表す "■"）ならば一致とします。
        /// </summary>
        public static bool IsCompareStrInGaiji(string a, string b)
        {
            a = a ?? string.Empty;
            b = b ?? string.Empty;
            // Lengths must match exactly, so a gaiji stands for exactly one char.
            if (a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                // A position fails only when the chars differ and neither is gaiji: 山■ against 山田
                // matches, and 山川 against 山田 does not.
                if (a[i] != b[i] && !IsGaiji(a[i]) && !IsGaiji(b[i]))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool IsGaiji(char c)
        {
            // ■, or any char in the Private Use Area U+E000 to U+F8FF.
            return c == '■' || ('\uE000' <= c && c <= '\uF8FF');
        }

        /// <summary>
        /// 二つの識別情報が同じ依頼の同じ物件かどうか（目的・義務者・物件の種別と、b の区分に従い所在と地番、または不動産番号）。
        /// b は保存済の記録や読込んだ様式で、その区分でない項目は空にされています。
        /// </summary>
        public static bool IsCompareSikibetu(TSJTeikyouData a, TSJTeikyouData b)
        {
            if (a == null || b == null)
            {
                return false;
            }
            // 目的, 義務者の氏名 and 物件の種別 must match in every case; 義務者の住所 is not compared.
            if (!IsCompareStrInGaiji(a.Mokuteki, b.Mokuteki)
                || !IsCompareStrInGaiji(a.GimusyaSimei, b.GimusyaSimei)
                || !IsCompareStrInGaiji(a.BukkenSyubetu, b.BukkenSyubetu))
            {
                return false;
            }
            // Only b's kind chooses the rule, so swapping the arguments can change the result.
            // With 不動産番号, b must have a number and it must match. Otherwise 所在 and 地番 are
            // compared, and two empty values count as equal.
            if (b.BukkenKind == "不動産番号")
            {
                return !string.IsNullOrEmpty(b.HdoBangou) && IsCompareStrInGaiji(a.HdoBangou, b.HdoBangou);
            }
            return IsCompareStrInGaiji(a.Syozai, b.Syozai) && IsCompareStrInGaiji(a.Tiban, b.Tiban);
        }
        #endregion

        #region 提供様式(offerform)

        private const string OfferRoot = "識別情報提供情報";
        /// <summary>
        /// Used only to detect whether a loaded form has a signature.
        /// </summary>
        private const string SignatureNS = "http://www.w3.org/2000/09/xmldsig#";

        /// <summary>
        /// 提供様式の項目（XMLのパスと値の組）
        /// </summary>
        private static string[][] OfferItems(TSJTeikyouData d)
        {
            // This order is part of the file layout. LoadOfferform reads values[0] to values[18]
            // by it, and CreateForm writes elements in it. Items with a shared prefix, such as the
            // eight under 受付/, go under one parent element.
            return new string[][]
            {
                new string[] { "目的", d.Mokuteki },
                new string[] { "義務者/住所", d.GimusyaJuusyo },
                new string[] { "義務者/氏名", d.GimusyaSimei },
                new string[] { "義務者/生年月日", d.GimusyaBirthDate },
                new string[] { "権利者", d.KenrisyaSummaryStr },
                new string[] { "物件/種別", d.BukkenSyubetu },
                new string[] { "物件/区分", d.BukkenKind },
                new string[] { "物件/所在", d.Syozai },
                new string[] { "物件/地番", d.Tiban },
                new string[] { "物件/不動産番号", d.HdoBangou },
                new string[] { "受付/区", d.UketukeKubun },
                new string[] { "受付/種別", d.UketukeSyubetu },
                new string[] { "受付/本番", d.UketukeHonban },
                new string[] { "受付/枝番", d.UketukeEdaban },
                new string[] { "受付/同順位符号", d.UketukeDoujuniHugou },
                new string[] { "受付/順位番号", d.UketukeJuniBangou },
                new string[] { "受付/受付年月日", d.UketukeDate },
                new string[] { "作成年月日", d.SakuseiDate },
                new string[] { "暗号化登記識別情報", d.CryptSikibetu },
            };
        }

        /// <summary>
        /// 提供様式を書き出します（UTF-8、署名は別に付けます）。作成年月日が空ならば今日を入れます。
        /// </summary>
        public static void CreateOfferform(TSJTeikyouData data, string path)
        {
            // The date is written back into data before the items are built, so the caller's
            // object and the file agree; it is the local date as yyyyMMdd.
            if (string.IsNullOrEmpty(data.SakuseiDate))
            {
                data.SakuseiDate = GetGlobalDateTime(DateTime.Now, "yyyyMMdd");
            }
            CreateForm(OfferRoot, OfferItems(data), path);
        }

        /// <summary>
        /// 提供様式を読み込みます。作業パスはそのフォルダ（ExtSyorui）の親、ExtFile はファイル名です。読めなければ null。
        /// </summary>
        public static TSJTeikyouData LoadOfferform(string path)
        {
            // The empty object only supplies the item paths; its values are not used.
            TSJTeikyouData data = new TSJTeikyouData();
            bool signed;
            string[] values = LoadForm(path, OfferRoot, OfferItems(data), out signed);
            if (values == null)
            {
                return null;
            }
            data.Mokuteki = values[0];
            data.GimusyaJuusyo = values[1];
            data.GimusyaSimei = values[2];
            data.GimusyaBirthDate = values[3];
            data.KenrisyaSummaryStr = values[4];
            data.BukkenSyubetu = values[5];
            data.BukkenKind = values[6];
            data.Syozai = values[7];
            data.Tiban = values[8];
            data.HdoBangou = values[9];
            data.UketukeKubun = values[10];
            data.UketukeSyubetu = values[11];
            data.UketukeHonban = values[12];
            data.UketukeEdaban = values[13];
            data.UketukeDoujuniHugou = values[14];
            data.UketukeJuniBangou = values[15];
            data.UketukeDate = values[16];
            data.SakuseiDate = values[17];
            data.CryptSikibetu = values[18];

            // Example: for W\E\f.xml, ExtWorkPath is W\E, WorkPath is W and ExtFile is f.xml.
            string dir = Path.GetDirectoryName(path);
            data.ExtWorkPath = dir;
            data.WorkPath = Path.GetDirectoryName(dir);
            data.ExtFile = Path.GetFileName(path);
            data.IsCreated = true;
            // True only when a Signature element is present; the signature itself is not checked
            // here.
            data.IsSigned = signed;
            return data;
        }
        #endregion

        #region 識別情報通知取得用届出(claimform)・権利者特定情報(rightspecific)

        private const string ClaimRoot = "識別情報要求情報";
        private const string RightRoot = "権利者特定情報";

        /// <summary>
        /// Five items, read back by LoadClaimform as values[0] to values[4] in this order.
        /// </summary>
        private static string[][] ClaimItems(TSJTodokedeData d)
        {
            return new string[][]
            {
                new string[] { "権利者/住所", d.KeinrisyaJuusyo },
                new string[] { "権利者/氏名", d.KenrisyaSimei },
                new string[] { "権利者/生年月日", d.KenrisyaBirthDate },
                new string[] { "公開鍵", d.PublicKey },
                new string[] { "作成日時", d.ExtCreateDate },
            };
        }

        /// <summary>
        /// Same layout as the claim items, except that the fourth item holds 権利者識別 instead of 公開鍵.
        /// </summary>
        private static string[][] RightItems(TSJTokuteiFileData d)
        {
            return new string[][]
            {
                new string[] { "権利者/住所", d.KenrisyaJuusyo },
                new string[] { "権利者/氏名", d.KenrisyaSimei },
                new string[] { "権利者/生年月日", d.KenrisyaBirthDate },
                new string[] { "権利者識別", d.KenrisyaSikibetu },
                new string[] { "作成日時", d.ExtCreateDate },
            };
        }

        /// <summary>
        /// 識別情報通知取得用届出を書き出します（公開鍵を含み、秘密鍵は含みません）。作成日時が空ならば今を入れ、作成済にします。
        /// </summary>
        public static void CreateClaimform(TSJTodokedeData data, string path)
        {
            if (string.IsNullOrEmpty(data.ExtCreateDate))
            {
                // The local time as a 14-digit yyyyMMddHHmmss string, written back into data.
                data.ExtCreateDate = GetDateTimeStrDateAndTime(DateTime.Now);
            }
            CreateForm(ClaimRoot, ClaimItems(data), path);
            // IsCreated is set only after CreateForm returns, so a failed write leaves it as it
            // was.
            data.IsCreated = true;
        }

        /// <summary>
        /// 権利者特定情報を書き出します。作成日時が空ならば今を入れ、作成済にします。
        /// </summary>
        public static void CreateRightspecific(TSJTokuteiFileData data, string path)
        {
            if (string.IsNullOrEmpty(data.ExtCreateDate))
            {
                data.ExtCreateDate = GetDateTimeStrDateAndTime(DateTime.Now);
            }
            CreateForm(RightRoot, RightItems(data), path);
            data.IsCreated = true;
        }

        /// <summary>
        /// 識別情報通知取得用届出を読み込みます。読めなければ null。
        /// </summary>
        public static TSJTodokedeData LoadClaimform(string path)
        {
            TSJTodokedeData data = new TSJTodokedeData();
            // IsSigned is filled through out directly; if values is null the object is dropped
            // anyway.
            string[] values = LoadForm(path, ClaimRoot, ClaimItems(data), out data.IsSigned);
            if (values == null)
            {
                return null;
            }
            data.KeinrisyaJuusyo = values[0];
            data.KenrisyaSimei = values[1];
            data.KenrisyaBirthDate = values[2];
            data.PublicKey = values[3];
            data.ExtCreateDate = values[4];
            // Unlike LoadOfferform, no work paths are set; only the file name is kept.
            data.ExtFile = Path.GetFileName(path);
            data.IsCreated = true;
            return data;
        }

        /// <summary>
        /// 権利者特定情報を読み込みます。読めなければ null。
        /// </summary>
        public static TSJTokuteiFileData LoadRightspecific(string path)
        {
            TSJTokuteiFileData data = new TSJTokuteiFileData();
            string[] values = LoadForm(path, RightRoot, RightItems(data), out data.IsSigned);
            if (values == null)
            {
                return null;
            }
            data.KenrisyaJuusyo = values[0];
            data.KenrisyaSimei = values[1];
            data.KenrisyaBirthDate = values[2];
            data.KenrisyaSikibetu = values[3];
            data.ExtCreateDate = values[4];
            data.ExtFile = Path.GetFileName(path);
            data.IsCreated = true;
            return data;
        }
        #endregion

        #region 様式の読み書き

        /// <summary>
        /// 様式を書き出します。項目のパス（"親/子"）どおりに要素を作ります。
        /// </summary>
        private static void CreateForm(string rootName, string[][] items, string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement root = doc.CreateElement(rootName);
            doc.AppendChild(root);
            foreach (string[] item in items)
            {
                XmlNode parent = root;
                // Example: 義務者/住所 creates 義務者 and 住所, then 義務者/氏名 finds the existing 義務者 and adds
                // 氏名 beside 住所.
                string[] names = item[0].Split('/');
                for (int i = 0; i < names.Length; i++)
                {
                    XmlNode child = parent.SelectSingleNode(names[i]);
                    // A missing parent is created. The last name is always appended as a new
                    // element, so two items with the same full path become two siblings.
                    if (child == null || i == names.Length - 1)
                    {
                        child = parent.AppendChild(doc.CreateElement(names[i]));
                    }
                    parent = child;
                }
                // A null value gives an empty element, so every item path exists in the file.
                parent.InnerText = item[1] ?? string.Empty;
            }
            ShikibetsuXMLFormatter.Instance.CreateToFile(doc, path);
        }

        /// <summary>
        /// 様式の項目の値を、項目の順に読み込みます。読めないか、ルート要素が違えば null。
        /// </summary>
        private static string[] LoadForm(string path, string rootName, string[][] items, out bool signed)
        {
            signed = false;
            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources named in the file, such as a DTD, are not
            // fetched during Load.
            doc.XmlResolver = null;
            try
            {
                // Any load failure, such as a missing file, an access error or malformed XML,
                // gives null instead of an exception.
                doc.Load(path);
            }
            catch
            {
                return null;
            }
            XmlElement root = doc.DocumentElement;
            // A form of another kind, such as a claim form given to LoadOfferform, is refused here
            // by its root name.
            if (root == null || root.Name != rootName)
            {
                return null;
            }
            string[] values = new string[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                // Paths are relative to the root and the first match is taken; a missing element
                // reads as an empty string, so values never holds null.
                XmlNode node = root.SelectSingleNode(items[i][0]);
                values[i] = (node == null) ? string.Empty : node.InnerText;
            }
            // True when a Signature element in the XML-DSig namespace appears anywhere in the
            // document.
            signed = doc.GetElementsByTagName("Signature", SignatureNS).Count > 0;
            return values;
        }

        /// <summary>
        /// 表示用スタイルシートのフォルダ：ダウンロードした最新の申請書様式リソースのフォルダ（無ければ空文字）
        /// </summary>
        public static string SikibetuYousikiFolder()
        {
            return ResourceUpdateManager.Instance.GetLastestResouceFolder(DownloadResourceType.Yoshiki);
        }
        #endregion
    }
}
