using System;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 処理状況コード (retrieveShoriJokyo の shoriJokyo)。
    /// コードごとの名称の表はこのコードのどこにも無いため、コードの値を添えた表記を返します。
    /// </summary>
    public static class WsShoriJokyoStatus
    {
        /// <summary>
        /// 処理状況コードの日本語表記 (例 21 → 処理状況（21）)
        /// </summary>
        public static string GetJpString(int code)
        {
            return "処理状況（" + code + "）";
        }
    }
}
