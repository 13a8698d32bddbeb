/*
 * Defines which login link is picked and carries the login details. These are written to and read
 * from a UserAccount XML element through the enum helpers of TJSSeikyuuSession.
 */
using System.Xml.Linq;
using Legal.Util.LXml;

namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 登記情報提供サービスの利用者の種類（サービス選択画面のログインのリンクを選びます）
    /// </summary>
    public enum TJSUserAccountType
    {
        /// <summary>
        /// 個人利用者
        /// </summary>
        KojinUser = 0,

        /// <summary>
        /// 法人利用者
        /// </summary>
        HouzinUser,
    }

    /// <summary>
    /// 登記情報提供サービスの利用者（パスワードが空なら、ナビゲータが登記情報電子金庫から読みます）
    /// </summary>
    public class TJSUserAccount
    {
        public string UserID { get; set; }

        public string Password { get; set; }

        public TJSUserAccountType AccountType { get; set; }

        internal XElement ToXml()
        {
            // A null UserID or Password is written as an empty element, and AccountType is written
            // as its name, e.g. HouzinUser.
            return new XElement("UserAccount",
                new XElement("UserID", UserID ?? string.Empty),
                new XElement("Password", Password ?? string.Empty),
                new XElement("AccountType", TJSSeikyuuSession.EnumName(AccountType)));
        }

        internal static TJSUserAccount FromXml(XElement element)
        {
            // An empty AccountType text reads as KojinUser, the enum's value 0. An unknown name
            // throws.
            return new TJSUserAccount
            {
                UserID = element.GetStringValue("UserID"),
                Password = element.GetStringValue("Password"),
                AccountType = TJSSeikyuuSession.ParseEnum<TJSUserAccountType>(element.GetStringValue("AccountType")),
            };
        }
    }
}
