/*
 * Keeps one process-wide switch, on by default, that every reader of UseFA shares until SetUseFA
 * changes it.
 */
namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 外字の代わりの字形をPDFのフォントから作るかどうかの切り替え（起動引数 /gaiji=no で作らない）
    /// </summary>
    public static class UdcAlternativeMapFactory
    {
        private static bool _useFA = true;

        /// <summary>
        /// フォントから外字の字形を作るか
        /// </summary>
        public static bool UseFA
        {
            get { return _useFA; }
        }

        public static void SetUseFA(bool useFA)
        {
            _useFA = useFA;
        }
    }
}
