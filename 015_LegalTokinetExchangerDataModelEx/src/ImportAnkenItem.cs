namespace Legal.Tokinet.Exchanger.DataModel.Exchange
{
    /// <summary>
    /// 入力Zipから取り込む案件の1件（AnkenImportCtx が保持します）。
    /// </summary>
    internal class ImportAnkenItem
    {
    }
}
