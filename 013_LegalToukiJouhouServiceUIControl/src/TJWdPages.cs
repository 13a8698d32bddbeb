/*
 * Page objects for a registration-information web service, each wrapping a loaded HtmlDocument
 * through TJWdPageBase. A navigator can recognise the current page with a static IsMatchTitle,
 * which checks the page title, or, for the PDF page, with IsMatchDocument, which checks the
 * document's links. It then asks that page for a command through GetCmd. Each GetCmd handles only
 * its own command types: it finds the form elements, writes input values straight into the page,
 * and returns a TJCmdClickOrOnClick for the button or link to press; any other command type goes
 * to the base class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Legal.ToukiJouhouService.DataModel;

namespace Legal.ToukiJouhouService.UI.Controls.TJSNavigator.WinForms.WebDoc
{
    /// <summary>
    /// 利用者ID入力画面：利用者IDとパスワードを入れてログインします。
    /// </summary>
    internal class TJWdLoginPage : TJWdPageBase
    {
        const string PageTitle = "利用者ID入力";

        public static bool IsMatchTitle(string htmlTitle)
        {
            return IsMatchTitle(htmlTitle, PageTitle);
        }

        public TJWdLoginPage()
            : base(TJSWebDocType.TJWdLogin)
        {
        }

        /// <summary>
        /// Fills the login form and returns the click on the login button. If args is not a
        /// TJSUserAccount, navigation fails with NavigationError before the page is touched.
        /// </summary>
        public override ITJSCmd GetCmd(TJSCmdType cmdType, object args)
        {
            if (cmdType != TJSCmdType.Login)
            {
                return base.GetCmd(cmdType, args);
            }
            TJSUserAccount account = args as TJSUserAccount;
            if (account == null)
            {
                throw new TJSNavigationException("利用者が指定されていません", TJSNavigationFinishReason.NavigationError);
            }
            // The first text input is taken as the user ID and the first password input as the
            // password; when either list is empty, null is passed to Required along with that
            // field's label.
            List<HtmlElement> ids = GetInputs("text");
            List<HtmlElement> passwords = GetInputs("password");
            HtUtil.SetAttrValue(Required(ids.Count > 0 ? ids[0] : null, "利用者ID"), account.UserID);
            HtUtil.SetAttrValue(Required(passwords.Count > 0 ? passwords[0] : null, "パスワード"), account.Password);
            return new TJCmdClickOrOnClick(Required(FindButton("ログイン", null), "ログインボタン"));
        }
    }

    /// <summary>
    /// ログイン後のページ：請求やパスワードの変更へのリンクをたどります。
    /// </summary>
    internal class TJWdMenuPage : TJWdPageBase
    {
        public TJWdMenuPage()
            : base(TJSWebDocType.TJWdMenu)
        {
        }

        public override ITJSCmd GetCmd(TJSCmdType cmdType, object args)
        {
            // Each menu command follows the anchor FindAnchor returns for its keyword, for example
            // 不動産 for MoveToFudousanSeikyuu; commands not listed here go to the base class.
            switch (cmdType)
            {
                case TJSCmdType.MoveToFudousanSeikyuu:
                    return new TJCmdClickOrOnClick(Required(FindAnchor("不動産"), "不動産登記情報の請求へのリンク"));
                case TJSCmdType.MoveToSyougyouSeikyuu:
                    return new TJCmdClickOrOnClick(Required(FindAnchor("商業"), "商業・法人登記情報の請求へのリンク"));
                case TJSCmdType.MoveToPasswordChange:
                    return new TJCmdClickOrOnClick(Required(FindAnchor("パスワード"), "パスワード変更へのリンク"));
                default:
                    return base.GetCmd(cmdType, args);
            }
        }
    }

    /// <summary>
    /// 請求事項確認画面：請求のボタンを押します。
    /// </summary>
    internal class TJWdSeikyuuKakuninPage : TJWdPageBase
    {
        const string PageTitle = "請求事項確認";

        public static bool IsMatchTitle(string htmlTitle)
        {
            return IsMatchTitle(htmlTitle, PageTitle);
        }

        public TJWdSeikyuuKakuninPage()
            : base(TJSWebDocType.TJWdSeikyuuKakunin)
        {
        }

        public override ITJSCmd GetCmd(TJSCmdType cmdType, object args)
        {
            if (cmdType != TJSCmdType.Seikyuu)
            {
                return base.GetCmd(cmdType, args);
            }
            return new TJCmdClickOrOnClick(Required(FindButton("請求", "戻"), "請求ボタン"));
        }
    }

    /// <summary>
    /// 取得した登記情報のページ：PDFへのリンクがあるページ。リンクを開くとナビゲータがダウンロードします。
    /// </summary>
    internal class TJWdDownloadPage : TJWdPageBase
    {
        public static bool IsMatchDocument(HtmlDocument doc)
        {
            // A throwaway page instance is built only so FindPdfAnchor can be reused on doc; the
            // document matches when at least one PDF link exists.
            return new TJWdDownloadPage { HtmlDocument = doc }.FindPdfAnchor() != null;
        }

        public TJWdDownloadPage()
            : base(TJSWebDocType.TJWdDownload)
        {
        }

        public override ITJSCmd GetCmd(TJSCmdType cmdType, object args)
        {
            if (cmdType != TJSCmdType.DownloadContents)
            {
                return base.GetCmd(cmdType, args);
            }
            return new TJCmdClickOrOnClick(Required(FindPdfAnchor(), "登記情報へのリンク"));
        }

        /// <summary>
        /// Returns the first anchor, in the order GetAnchorElements gives them, whose href path
        /// ends in .pdf, or null. Query and fragment are cut off first, so "files/a.PDF?id=3#p"
        /// becomes "files/a.PDF" and matches case-insensitively; a missing href counts as empty and
        /// never matches.
        /// </summary>
        HtmlElement FindPdfAnchor()
        {
            foreach (HtmlElement anchor in HtUtil.GetAnchorElements(HtmlDocument))
            {
                string href = HtUtil.GetAttrHRef(anchor) ?? string.Empty;
                if (href.Split('?', '#')[0].EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                {
                    return anchor;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// パスワード変更画面：現在のパスワードと新しいパスワード（確認用にもう一度）を入れて変更します。
    /// </summary>
    internal class TJWdPasswordChangePage : TJWdPageBase
    {
        const string PageTitle = "パスワード変更";

        public static bool IsMatchTitle(string htmlTitle)
        {
            return IsMatchTitle(htmlTitle, PageTitle);
        }

        public TJWdPasswordChangePage()
            : base(TJSWebDocType.TJWdPasswordChange)
        {
        }

        /// <summary>
        /// パスワードの入力欄がある（無ければ変更を終えたページ）
        /// </summary>
        public bool HasPasswordInputs()
        {
            return GetInputs("password").Count > 0;
        }

        /// <summary>
        /// ChangePassword の args は { 現在のパスワード, 新しいパスワード }
        /// </summary>
        public override ITJSCmd GetCmd(TJSCmdType cmdType, object args)
        {
            if (cmdType != TJSCmdType.ChangePassword)
            {
                return base.GetCmd(cmdType, args);
            }
            string[] passwords = args as string[];
            List<HtmlElement> inputs = GetInputs("password");
            // The page must show exactly three password inputs, used in order as current, new and
            // confirmation; if args is null, is not a two-element string array, or any other
            // number of inputs is found, navigation fails with NavigationError.
            if (passwords == null || passwords.Length != 2 || inputs.Count != 3)
            {
                throw new TJSNavigationException("パスワードの入力欄が認識できません", TJSNavigationFinishReason.NavigationError);
            }
            HtUtil.SetAttrValue(inputs[0], passwords[0]);
            HtUtil.SetAttrValue(inputs[1], passwords[1]);
            // The confirmation field receives the new password again, so both new-password inputs
            // hold the same value.
            HtUtil.SetAttrValue(inputs[2], passwords[1]);
            return new TJCmdClickOrOnClick(Required(FindButton("変更", null), "変更ボタン"));
        }
    }
}
