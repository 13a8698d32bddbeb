namespace Legal.TokiGWAppLib
{
    /// <summary>
    /// 登デポ共通納品を行うためのインターフェイス
    /// </summary>
    public interface ITokiGWSessionResult
    {
         /// <summary>
        /// 共通納品が同期的かどうか
        /// </summary>
        bool ResultIsSync { get; }
        
        /// <summary>
        /// Informerファイルのパスを返す
        /// </summary>
        /// <returns></returns>
        string[] GetInformerFiles();
    }
}
