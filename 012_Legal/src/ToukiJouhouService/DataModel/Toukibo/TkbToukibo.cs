namespace Legal.ToukiJouhouService.DataModel.Toukibo
{
    /// <summary>
    /// 登記簿データ（解析の結果）
    /// </summary>
    public abstract class TkbToukibo
    {
        protected TkbToukibo(TkbFormat fmt)
        {
            Format = fmt;
        }

        /// <summary>
        /// 登記簿の形式
        /// </summary>
        public TkbFormat Format { get; private set; }

        /// <summary>
        /// 登記簿から分かる鍵情報（地番・家屋番号など）を設定します。
        /// </summary>
        public void SetKeyInfo(TJSKeyInfoBag keyInfo)
        {
            OnSetKyeInfo(keyInfo);
        }

        /// <summary>
        /// 鍵情報を設定します。登記簿の種類ごとに設定するものを加えます。
        /// </summary>
        protected virtual void OnSetKyeInfo(TJSKeyInfoBag keyInfo)
        {
        }
    }

    /// <summary>
    /// 不動産（土地・建物）の登記簿データ
    /// </summary>
    public abstract class TkbFudousanToukibo : TkbToukibo
    {
        protected TkbFudousanToukibo(TkbFormat fmt)
            : base(fmt)
        {
        }

        /// <summary>
        /// 表題部
        /// </summary>
        public abstract TkbHyoudaibu Hyoudaibu { get; }
    }

    /// <summary>
    /// 登記簿の表題部
    /// </summary>
    public abstract class TkbHyoudaibu
    {
    }

    /// <summary>
    /// 表題部の1レコード分
    /// </summary>
    public abstract class TkbHyoudaiToukiLineBase
    {
    }
}
