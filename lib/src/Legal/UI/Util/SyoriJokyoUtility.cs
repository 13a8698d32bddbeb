using Legal.FENROBEX.Tokinet.DataModel;

namespace Legal.UI.Util
{
    /// <summary>
    /// 処理状況・納付状況のコードを画面に出す文字列にします。
    /// </summary>
    public static class SyoriJokyoUtility
    {
        /// <summary>
        /// 処理状況コードの表記
        /// </summary>
        public static string GetSyoriJokyoString(int code)
        {
            return WsShoriJokyoStatus.GetJpString(code);
        }

        /// <summary>
        /// 納付状況コードの表記。1 は納付サイトで納付できる状態 (WebPayment が暗号化を許す唯一の値) なので「未納」、
        /// ほかはコードの値を添えた表記です。
        /// </summary>
        public static string GetNofuJokyoString(int code)
        {
            if (code == 1)
            {
                return "未納";
            }
            return "納付状況（" + code + "）";
        }
    }
}
