using System.Runtime.InteropServices;
using Legal.FENROBEX.Tokinet.DataModel;

namespace Legal.FENROBEX.Tokinet.WKICShinseiEdit
{
    /// <summary>
    /// 入力支援ツールの申請書の画面（様式の入力用スタイルシートの HTML）のスクリプトが window.external として呼ぶもの
    /// </summary>
    [ComVisible(true)]
    public interface IObjHandler
    {
        /// <summary>
        /// 申請書の XPath の値を設定する（checkflag "h" は半角にする）
        /// </summary>
        void setNodeValue(string xpath, string value, string checkflag);

        /// <summary>
        /// 申請書の XPath の値を設定する
        /// </summary>
        void setNodeValue(string xpath, string value);

        /// <summary>
        /// 申請書の XPath の値
        /// </summary>
        string getXPathValue(string xpath);

        /// <summary>
        /// 登記所（供託所）を選ぶ。選ばなければ null
        /// </summary>
        ISiteDataRecord ShowTokishoJosho(string toAplId, string toAplNum);
    }
}
