namespace Legal.Tokinet.Exchanger.DataModel.Exchange
{
    /// <summary>
    /// 入力Zipから取り込む案件の1件（AnkenImportCtx が保持します）。
    /// </summary>
    internal class ImportAnkenItem
    {
        /// <summary>
        /// 入力Zipの中の案件のZipファイル名（export.xml のファイル名）
        /// </summary>
        public string ZipFileName { get; set; }

        /// <summary>
        /// 案件のZipを展開したフォルダ
        /// </summary>
        public string AnkenFolderPath { get; set; }
    }
}
