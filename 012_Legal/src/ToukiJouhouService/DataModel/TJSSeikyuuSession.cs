/*
 * Stores one request session as an XML document and reads it back. Save builds a TJSSeikyuuSession
 * root that always holds ServiceKubun, State and Requests, and adds Results and AppParams only
 * when they are not null. Load reverses this: a missing element leaves the constructor's empty
 * Requests, or null. Enum values travel as names through EnumName and ParseEnum, which
 * TJSUserAccount also uses, so a value written under one alias reads back as the same number under
 * any alias.
 */
using System;
using System.Reflection;
using System.Xml.Linq;
using Legal.Util.LXml;

namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 登記情報の請求セッション：呼び出し側が請求（Requests）を書き、プログラムが結果（Results）を書き戻すファイル
    /// <code>
    /// TJSSeikyuuSession/{ServiceKubun, State, Requests/SeikyuuCtx*, Results/SeikyuuCtx*, AppParams/*}
    /// </code>
    /// </summary>
    public class TJSSeikyuuSession
    {
        public TJSSeikyuuSession()
        {
            // Requests is never null. Load replaces it only when the file has a Requests element,
            // and Save calls ToXml on it without a null check.
            Requests = new TJSSeikyuuCtxCollection();
        }

        public TJSServiceKubun ServiceKubun { get; set; }

        public TJSSeikyuuCtxState State { get; set; }

        /// <summary>
        /// 請求の一覧
        /// </summary>
        public TJSSeikyuuCtxCollection Requests { get; private set; }

        /// <summary>
        /// 結果の一覧（まだ無ければnull）
        /// </summary>
        public TJSSeikyuuCtxCollection Results { get; set; }

        /// <summary>
        /// 呼び出したプログラムと受け渡すパラメータ（無ければnull）
        /// </summary>
        public TJSAppParams AppParams { get; set; }

        /// <summary>
        /// セッションファイルに保存します。
        /// </summary>
        public void Save(string path)
        {
            XElement root = new XElement("TJSSeikyuuSession",
                new XElement("ServiceKubun", EnumName(ServiceKubun)),
                new XElement("State", EnumName(State)),
                Requests.ToXml("Requests"));
            if (Results != null)
            {
                root.Add(Results.ToXml("Results"));
            }
            if (AppParams != null)
            {
                root.Add(AppParams.ToXml());
            }
            root.SaveByTransactStream(path);
        }

        /// <summary>
        /// セッションファイルを読み込みます（読めないときは例外）。
        /// </summary>
        public static TJSSeikyuuSession Load(string path)
        {
            XElement root = path.LoadByTransactStream();
            TJSSeikyuuSession session = new TJSSeikyuuSession();
            session.ServiceKubun = ParseEnum<TJSServiceKubun>(root.GetStringValue("ServiceKubun"));
            // An empty State reads as None (0). An empty ServiceKubun reads as 0, a value that no
            // declared name of TJSServiceKubun has; EnumName writes it back as "0", and ParseEnum
            // reads that back as 0.
            session.State = ParseEnum<TJSSeikyuuCtxState>(root.GetStringValue("State"));
            XElement requests = root.Element("Requests");
            if (requests != null)
            {
                session.Requests = TJSSeikyuuCtxCollection.FromXml(requests);
            }
            XElement results = root.Element("Results");
            if (results != null)
            {
                session.Results = TJSSeikyuuCtxCollection.FromXml(results);
            }
            XElement appParams = root.Element("AppParams");
            if (appParams != null)
            {
                session.AppParams = TJSAppParams.FromXml(appParams);
            }
            return session;
        }

        /// <summary>
        /// 列挙値を名前（または数値）から読みます。空なら既定値、知らない名前なら例外です。
        /// </summary>
        internal static T ParseEnum<T>(string value) where T : struct
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return default(T);
            }
            // Matching ignores case, so "done" and "OK" both give the value 1. A numeric string
            // such as "7" parses even when no name has that value, while an unknown name throws
            // ArgumentException.
            return (T)Enum.Parse(typeof(T), value.Trim(), true);
        }

        /// <summary>
        /// 列挙値の名前（同じ値の名前がいくつもあるときは最初に宣言された名前）
        /// </summary>
        internal static string EnumName<T>(T value) where T : struct
        {
            // Aliases share a value, so the name returned is the first field reflection lists with
            // that value. A file saved with one alias may be written back with another, which Load
            // still accepts.
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (field.GetValue(null).Equals(value))
                {
                    return field.Name;
                }
            }
            // Only values that no field has, such as 0 for TJSServiceKubun, reach this line, and
            // they are written as their number.
            return value.ToString();
        }
    }
}
