/*
 * Reads the electronic payment site address from appSettings on every call. It throws
 * ConfigurationErrorsException when the entry is missing or empty, so callers never receive a null
 * or blank URL.
 */
using System.Configuration;

namespace Legal.FENROBEX.Tokinet.WSClient
{
    /// <summary>
    /// オンライン申請のクライアント設定 (appSettings)
    /// </summary>
    public static class TokinetClinetSettings
    {
        private const string AppSettingKey_WebPaymentUrl = "Tokinet.WebPaymentUrl";

        /// <summary>
        /// 電子納付サイトのアドレス (appSettings の "Tokinet.WebPaymentUrl")。設定がなければ例外です。
        /// </summary>
        public static string GetWebPaymentUrl()
        {
            // Nothing is cached, so each call reads the current configuration value.
            string url = ConfigurationManager.AppSettings[AppSettingKey_WebPaymentUrl];
            if (string.IsNullOrEmpty(url))
            {
                throw new ConfigurationErrorsException("電子納付サイトのアドレスが設定されていません。（appSettings: " + AppSettingKey_WebPaymentUrl + "）");
            }
            return url;
        }
    }
}
