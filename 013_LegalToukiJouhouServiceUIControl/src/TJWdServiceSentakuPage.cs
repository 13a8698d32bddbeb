/*
 * Recognizes the service selection page and builds the command that follows the link to the user
 * ID entry page. GetCmd first checks whether the document title equals the longer
 * electronic-application title. If so, it picks a link by anchor text alone and ignores the
 * argument. Otherwise it needs a TJSUserAccountType argument to choose between the links for the
 * two account types. Every other command goes to the base class.
 */
using System;
using System.Windows.Forms;
using Legal.ToukiJouhouService.DataModel;

namespace Legal.ToukiJouhouService.UI.Controls.TJSNavigator.WinForms.WebDoc
{
    internal class TJWdServiceSentakuPage
        : TJWdPageBase
    {
        const string PageTitleWithSyoukaiBangou = "電子申請サービス選択画面";
        const string PageTitle = "サービス選択画面";

        /// <summary>
        /// Only the shorter title is passed to the base check; the longer title is used only inside
        /// GetCmd.
        /// </summary>
        public static bool IsMatchTitle(string htmlTitle)
        {
            return IsMatchTitle(htmlTitle, PageTitle);
        }

        public TJWdServiceSentakuPage()
            : base(TJSWebDocType.TJWdServiceSentaku)
        {
        }

        public override ITJSCmd GetCmd(TJSCmdType cmdType, object args)
        {
            switch (cmdType)
            {
                case TJSCmdType.MoveToLoginPage:
                    // The branch taken depends on the document title, not on the argument.
                    if (WithSyoukaiBangou())
                    {
                        HtmlElement anchor = GetWithSyoukaiBangouLoginPageAnchorElement();
                        if (anchor == null)
                        {
                            throw new TJSNavigationException(
                                "利用者ID入力画面へのリンクがありません", TJSNavigationFinishReason.NavigationError);
                        }
                        return new TJCmdClickOrOnClick(anchor);
                    }
                    else
                    {
                        // Only this branch uses the argument. A null or wrongly typed value
                        // becomes a navigation exception, with a failed cast kept as the inner
                        // exception.
                        if (args == null)
                        {
                            throw new TJSNavigationException(
                                "利用者タイプが指定されていません", TJSNavigationFinishReason.NavigationError);
                        }

                        TJSUserAccountType usrType;
                        try
                        {
                            usrType = (TJSUserAccountType)args;
                        }
                        catch (Exception e)
                        {
                            throw new TJSNavigationException(
                                "利用者タイプが設定できませんでした", TJSNavigationFinishReason.NavigationError, e);
                        }
                        // A null anchor, including for an account type the lookup does not handle,
                        // is reported as a missing link.
                        HtmlElement anchor = GetLoginPageAnchorElement(usrType);
                        if (anchor == null)
                        {
                            throw new TJSNavigationException(
                                "利用者ID入力画面へのリンクがありません", TJSNavigationFinishReason.NavigationError);
                        }
                        return new TJCmdClickOrOnClick(anchor);
                    }

                default:
                    return base.GetCmd(cmdType, args);
            }
        }

        /// <summary>
        /// True only when the title equals the longer title exactly, ignoring case.
        /// </summary>
        bool WithSyoukaiBangou()
        {
            string title = HtmlDocument.Title;
            if (title.Equals(PageTitleWithSyoukaiBangou, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the first anchor with a non-empty href whose text contains the registered-use
        /// label, or null.
        /// </summary>
        HtmlElement GetWithSyoukaiBangouLoginPageAnchorElement()
        {
            foreach (HtmlElement anchor in HtUtil.GetAnchorElements(HtmlDocument))
            {
                string href = HtUtil.GetAttrHRef(anchor);
                if (string.IsNullOrEmpty(href))
                {
                    continue;
                }

                string text = anchor.InnerText;
                if (string.IsNullOrEmpty(text))
                {
                    continue;
                }

                if (text.IndexOf("登録利用") >= 0)
                {
                    return anchor;
                }
            }
            return null;
        }

        /// <summary>
        /// Applies the same href and text filters as above, then matches the label for the
        /// requested account type.
        /// </summary>
        HtmlElement GetLoginPageAnchorElement(TJSUserAccountType usrType)
        {
            foreach (HtmlElement anchor in HtUtil.GetAnchorElements(HtmlDocument))
            {
                string href = HtUtil.GetAttrHRef(anchor);
                if (string.IsNullOrEmpty(href))
                {
                    continue;
                }

                string text = anchor.InnerText;
                if (string.IsNullOrEmpty(text))
                {
                    continue;
                }

                // Only HouzinUser and KojinUser have a label; any other account type matches no
                // anchor and yields null.
                switch (usrType)
                {
                    case TJSUserAccountType.HouzinUser:
                        if (text.IndexOf("法人利用者") >= 0)
                        {
                            return anchor;
                        }
                        break;
                    case TJSUserAccountType.KojinUser:
                        if (text.IndexOf("個人利用者") >= 0)
                        {
                            return anchor;
                        }
                        break;
                }
            }
            return null;
        }
    }
}
