namespace Legal.Tokinet.ToukiOnline.ShinseiEditor
{
    /// <summary>
    /// 申請の表示の場面
    /// </summary>
    public enum AnkenPreviewMode
    {
        /// <summary>作成した申請（送信済の申請の確認）</summary>
        Creating,
        /// <summary>一覧から順に確認する</summary>
        ShoriJokyo,
    }

    /// <summary>
    /// 申請の表示を閉じたときの選択
    /// </summary>
    public enum AnkenPreviewResult
    {
        /// <summary>編集する</summary>
        Edit,
        /// <summary>次の申請へ</summary>
        Next,
        /// <summary>やめる</summary>
        Quit,
    }
}
