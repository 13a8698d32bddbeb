/*
 * Plain field holder for a Kenrisya file. DataSetSikibetuTeikyou copies its address, name and
 * birth date onto an ISikibetuKenrisya.
 */
namespace Legal.Sikibetu.Kenrisya.Model
{
    /// <summary>
    /// 権利者特定情報（rightspecific）のデータ。権利者識別には権利者の公開鍵を入れます。
    /// </summary>
    public class TSJTokuteiFileData
    {
        public bool IsCreated = false;
        public bool IsSigned = false;

        public string KenrisyaJuusyo = string.Empty;
        public string KenrisyaSimei = string.Empty;
        public string KenrisyaBirthDate = string.Empty;
        public string KenrisyaSikibetu = string.Empty;

        public string ExtCreateDate = string.Empty;
        public string ExtFile = string.Empty;

        /// <summary>
        /// 権利者情報のクラスにデータをセットする
        /// </summary>
        public void DataSetSikibetuTeikyou(ISikibetuKenrisya sk)
        {
            // KenrisyaSikibetu and the file and flag fields are not copied; only these three
            // values reach the target.
            sk.KeinrisyaJuusyo = KenrisyaJuusyo;
            sk.KenrisyaBirthDate = KenrisyaBirthDate;
            sk.KenrisyaSimei = KenrisyaSimei;
        }
    }
}
