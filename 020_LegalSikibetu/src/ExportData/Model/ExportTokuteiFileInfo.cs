/*
 * Reads a Kenrisya file with SikibetuUtil.LoadRightspecific and fills the shared info as kind "3".
 * The signed flag comes from the file, the applicant from the Kenrisya fields, and the count is
 * fixed at "0".
 */
using Legal.Sikibetu.Kenrisya.Model;
using Legal.Sikibetu.Util.Private;

namespace Legal.Sikibetu.ExportData.Model
{
    /// <summary>
    /// 権利者特定情報の情報プロパティ（関係様式区分 "3"）
    /// </summary>
    public class ExportTokuteiFileInfo : ExportInfoBase
    {
        /// <summary>
        /// 実体ファイルと表示スタイルシートを指定して、権利者特定情報を読み込む。申請者は権利者です。
        /// </summary>
        public override void Load(string filepath, string sspath)
        {
            TSJTokuteiFileData data = SikibetuUtil.LoadRightspecific(filepath);
            SetFileInfo(filepath, sspath, "3", data.IsSigned);
            Kemmei = "権利者特定情報";
            ShinseishaShimei = data.KenrisyaSimei;
            ShinseishaJusho = data.KenrisyaJuusyo;
            BukkenKensu = "0";
        }
    }
}
