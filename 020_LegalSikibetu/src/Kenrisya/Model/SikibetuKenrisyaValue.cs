/*
 * Fills the three rights-holder properties from a file, choosing the loader by a word in the
 * lowercased path.
 */
using System;

using Legal.Sikibetu.Util.Private;
namespace Legal.Sikibetu.Kenrisya.Model
{
    // ------------------------------------------------
    /// <summary>
    /// 登記識別情報の権利者情報
    /// </summary>
    // ------------------------------------------------
    public class SikibetuKenrisyaValue : ISikibetuKenrisya
    {
        #region メンバー変数
        #endregion

        #region プロパティ
        public string KeinrisyaJuusyo { get; set; }
        public string KenrisyaSimei { get; set; }
        public string KenrisyaBirthDate { get; set; }
        #endregion

        #region public メソッド
        public void Load(string filepath)
        {
            // "claimform" is tested first, so a path containing both words uses the claim loader.
            // A path with neither word leaves the properties unchanged, and a null path throws at
            // ToLower.
            if (filepath.ToLower().Contains("claimform"))  // 権利者情報
            {
                var clm = SikibetuUtil.LoadClaimform(filepath);
                // コピー処理を置く
                clm.DataSetSikibetuTeikyou(this);

            }
            else if (filepath.ToLower().Contains("rightspecific"))
            {
                var rs = SikibetuUtil.LoadRightspecific(filepath);
                // コピー処理を置く
                rs.DataSetSikibetuTeikyou(this);

            }
        }
        #endregion
    }
}
