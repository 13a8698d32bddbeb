/*
 * Drives a real-estate registry request after the base class has logged in, through the menu, the
 * request-input page, the confirmation page and the download page. The flags reset in OnNavigate
 * record how far the request has gone. OnPage picks the next action from the page title plus those
 * flags, because the input page is shown again after each prefecture and location click. Location
 * choices go through a TJSSyozaiSelectionCtx built from the request's location text. A page that
 * fits no step ends the navigation with NavigationError.
 */
using System;
using System.Windows.Forms;
using Legal.ToukiJouhouService.DataModel;
using Legal.ToukiJouhouService.UI.Controls.TJSNavigator.WinForms.WebDoc;

namespace Legal.ToukiJouhouService.UI.Controls.TJSNavigator.WinForms
{
    /// <summary>
    /// 不動産登記情報を請求するエンジン：ログイン → 不動産登記情報の請求 → 請求事項入力（都道府県、所在、請求事項）
    /// → 請求事項確認（KakuninMode なら利用者が請求します）→ 登記情報（PDF）のダウンロードで Completed。
    /// 所在は請求の所在の文字から選び、決まらなければ SyozaiSelector で利用者に選ばせます。
    /// </summary>
    public class TJSFudousanNavigatorControl : TJSNavigatorControlBase, ITJSFudousanNavigatorEngine
    {
        /// <summary>
        /// Set once the menu link is clicked; an unrecognized page after that is an error rather
        /// than another menu attempt.
        /// </summary>
        private bool _menuDone;
        private bool _prefectureSelected;
        /// <summary>
        /// Set just before the request items are sent; it gates PDF downloads and turns a return to
        /// the input page into an error.
        /// </summary>
        private bool _submitted;
        /// <summary>
        /// Counts location links followed: 0 gives SiTyouson, 1 gives TyoumeiOoaza, and 2 or more
        /// give TyoumeToAza.
        /// </summary>
        private int _linkCount;
        private TJSSyozaiSelectionCtx _syozai;

        public ITJSFudousanNavigatorEngine Engine
        {
            get { return this; }
        }

        protected override void OnNavigate()
        {
            _menuDone = false;
            _prefectureSelected = false;
            _submitted = false;
            _linkCount = 0;
            _syozai = new TJSSyozaiSelectionCtx(Ctx.FudousanJikou == null ? null : Ctx.FudousanJikou.SyozaiCtx.SyozaiText);
        }

        /// <summary>
        /// 請求事項を送った後のPDFだけを登記情報としてダウンロードします。
        /// </summary>
        protected override bool IsDownload(Uri url)
        {
            return _submitted && base.IsDownload(url);
        }

        protected override void OnPage(HtmlDocument doc, string title)
        {
            if (TJWdFudousanSeikyuuInputPage.IsMatchTitle(title))
            {
                Input(new TJWdFudousanSeikyuuInputPage { HtmlDocument = doc });
            }
            else if (TJWdSeikyuuKakuninPage.IsMatchTitle(title))
            {
                // With KakuninMode on, the page is left for the user to press the request button;
                // the following download page is still handled below, since _submitted is already
                // true.
                if (!KakuninMode)
                {
                    Execute(new TJWdSeikyuuKakuninPage(), TJSCmdType.Seikyuu, null);
                }
            }
            else if (_submitted && TJWdDownloadPage.IsMatchDocument(doc))
            {
                Execute(new TJWdDownloadPage(), TJSCmdType.DownloadContents, null);
            }
            else if (!_menuDone)
            {
                // The first unrecognized page after login is taken as the menu; setting the flag
                // before the click keeps an unknown follow-up page from being clicked as a menu
                // again.
                _menuDone = true;
                Execute(new TJWdMenuPage(), TJSCmdType.MoveToFudousanSeikyuu, null);
            }
            else
            {
                throw new TJSNavigationException("ページを認識できません（" + title + "）", TJSNavigationFinishReason.NavigationError);
            }
        }

        /// <summary>
        /// 請求事項入力画面：都道府県を選び、所在が決まるまでリンクを選び、決まったら請求事項を入れて確認へ進みます。
        /// </summary>
        private void Input(TJWdFudousanSeikyuuInputPage page)
        {
            // Seeing the input page again after submitting means the site sent the form back, so
            // the request was not accepted.
            if (_submitted)
            {
                throw new TJSNavigationException("請求事項が受け付けられませんでした", TJSNavigationFinishReason.NavigationError);
            }
            if (!_prefectureSelected)
            {
                // Set first, so every later visit to the input page goes on to location selection
                // instead of choosing the prefecture again.
                _prefectureSelected = true;
                PrefectureCode prefecture = _syozai.SelectPrefecture(SyozaiSelector);
                if (prefecture == null)
                {
                    throw new TJSNavigationException("都道府県が選択されませんでした", TJSNavigationFinishReason.NavigationError);
                }
                page.GetCmd(TJSCmdType.SelectPrefecture, prefecture.Name).Execute();
            }
            else if (!page.IsSyozaiSelected())
            {
                _syozai.LinkItems = page.GetSyozaiLinkItems();
                // Worked through: first visit uses SiTyouson and raises the count to 1, the second
                // uses TyoumeiOoaza, and the third and later visits use TyoumeToAza.
                _syozai.SentakuMode = _linkCount == 0 ? TJWdSyozaiSentakuMode.SiTyouson
                    : _linkCount == 1 ? TJWdSyozaiSentakuMode.TyoumeiOoaza : TJWdSyozaiSentakuMode.TyoumeToAza;
                _linkCount++;
                TJSWdSyozaiLinkItem item = _syozai.SelectLinkItem(SyozaiSelector);
                if (item == null)
                {
                    throw new TJSNavigationException("所在が選択されませんでした", TJSNavigationFinishReason.NavigationError);
                }
                page.GetCmd(TJSCmdType.SelectSyozai, item).Execute();
            }
            else
            {
                // A tiban code shown on the page, when present, replaces the one copied from the
                // request in Navigate.
                string tibanCode = page.GetInputValue(ToukiJouhouHtmlDocument.NM_p_tibancd);
                if (!string.IsNullOrEmpty(tibanCode))
                {
                    SeikyuuTibanCode = tibanCode;
                }
                // Set before the command runs, so the confirmation and download pages that follow
                // are recognized as part of this request.
                _submitted = true;
                page.GetCmd(TJSCmdType.MoveToSeikyuuJikouKakunin, Ctx.FudousanJikou).Execute();
            }
        }
    }
}
