using System;

namespace Legal.ToukiJouhouService.UI.Controls.TJSNavigator
{
    /// <summary>
    /// ナビゲーションが終わった理由
    /// </summary>
    public enum TJSNavigationFinishReason
    {
        /// <summary>
        /// 登記情報を取得した
        /// </summary>
        Completed,

        /// <summary>
        /// 物件の所在の情報（インフォーマ）を取得した
        /// </summary>
        AutoComplete,

        /// <summary>
        /// 利用者の設定（パスワードの変更）を終えた
        /// </summary>
        Finished,

        /// <summary>
        /// 登記情報提供サービスとのセッションが切れた
        /// </summary>
        SessionTimeout,

        /// <summary>
        /// ページを進められなかった
        /// </summary>
        NavigationError,
    }

    /// <summary>
    /// ナビゲーションの終了
    /// </summary>
    public class TJSNavigationFinishedEventArgs : EventArgs
    {
        public TJSNavigationFinishedEventArgs(TJSNavigationFinishReason reason, string message)
        {
            Reason = reason;
            Message = message;
        }

        public TJSNavigationFinishReason Reason { get; private set; }

        /// <summary>
        /// エラーの説明（パスワードの変更を終えたときは新しいパスワード）
        /// </summary>
        public string Message { get; private set; }
    }

    /// <summary>
    /// 請求の開始
    /// </summary>
    public class TJSSeikyuuStartEventArgs : EventArgs
    {
    }
}
