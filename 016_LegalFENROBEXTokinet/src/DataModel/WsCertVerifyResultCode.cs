using System;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 電子証明書の検証結果コード (verifyCertificate の verifyResult)。
    /// 0 だけが有効で、それ以外はどれも検証失敗です。
    /// </summary>
    public static class WsCertVerifyResultCode
    {
        /// <summary>
        /// 検証結果コードの日本語表記
        /// </summary>
        public static string GetJpString(int code)
        {
            if (code == 0)
            {
                return "有効";
            }
            return "無効";
        }
    }
}
