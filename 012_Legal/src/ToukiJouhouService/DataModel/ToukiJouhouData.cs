namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 登記情報の本文（謄本データのテキスト、各行の末尾に CR+LF）
    /// </summary>
    public class ToukiJouhouData
    {
        public string Text { get; set; }
    }
}
