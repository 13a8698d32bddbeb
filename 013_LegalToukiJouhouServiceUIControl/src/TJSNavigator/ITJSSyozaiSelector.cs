/*
 * Uses a request's location text to choose the prefecture and location links on the input page,
 * and asks a user-facing selector only when the text cannot decide. TJSSyozaiSelectionCtx holds
 * the part of the location text that has not been matched yet. Each automatic choice removes the
 * matched prefix, so later calls match against what is left. The real-estate navigator sets
 * LinkItems and SentakuMode before each SelectLinkItem call. The same context object is passed to
 * the selector, so it can show the candidates and the remaining text.
 */
using System.Windows.Forms;
using Legal.ToukiJouhouService.DataModel;

namespace Legal.ToukiJouhouService.UI.Controls.TJSNavigator
{
    /// <summary>
    /// 所在を利用者に選ばせる（選ばなければnull）
    /// </summary>
    public interface ITJSSyozaiSelector
    {
        PrefectureCode SelectPrefecture(ITJSSyozaiSelectionCtx ctx);

        TJSWdSyozaiLinkItem SelectLinkItem(ITJSSyozaiSelectionCtx ctx);
    }

    /// <summary>
    /// 所在の選択の状況
    /// </summary>
    public interface ITJSSyozaiSelectionCtx
    {
        /// <summary>
        /// 選べる所在
        /// </summary>
        TJSWdSyozaiLinkItem[] LinkItems { get; }

        /// <summary>
        /// Which level of the location is being chosen; the real-estate navigator derives it from
        /// how many location links it has already followed.
        /// </summary>
        TJWdSyozaiSentakuMode SentakuMode { get; }

        /// <summary>
        /// 請求の所在のうち、まだ選んでいない部分
        /// </summary>
        string SyozaiText { get; }
    }

    /// <summary>
    /// 所在の選択の段階
    /// </summary>
    public enum TJWdSyozaiSentakuMode
    {
        SiTyouson,
        TyoumeiOoaza,
        TyoumeToAza,
    }

    /// <summary>
    /// 請求事項入力画面の所在のリンク
    /// </summary>
    public class TJSWdSyozaiLinkItem
    {
        public TJSWdSyozaiLinkItem(string text, HtmlElement element)
        {
            Text = text;
            Element = element;
        }

        /// <summary>
        /// リンクの文字（市区町村名など）
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// The anchor clicked when this item is chosen; TJWdPageBase.GetCmd refuses an item whose
        /// Element is null.
        /// </summary>
        public HtmlElement Element { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// 請求の所在から選ぶ所在の選択：所在の文字で決まるものはそれを選び（選んだ部分を SyozaiText から除きます）、
    /// 決まらなければ利用者に選ばせます。
    /// </summary>
    public class TJSSyozaiSelectionCtx : ITJSSyozaiSelectionCtx
    {
        public TJSSyozaiSelectionCtx(string syozaiText)
        {
            // A null location becomes empty, so the StartsWith and Substring calls below never see
            // null; an empty remainder matches no link, and the choice then goes to the selector.
            SyozaiText = syozaiText ?? string.Empty;
        }

        public TJSWdSyozaiLinkItem[] LinkItems { get; set; }

        public TJWdSyozaiSentakuMode SentakuMode { get; set; }

        public string SyozaiText { get; private set; }

        /// <summary>
        /// 所在が都道府県名で始まればその都道府県、でなければ selector が選んだもの（selector が無ければnull）。
        /// </summary>
        public PrefectureCode SelectPrefecture(ITJSSyozaiSelector selector)
        {
            PrefectureCode.SplitSyozaiResult split = PrefectureCode.SplitSyozai(SyozaiText);
            if (split.Prefecture != null)
            {
                SyozaiText = split.Rest;
                return split.Prefecture;
            }
            return selector == null ? null : selector.SelectPrefecture(this);
        }

        /// <summary>
        /// LinkItems のうち、所在の残りがその文字で始まる最も長いもの。無ければ selector が選んだもの（selector が無ければnull）。
        /// </summary>
        public TJSWdSyozaiLinkItem SelectLinkItem(ITJSSyozaiSelector selector)
        {
            TJSWdSyozaiLinkItem found = null;
            // The longest match wins, compared ordinally: with remainder "ABCD" and links "A" and
            // "AB", both match and "AB" (length 2) replaces "A" (length 1), leaving "CD". On a tie
            // in length the earlier item is kept.
            foreach (TJSWdSyozaiLinkItem item in LinkItems)
            {
                if (!string.IsNullOrEmpty(item.Text) && SyozaiText.StartsWith(item.Text, System.StringComparison.Ordinal)
                    && (found == null || item.Text.Length > found.Text.Length))
                {
                    found = item;
                }
            }
            if (found != null)
            {
                // Removing the match means the links on the next page are compared only with the
                // part not yet used.
                SyozaiText = SyozaiText.Substring(found.Text.Length);
                return found;
            }
            return selector == null ? null : selector.SelectLinkItem(this);
        }
    }
}
