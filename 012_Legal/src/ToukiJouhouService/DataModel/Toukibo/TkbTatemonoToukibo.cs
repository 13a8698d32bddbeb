/*
 * Holds the parsed building and company registers. The building register keeps one title section,
 * reached through both TatemonoHyoudaibu and the base Hyoudaibu, and passes its house number on to
 * the key information.
 */
namespace Legal.ToukiJouhouService.DataModel.Toukibo
{
    /// <summary>
    /// 建物（区分建物を含む）の登記簿データ
    /// </summary>
    public class TkbTatemonoToukibo : TkbFudousanToukibo
    {
        /// <summary>
        /// One instance backs both properties, so what an analyzer writes through TatemonoHyoudaibu
        /// is exactly what readers of Hyoudaibu see.
        /// </summary>
        private readonly TkbTatemonoHyoudaibu _hyoudaibu = new TkbTatemonoHyoudaibu();

        public TkbTatemonoToukibo(TkbFormat fmt)
            : base(fmt)
        {
        }

        public TkbTatemonoHyoudaibu TatemonoHyoudaibu
        {
            get { return _hyoudaibu; }
        }

        public override TkbHyoudaibu Hyoudaibu
        {
            get { return _hyoudaibu; }
        }

        protected override void OnSetKyeInfo(TJSKeyInfoBag keyInfo)
        {
            base.OnSetKyeInfo(keyInfo);

            // Only a cell that has content and no blank mark sets ChibanOrKaoku. Otherwise, the
            // value already in keyInfo is left as it is.
            if (_hyoudaibu.KaokuBangou.IsYuukouCell())
            {
                keyInfo.ChibanOrKaoku = _hyoudaibu.KaokuBangou.GetPlainVarString();
            }
        }
    }

    /// <summary>
    /// 建物の登記簿の表題部
    /// </summary>
    public class TkbTatemonoHyoudaibu : TkbHyoudaibu
    {
        public TkbTatemonoHyoudaibu()
        {
            KaokuBangou = new TkbSingleLineToukiItemCell();
        }

        /// <summary>
        /// 家屋番号
        /// </summary>
        public TkbSingleLineToukiItemCell KaokuBangou { get; private set; }
    }

    /// <summary>
    /// 商業・法人の登記簿データ
    /// </summary>
    public class TkbSyougyouToukibo : TkbToukibo
    {
        public TkbSyougyouToukibo(TkbFormat fmt)
            : base(fmt)
        {
            Syougou = new TkbSingleLineToukiItemCell();
        }

        /// <summary>
        /// 商号（名称）
        /// </summary>
        public TkbSingleLineToukiItemCell Syougou { get; private set; }
    }
}
