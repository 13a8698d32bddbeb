/*
 * Top-level view model for the online application list. It builds one OLShinseiIchiranVM per
 * application type (Otsugou, Kyoutaku, SKouken), and each gets this object as its parent. All
 * properties are set only in the constructor.
 */
using System.Windows;
using Legal.Tokinet.OnlineShinsei.Shinsei;

namespace Legal.Tokinet.OnlineShinsei.UI
{
    /// <summary>
    /// オンライン申請一覧の画面：申請種別ごとの一覧（乙号・供託・成年後見のタブ）を持ちます。
    /// </summary>
    public class OLShinseiIchiransVM
    {
        public OLShinseiIchiransVM(OLShinseiIchiranCtx ctx, Window window)
        {
            // タブの一覧は Ctx と Window を読むので先に設定する
            this.Ctx = ctx;
            this.Window = window;
            // Each list model receives this parent, so it can reach Ctx and Window through it.
            this.OtsugouData = new OLShinseiIchiranVM(this, OLShinseiType.Otsugou);
            this.KyoutakuData = new OLShinseiIchiranVM(this, OLShinseiType.Kyoutaku);
            this.SKoukenData = new OLShinseiIchiranVM(this, OLShinseiType.SKouken);
        }

        public OLShinseiIchiranCtx Ctx { get; private set; }

        public Window Window { get; private set; }

        public OLShinseiIchiranVM OtsugouData { get; private set; }

        public OLShinseiIchiranVM KyoutakuData { get; private set; }

        public OLShinseiIchiranVM SKoukenData { get; private set; }
    }
}
