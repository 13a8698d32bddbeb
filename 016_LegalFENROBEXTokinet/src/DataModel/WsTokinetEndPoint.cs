/*
 * Resolves a connection target, identified by a name and an integer code, to the addresses of its
 * three web services. Instances exist only in the static table, so Find and FindByServerType
 * return one of those shared objects, or null when nothing matches. Each address property builds
 * an appSettings key from the target name and the service name. It reads that key on every access
 * and throws when the entry is missing or empty, so a configuration error shows up only when a
 * client for that service is first created.
 */
using System;
using System.Configuration;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 登記・供託オンライン申請システムの Web サービスの接続先。
    /// サービスのアドレスは設定 (appSettings の "Tokinet.&lt;接続先名&gt;.&lt;サービス名&gt;") から読みます。
    /// </summary>
    public class WsTokinetEndPoint
    {
        /// <summary>
        /// Static initializers run in textual order, so this field must stay above _all; otherwise
        /// the array would hold null.
        /// </summary>
        private static readonly WsTokinetEndPoint _mojHonbanSite = new WsTokinetEndPoint("MojHonbanSite", 0);

        /// <summary>
        /// Lookups search only this array, so a target that is not listed here can never be found.
        /// </summary>
        private static readonly WsTokinetEndPoint[] _all = { _mojHonbanSite };

        private readonly string _name;
        private readonly int _code;

        private WsTokinetEndPoint(string name, int code)
        {
            _name = name;
            _code = code;
        }

        /// <summary>
        /// 法務省の本番サイト
        /// </summary>
        public static WsTokinetEndPoint MojHonbanSite
        {
            get { return _mojHonbanSite; }
        }

        /// <summary>
        /// 接続先の区分 (送信情報の EndPointID に保存する値。1 は受付代行システム)
        /// </summary>
        public int Code
        {
            get { return _code; }
        }

        /// <summary>
        /// 区分から接続先を探します。ないときは null。
        /// </summary>
        public static WsTokinetEndPoint Find(int code)
        {
            return Array.Find(_all, e => e._code == code);
        }

        /// <summary>
        /// サーバー種別 (接続先名) から接続先を探します。ないときは null。
        /// </summary>
        public static WsTokinetEndPoint FindByServerType(string serverType)
        {
            // Matching ignores case, so "mojhonbansite" also finds MojHonbanSite.
            return Array.Find(_all, e => string.Equals(e._name, serverType, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// 申請共通サービス (ShinseiKyotsu) のアドレス。設定がなければ例外です。
        /// </summary>
        public string ShinseiKyotsuAddress
        {
            get { return GetAddress("ShinseiKyotsu"); }
        }

        /// <summary>
        /// 申請案件受付サービス (ShinseiAnkenUketsuke) のアドレス。設定がなければ例外です。
        /// </summary>
        public string ShinseiAnkenUketsukeAddress
        {
            get { return GetAddress("ShinseiAnkenUketsuke"); }
        }

        /// <summary>
        /// 申請案件状況照会サービス (ShinseiAnkenJokyoShokai) のアドレス。設定がなければ例外です。
        /// </summary>
        public string ShinseiAnkenJokyoShokaiAddress
        {
            get { return GetAddress("ShinseiAnkenJokyoShokai"); }
        }

        private string GetAddress(string service)
        {
            // For MojHonbanSite and "ShinseiKyotsu" the key is
            // "Tokinet.MojHonbanSite.ShinseiKyotsu"; nothing is cached, so each property access
            // reads the configuration again.
            string key = "Tokinet." + _name + "." + service;
            string address = ConfigurationManager.AppSettings[key];
            if (string.IsNullOrEmpty(address))
            {
                throw new ConfigurationErrorsException("接続先のアドレスが設定されていません。（appSettings: " + key + "）");
            }
            return address;
        }
    }
}
