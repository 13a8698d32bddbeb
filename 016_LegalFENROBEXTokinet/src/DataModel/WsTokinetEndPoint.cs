using System;
using System.Configuration;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 登記・供託オンライン申請システムの Web サービスの接続先。
    /// サービスのアドレスは設定 (appSettings の "Tokinet.&lt;接続先名&gt;.ShinseiKyotsu") から読みます。
    /// </summary>
    public class WsTokinetEndPoint
    {
        private static readonly WsTokinetEndPoint _mojHonbanSite = new WsTokinetEndPoint("MojHonbanSite");

        private readonly string _name;

        private WsTokinetEndPoint(string name)
        {
            _name = name;
        }

        /// <summary>
        /// 法務省の本番サイト
        /// </summary>
        public static WsTokinetEndPoint MojHonbanSite
        {
            get { return _mojHonbanSite; }
        }

        /// <summary>
        /// 申請共通サービス (ShinseiKyotsu) のアドレス。設定がなければ例外です。
        /// </summary>
        public string ShinseiKyotsuAddress
        {
            get
            {
                string key = "Tokinet." + _name + ".ShinseiKyotsu";
                string address = ConfigurationManager.AppSettings[key];
                if (string.IsNullOrEmpty(address))
                {
                    throw new ConfigurationErrorsException("接続先のアドレスが設定されていません。（appSettings: " + key + "）");
                }
                return address;
            }
        }
    }
}
