// 登記・供託オンライン申請システムの Web サービスの代わり (stand-in): 申請案件受付 (ShinseiAnkenUketsuke) と
// 申請案件状況照会 (ShinseiAnkenJokyoShokai) の操作。送信された案件をデータフォルダーの cases\<申請番号>\ に保存し、
// その記録 (case.xml) と一緒に置かれたファイルから答えます。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace TokinetStandIn
{
    /// <summary>
    /// 送信された案件の操作。案件の記録 cases\&lt;申請番号&gt;\case.xml の要素名はサービスの応答のものです:
    /// shinseiBango, userID, tokishoCode, dojuniBango, seq, total, totatsuNichiji, uketsukeKekka, shoriJokyo,
    /// saishuKoshinNichiji, uketsukeNengappi, nofuJokyo, uketsukeBangos (homban, edaban1, edaban2), shogyoHojinKubun,
    /// nofuJoho (納付情報の各項目) と oshirase (oshiraseKubun, oshiraseNaiyo, oshiraseNichiji) を何件でも, tetsuzukiComplete。
    /// 登記所が案件を進めるときは、この記録を書き換え、案件のフォルダーに公文書 (Kobunsho\ の下にデータセットのフォルダー) や
    /// お知らせの添付 (OshiraseTempu_&lt;通番&gt;\) を置きます。
    /// </summary>
    public static class ShinseiAnkenService
    {
        /// <summary>送信した案件の処理状況: 受付</summary>
        public const int Uketsuke = 20;

        private static readonly string[] JokyoFields = { "nofuJokyo", "saishuKoshinNichiji", "shinseiBango", "shoriJokyo", "tsusu", "uketsukeNengappi" };
        private static readonly string[] NofuFields = { "kakuninBango", "nofuBango", "nofuGaku", "nofuJohoHakkoNichiji", "nofuJokyo", "nofuKikanSaishuNengappi", "nofuNichiji", "shunoKikanBango" };
        private static readonly string[] OshiraseFields = { "oshiraseKubun", "oshiraseNaiyo", "oshiraseNichiji" };

        /// <summary>
        /// 申請データ (ZIP) を新しい申請番号で保存し、処理状況を受付にします。
        /// </summary>
        public static XElement SubmitShinseiAnken(ServerCall call)
        {
            XElement record = Store(call, 0, 0, 0);
            return call.Reply(new XElement("return", Field(record, "saishuKoshinNichiji"), Field(record, "shinseiBango"), new XElement("status", 0)));
        }

        /// <summary>
        /// 連件の一件を保存します。応答は同じ同時申請番号で seq 1 から送られた連件の、それまでの申請番号と最終更新日時です。
        /// </summary>
        public static XElement SubmitRenkenShinseiAnken(ServerCall call)
        {
            int dojuniBango = (int)call.Request.Element("dojuniBango");
            Store(call, (int)call.Request.Element("seq"), (int)call.Request.Element("total"), dojuniBango);
            List<XElement> group = new List<XElement>();
            foreach (XElement record in UserCases(call).Where(c => (int)c.Element("dojuniBango") == dojuniBango))
            {
                if ((int)record.Element("seq") == 1)
                {
                    group.Clear();
                }
                group.Add(record);
            }
            return call.Reply(new XElement("return", group.Select(c => new XElement("saishuKoshinNichijis", c.Element("saishuKoshinNichiji").Value)),
                group.Select(c => new XElement("shinseiBangos", c.Element("shinseiBango").Value)), new XElement("status", 0)));
        }

        /// <summary>
        /// 申請番号ごとの処理状況 (申請者の案件でない番号は答えません)。tsusu はお知らせの数です。
        /// </summary>
        public static XElement RetrieveShoriJokyo(ServerCall call)
        {
            var replies = new List<XElement>();
            foreach (XElement bango in call.Request.Elements("shinseiBangos"))
            {
                XElement record = UserCases(call).FirstOrDefault(c => c.Element("shinseiBango").Value == bango.Value.Trim());
                if (record != null)
                {
                    var jokyo = new XElement(record);
                    jokyo.Add(new XElement("tsusu", record.Elements("oshirase").Count()));
                    replies.Add(new XElement("return", Fields(jokyo, JokyoFields)));
                }
            }
            return call.Reply(replies);
        }

        /// <summary>
        /// 到達通知: 記録の到達日時と受付結果、通知の内容 (申請番号、到達日時、登記所コードの HTML)
        /// </summary>
        public static XElement RetrieveTotatsuJoho(ServerCall call)
        {
            XElement record = FindCase(call);
            string html = string.Format("<html><head><meta charset=\"utf-8\"><title>到達通知</title></head><body><h1>到達通知</h1>"
                + "<p>申請番号：{0}</p><p>到達日時：{1}</p><p>登記所コード：{2}</p></body></html>",
                record.Element("shinseiBango").Value, record.Element("totatsuNichiji").Value, (string)record.Element("tokishoCode"));
            return call.Reply(new XElement("return", Field(record, "totatsuNichiji"),
                new XElement("totatsuTsuchi", Convert.ToBase64String(Encoding.UTF8.GetBytes(html))), Field(record, "uketsukeKekka")));
        }

        /// <summary>
        /// 受領情報: 受領通知 (受付の日付と申請番号) と記録の受付番号
        /// </summary>
        public static XElement RetrieveJuryoJoho(ServerCall call)
        {
            XElement record = FindCase(call);
            string tsuchi = string.Format("申請番号{0}の申請を{1:yyyy/MM/dd}に受け付けました。", record.Element("shinseiBango").Value,
                (DateTime)record.Element("uketsukeNengappi"));
            return call.Reply(new XElement("return", new XElement("juryoTsuchi", tsuchi), Field(record, "shogyoHojinKubun"),
                record.Elements("uketsukeBangos").Select(b => new XElement("uketsukeBangos", Fields(b, "edaban1", "edaban2", "homban")))));
        }

        /// <summary>
        /// 納付情報: 記録の nofuJoho すべて
        /// </summary>
        public static XElement RetrieveNofuJoho(ServerCall call)
        {
            return call.Reply(FindCase(call).Elements("nofuJoho").Select(n => new XElement("return", Fields(n, NofuFields))));
        }

        /// <summary>
        /// お知らせ (通番は記録の oshirase の 1 から始まる順番)。添付は案件のフォルダーに OshiraseTempu_&lt;通番&gt;\ があるとき。
        /// </summary>
        public static XElement RetrieveOshirase(ServerCall call)
        {
            int tsuban = (int)call.Request.Element("oshiraseTsuban");
            XElement oshirase = FindCase(call).Elements("oshirase").ElementAtOrDefault(tsuban - 1);
            if (oshirase == null)
            {
                throw new InvalidOperationException("お知らせ(" + tsuban + ")がありません");
            }
            return call.Reply(new XElement("return", Fields(oshirase, OshiraseFields),
                new XElement("tempuFileUmu", Directory.Exists(OshiraseTempuFolder(call, tsuban)))));
        }

        /// <summary>
        /// お知らせの添付: OshiraseTempu_&lt;通番&gt;\ の中身の ZIP (ファイル名は Shift_JIS)
        /// </summary>
        public static XElement RetrieveOshiraseTempu(ServerCall call)
        {
            string folder = OshiraseTempuFolder(call, (int)call.Request.Element("oshiraseTsuban"));
            if (!Directory.Exists(folder))
            {
                throw new InvalidOperationException("お知らせの添付ファイルがありません");
            }
            return call.Reply(new XElement("return", Convert.ToBase64String(Zip(folder))));
        }

        /// <summary>
        /// 公文書: 案件のフォルダーの Kobunsho\ の中身の ZIP (ファイル名は Shift_JIS)。まだなければ何も返しません。
        /// </summary>
        public static XElement RetrieveKobunsho(ServerCall call)
        {
            string folder = Path.Combine(CaseFolder(call, FindCase(call).Element("shinseiBango").Value), "Kobunsho");
            return call.Reply(Directory.Exists(folder) ? new XElement("return", Convert.ToBase64String(Zip(folder))) : null);
        }

        /// <summary>
        /// 手続の完了: 記録に完了の日時を書きます。
        /// </summary>
        public static XElement CompleteTetsuzuki(ServerCall call)
        {
            XElement record = FindCase(call);
            record.SetElementValue("tetsuzukiComplete", Now());
            Save(call, record);
            return call.Reply(new XElement("return", Field(record, "saishuKoshinNichiji"), new XElement("status", true)));
        }

        /// <summary>
        /// 認証した申請者の案件の記録 (申請番号順)
        /// </summary>
        public static IEnumerable<XElement> UserCases(ServerCall call)
        {
            string cases = Path.Combine(call.DataFolder, "cases");
            if (!Directory.Exists(cases))
            {
                return Enumerable.Empty<XElement>();
            }
            return Directory.GetDirectories(cases).OrderBy(d => d, StringComparer.Ordinal)
                .Select(d => XElement.Load(Path.Combine(d, "case.xml")))
                .Where(c => (string)c.Element("userID") == (string)call.User.Element("UserID")).ToArray();
        }

        private static XElement Store(ServerCall call, int seq, int total, int dojuniBango)
        {
            byte[] data = Convert.FromBase64String((string)call.Request.Element("data") ?? string.Empty);
            try
            {
                using (new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
                {
                }
            }
            catch (Exception)
            {
                throw new InvalidOperationException("申請データが ZIP ではありません");
            }
            string cases = Path.Combine(call.DataFolder, "cases");
            Directory.CreateDirectory(cases);
            int serial = Directory.GetDirectories(cases).Length + 1;
            DateTime now = DateTime.Now;
            var record = new XElement("case",
                new XElement("shinseiBango", now.ToString("yyyyMMdd") + serial.ToString("D6")),
                new XElement("userID", (string)call.User.Element("UserID")),
                new XElement("tokishoCode", (string)call.Request.Element("tokishoCode")),
                new XElement("dojuniBango", dojuniBango), new XElement("seq", seq), new XElement("total", total),
                new XElement("totatsuNichiji", Now()), new XElement("uketsukeKekka", 0),
                new XElement("shoriJokyo", Uketsuke), new XElement("saishuKoshinNichiji", Now()),
                new XElement("uketsukeNengappi", now.Date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)),
                new XElement("uketsukeBangos", new XElement("homban", serial.ToString())));
            string folder = CaseFolder(call, record.Element("shinseiBango").Value);
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "Application.zip"), data);
            Save(call, record);
            return record;
        }

        private static XElement FindCase(ServerCall call)
        {
            string bango = ((string)call.Request.Element("shinseiBango") ?? string.Empty).Trim();
            XElement record = UserCases(call).FirstOrDefault(c => c.Element("shinseiBango").Value == bango);
            if (record == null)
            {
                throw new InvalidOperationException("申請番号(" + bango + ")の案件がありません");
            }
            return record;
        }

        private static void Save(ServerCall call, XElement record)
        {
            record.Save(Path.Combine(CaseFolder(call, record.Element("shinseiBango").Value), "case.xml"));
        }

        private static string CaseFolder(ServerCall call, string shinseiBango)
        {
            return Path.Combine(call.DataFolder, "cases", shinseiBango);
        }

        private static string OshiraseTempuFolder(ServerCall call, int tsuban)
        {
            return Path.Combine(CaseFolder(call, FindCase(call).Element("shinseiBango").Value), "OshiraseTempu_" + tsuban);
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 記録の要素 (名前空間なしで写します。ないものは null)
        /// </summary>
        private static XElement Field(XElement source, string name)
        {
            XElement field = source.Element(name);
            return field == null ? null : new XElement(name, field.Value);
        }

        /// <summary>
        /// 記録の要素を names の順に (応答の要素の順番はサービスの型のものです)
        /// </summary>
        private static IEnumerable<XElement> Fields(XElement source, params string[] names)
        {
            return names.Select(name => Field(source, name)).Where(field => field != null).ToArray();
        }

        /// <summary>
        /// フォルダーの中身 (下のフォルダーも) の ZIP。ファイル名は Shift_JIS です。
        /// </summary>
        private static byte[] Zip(string folder)
        {
            var output = new MemoryStream();
            using (var zip = new ZipArchive(output, ZipArchiveMode.Create, true, Encoding.GetEncoding(932)))
            {
                foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                {
                    string name = file.Substring(folder.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
                    using (Stream entry = zip.CreateEntry(name).Open())
                    {
                        byte[] bytes = File.ReadAllBytes(file);
                        entry.Write(bytes, 0, bytes.Length);
                    }
                }
            }
            return output.ToArray();
        }
    }
}
