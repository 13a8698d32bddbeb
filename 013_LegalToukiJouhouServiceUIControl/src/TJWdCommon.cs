/*
 * Holds the vocabulary shared by the page wrappers: which page is shown, which action to take on
 * it, and the command object that performs the action. TJSNavigationException is what page steps
 * throw to stop navigation. The navigator's Run turns its Reason and Message into the finish
 * event. The remaining interfaces describe the input page's location state and access to
 * downloaded registry content.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Legal.ToukiJouhouService.UI.Controls.TJSNavigator.WinForms.WebDoc
{
    /// <summary>
    /// ページの種類
    /// </summary>
    internal enum TJSWebDocType
    {
        TJWdServiceSentaku,
        TJWdLogin,
        TJWdMenu,
        TJWdFudousanSeikyuuMain,
        TJWdSeikyuuKakunin,
        TJWdDownload,
        TJWdPasswordChange,
    }

    /// <summary>
    /// ページでの操作の種類
    /// </summary>
    internal enum TJSCmdType
    {
        MoveToLoginPage,
        Login,
        MoveToFudousanSeikyuu,
        MoveToSyougyouSeikyuu,
        MoveToPasswordChange,
        SelectPrefecture,
        SelectSyozai,
        MoveToSeikyuuJikouKakunin,
        Seikyuu,
        DownloadContents,
        ChangePassword,
    }

    /// <summary>
    /// ページでの操作
    /// </summary>
    internal interface ITJSCmd
    {
        void Execute();
    }

    /// <summary>
    /// 要素をクリックする操作
    /// </summary>
    internal class TJCmdClickOrOnClick : ITJSCmd
    {
        /// <summary>
        /// The command keeps only the element; nothing is clicked until Execute is called.
        /// </summary>
        private readonly HtmlElement _element;

        public TJCmdClickOrOnClick(HtmlElement element)
        {
            _element = element;
        }

        public void Execute()
        {
            HtUtil.ClickOrOnClick(_element);
        }
    }

    /// <summary>
    /// ページを進められないとき（Reason がナビゲーションの終わった理由になります）
    /// </summary>
    [Serializable]
    internal class TJSNavigationException : Exception
    {
        public TJSNavigationException(string message, TJSNavigationFinishReason reason)
            : this(message, reason, null)
        {
        }

        public TJSNavigationException(string message, TJSNavigationFinishReason reason, Exception innerException)
            : base(message, innerException)
        {
            Reason = reason;
        }

        /// <summary>
        /// The navigators throw with NavigationError or SessionTimeout, and this value becomes the
        /// reason of the finish event.
        /// </summary>
        public TJSNavigationFinishReason Reason { get; private set; }
    }

    /// <summary>
    /// 請求事項入力画面
    /// </summary>
    internal interface ITJSWebDocFudousanSeikyuuInput
    {
        /// <summary>
        /// 所在（登記所）が決まっているか
        /// </summary>
        bool IsSyozaiSelected();
    }

    /// <summary>
    /// 取得した登記情報
    /// </summary>
    internal interface ITJSContentsAccesor
    {
        Stream GetToukiJouhouStream();

        /// <summary>
        /// When true, OnDownloaded in the navigator base stops with NavigationError instead of
        /// saving the content.
        /// </summary>
        bool IsErrorContents { get; }

        object GetWindowsFormsHtmlDocumentImplementation();
    }
}
