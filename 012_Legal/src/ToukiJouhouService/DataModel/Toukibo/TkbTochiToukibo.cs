/*
 * Models a land register. TkbTochiToukibo owns one TkbTochiHyoudaibu, whose TochiToukiLines hold
 * the recorded rows of lot number, land category and area. GetCurrentToukiLine merges those rows
 * into one current row, and OnSetKyeInfo takes that row's lot number as the key. The two cell
 * classes at the end build parser objects from their RawText when asked.
 */
using System.Collections.Generic;

namespace Legal.ToukiJouhouService.DataModel.Toukibo
{
    /// <summary>
    /// 土地用の登記簿データ
    /// </summary>
    public class TkbTochiToukibo : TkbFudousanToukibo
    {
        TkbTochiHyoudaibu _hyoudaibu;

        public TkbTochiToukibo(TkbFormat fmt)
            : base(fmt)
        {
            // The same instance is returned by both TochiHyoudaibu and the base-typed Hyoudaibu
            // override.
            _hyoudaibu = new TkbTochiHyoudaibu();
        }

        public TkbTochiHyoudaibu TochiHyoudaibu
        {
            get { return _hyoudaibu; }
        }

        /// <summary>
        /// 表題部の参照
        /// </summary>
        public override TkbHyoudaibu Hyoudaibu
        {
            get { return _hyoudaibu; }
        }

        protected override void OnSetKyeInfo(TJSKeyInfoBag keyInfo)
        {
            // The base key info is filled first. ChibanOrKaoku then comes from the merged current
            // row, so it holds the lot number of the last row where that cell is valid.
            base.OnSetKyeInfo(keyInfo);

            keyInfo.ChibanOrKaoku = this.TochiHyoudaibu.TochiToukiLines.GetCurrentToukiLine().Chiban.GetPlainVarString();
        }
    }

    /// <summary>
    /// 土地用の登記簿の表題部
    /// </summary>
    public class TkbTochiHyoudaibu : TkbHyoudaibu
    {
        public TkbTochiHyoudaibu()
        {
            // Both members start non-null, so rows can be added and cells read without null
            // checks.
            this.HitsukaiTokutei = new TkbSingleLineToukiItemCell();
            this.TochiToukiLines = new TkbTochiToukiLineCollection();
        }

        /// <summary>
        /// 筆界特定
        /// </summary>
        public TkbSingleLineToukiItemCell HitsukaiTokutei { get; set; }

        /// <summary>
        /// 表題部の土地の記録
        /// </summary>
        public TkbTochiToukiLineCollection TochiToukiLines { get; set; }
    }

    /// <summary>
    /// 土地用の登記簿の1レコード分
    /// </summary>
    public class TkbTochiToukiLine : TkbHyoudaiToukiLineBase
    {
        public TkbTochiToukiLine()
        {
            this.Chiban = new TkbSingleLineToukiItemCell();
            this.Chimoku = new TkbSingleLineToukiItemCell();
            this.Chiseki = new TkbMensekiItemCell();
        }

        /// <summary>
        /// 地番
        /// </summary>
        public TkbSingleLineToukiItemCell Chiban { get; set; }

        /// <summary>
        /// 地目
        /// </summary>
        public TkbSingleLineToukiItemCell Chimoku { get; set; }

        /// <summary>
        /// 地積
        /// </summary>
        public TkbMensekiItemCell Chiseki { get; set; }
    }

    /// <summary>
    /// 土地用の登記簿の1レコード分のコレクション
    /// </summary>
    public class TkbTochiToukiLineCollection : List<TkbTochiToukiLine>
    {
        /// <summary>
        /// 現在を含めた全てのレコードから、横方向の現在レコードを作成する
        /// </summary>
        /// <returns></returns>
        public TkbTochiToukiLine GetCurrentToukiLine()
        {
            // Starts with fresh cells, so a column that has no valid entry in any row still yields
            // a cell.
            TkbTochiToukiLine tt = new TkbTochiToukiLine();

            // Rows are read in list order, and each valid cell replaces the one before it. Each
            // column therefore takes its value from the last row where it is valid; e.g. rows (A,
            // X, 100) and (invalid, Y, invalid) merge to (A, Y, 100).
            foreach (TkbTochiToukiLine l in this)
            {
                if (l.Chiban.IsYuukouCell())
                {
                    tt.Chiban = l.Chiban;
                }
                if (l.Chimoku.IsYuukouCell())
                {
                    tt.Chimoku = l.Chimoku;
                }
                if (l.Chiseki.IsYuukouCell())
                {
                    tt.Chiseki = l.Chiseki;
                }
            }

            return tt;
        }
    }

    /// <summary>
    /// 権利者用のその他。二つ以上の情報を含んでいる。
    /// </summary>
    public class TkbKenrisyaSonotaCell : TkbToukiItemCell
    {
        public TkbKenribuToukiJikouItems GetToukiJikouItems()
        {
            // Each call builds a new TkbKenribuToukiJikouItems from the current RawText.
            return new TkbKenribuToukiJikouItems(this.RawText);
        }
    }

    /// <summary>
    /// 権利部の登記事項の1項目
    /// </summary>
    public class TkbKenribuToukiJikouItem : TkbToukiItemCell
    {
        public TkbKenribuToukiJikouValue GetValue()
        {
            // Each call builds a new value object from the current RawText.
            return new TkbKenribuToukiJikouValue(this.RawText);
        }
    }
}
