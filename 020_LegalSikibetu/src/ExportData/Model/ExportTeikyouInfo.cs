/*
 * Reads an offer form with SikibetuUtil.LoadOfferform and fills the shared info as kind "1". The
 * signed flag comes from the form, the applicant from the Gimusya fields, and the count is fixed
 * at "1".
 */
using Legal.Sikibetu.Teikyou.Model;
using Legal.Sikibetu.Util.Private;

namespace Legal.Sikibetu.ExportData.Model
{
    /// <summary>
    /// 登記識別情報提供様式の情報プロパティ（関係様式区分 "1"）
    /// </summary>
    public class ExportTeikyouInfo : ExportInfoBase
    {
        /// <summary>
        /// 実体ファイルと表示スタイルシートを指定して、提供様式の情報を読み込む。申請者は義務者です。
        /// </summary>
        public override void Load(string filepath, string sspath)
        {
            TSJTeikyouData data = SikibetuUtil.LoadOfferform(filepath);
            SetFileInfo(filepath, sspath, "1", data.IsSigned);
            Kemmei = "登記識別情報提供様式";
            ShinseishaShimei = data.GimusyaSimei;
            ShinseishaJusho = data.GimusyaJuusyo;
            BukkenKensu = "1";
        }
    }
}
