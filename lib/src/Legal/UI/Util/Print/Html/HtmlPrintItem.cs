namespace Legal.UI.Util.Print.Html
{
    /// <summary>
    /// 一括印刷の1項目：表題と、印刷するHTMLファイル。
    /// </summary>
    public class HtmlPrintItem
    {
        /// <summary>
        /// 表題（一括印刷ダイアログの一覧に出ます）
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 印刷するHTMLファイルのパス
        /// </summary>
        public string FilePath { get; set; }
    }
}
