/*
 * Declares eighteen read-write string properties and no methods. They are grouped by prefix into
 * Gimusya, Bukken and Uketuke fields plus a few single ones, so dates and numbers are all held as
 * text.
 */
namespace Legal.Sikibetu.Teikyou.Model
{
    public interface ISikibetuTeikyou
    {
        string Mokuteki { get; set; }
        string GimusyaSimei { get; set; }
        string GimusyaJuusyo { get; set; }
        string GimusyaBirthDate { get; set; }
        /// <summary>
        /// Holds a single combined string, not a list of entries.
        /// </summary>
        string KenrisyaSummaryStr { get; set; }
        string BukkenSyubetu { get; set; }
        string BukkenKind { get; set; }
        string Syozai { get; set; }
        string Tiban { get; set; }
        string HdoBangou { get; set; }
        string UketukeKubun { get; set; }
        string UketukeSyubetu { get; set; }
        string UketukeHonban { get; set; }
        string UketukeEdaban { get; set; }
        string UketukeDoujuniHugou { get; set; }
        string UketukeJuniBangou { get; set; }
        string UketukeDate { get; set; }
        string SakuseiDate { get; set; }
    }
}
