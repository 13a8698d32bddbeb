/*
 * Names the nine register layouts. Each static TkbFormat holds the matching TkbFormatID, and the
 * private constructor makes these fields the only instances. Formats can therefore be compared by
 * reference and switched on through FormatID.
 */
namespace Legal.ToukiJouhouService.DataModel.Toukibo
{
    /// <summary>
    /// 登記簿の形式の識別子
    /// </summary>
    public enum TkbFormatID
    {
        TochiF1,
        TochiF2,
        TatemonoF1,
        TatemonoF2,
        KubunF1,
        KubunF2,
        Kaisya,
        Houjin,
        Kumiai,
    }

    /// <summary>
    /// 登記簿の形式（土地・建物・区分建物は新旧2種、商業・法人は会社・法人・組合）
    /// </summary>
    public class TkbFormat
    {
        public static readonly TkbFormat TochiF1 = new TkbFormat(TkbFormatID.TochiF1);
        public static readonly TkbFormat TochiF2 = new TkbFormat(TkbFormatID.TochiF2);
        public static readonly TkbFormat TatemonoF1 = new TkbFormat(TkbFormatID.TatemonoF1);
        public static readonly TkbFormat TatemonoF2 = new TkbFormat(TkbFormatID.TatemonoF2);
        public static readonly TkbFormat KubunF1 = new TkbFormat(TkbFormatID.KubunF1);
        public static readonly TkbFormat KubunF2 = new TkbFormat(TkbFormatID.KubunF2);
        public static readonly TkbFormat Kaisya = new TkbFormat(TkbFormatID.Kaisya);
        public static readonly TkbFormat Houjin = new TkbFormat(TkbFormatID.Houjin);
        public static readonly TkbFormat Kumiai = new TkbFormat(TkbFormatID.Kumiai);

        /// <summary>
        /// Because the constructor is private, no other TkbFormat can exist, and code that receives
        /// a format can rely on it being one of the nine fields.
        /// </summary>
        private TkbFormat(TkbFormatID id)
        {
            FormatID = id;
        }

        public TkbFormatID FormatID { get; private set; }
    }
}
