namespace Legal.TokiGWAppLib
{
    /// <summary>
    /// 登記情報GWアプリの実行コンテキストの基底：セッション情報（TokiGWSessionCtx）の依頼を実行し、結果をセッションに書きます。
    /// </summary>
    public abstract class TokiGWAppCtx
    {
        protected TokiGWAppCtx(TokiGWSessionCtx sessionCtx)
        {
            _sessionCtx = sessionCtx;
        }

        private readonly TokiGWSessionCtx _sessionCtx;

        /// <summary>
        /// セッション情報
        /// </summary>
        public TokiGWSessionCtx SessionCtx
        {
            get { return _sessionCtx; }
        }

        /// <summary>
        /// Run がウィンドウを出して戻り、ウィンドウを閉じるまでアプリを続けるか（false なら Run を終えたらアプリも終わります）
        /// </summary>
        public virtual bool IsMessageLoopTypeApp
        {
            get { return false; }
        }

        /// <summary>
        /// 依頼を実行します。
        /// </summary>
        public abstract void Run();
    }
}
