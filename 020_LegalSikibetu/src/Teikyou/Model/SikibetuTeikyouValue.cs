/*
 * Holds the items of a 提供様式 as plain string properties for display. Load parses the file with
 * SikibetuUtil.LoadOfferform into a TSJTeikyouData, then passes this object to that data's
 * DataSetSikibetuTeikyou, which fills it. The properties have no checks or logic of their own.
 */
using Legal.Sikibetu.Util.Private;

namespace Legal.Sikibetu.Teikyou.Model
{
    // ------------------------------------------------
    /// <summary>
    /// 登記識別情報の提供様式の表示項目
    /// </summary>
    // ------------------------------------------------
    public class SikibetuTeikyouValue : ISikibetuTeikyou
    {
        #region プロパティ
        public string Mokuteki { get; set; }
        public string GimusyaSimei { get; set; }
        public string GimusyaJuusyo { get; set; }
        public string GimusyaBirthDate { get; set; }
        public string KenrisyaSummaryStr { get; set; }
        public string BukkenSyubetu { get; set; }
        public string BukkenKind { get; set; }
        public string Syozai { get; set; }
        public string Tiban { get; set; }
        public string HdoBangou { get; set; }
        public string UketukeKubun { get; set; }
        public string UketukeSyubetu { get; set; }
        public string UketukeHonban { get; set; }
        public string UketukeEdaban { get; set; }
        public string UketukeDoujuniHugou { get; set; }
        public string UketukeJuniBangou { get; set; }
        public string UketukeDate { get; set; }
        public string SakuseiDate { get; set; }
        #endregion

        #region public メソッド
        /// <summary>
        /// 提供様式を読み込みます。読めなければ項目は変わりません。
        /// </summary>
        public void Load(string filepath)
        {
            // LoadOfferform returns null when the file can't be loaded or its root element is not
            // the offer root, and then nothing below runs.
            TSJTeikyouData data = SikibetuUtil.LoadOfferform(filepath);
            if (data != null)
            {
                // The loaded data writes into this instance; no property is assigned here
                // directly.
                data.DataSetSikibetuTeikyou(this);
            }
        }
        #endregion
    }
}
