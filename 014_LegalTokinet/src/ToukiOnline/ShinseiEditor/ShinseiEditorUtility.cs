using System.Windows;

namespace Legal.Tokinet.ToukiOnline.ShinseiEditor
{
    /// <summary>
    /// 入力支援ツール（様式の選択・申請の編集・申請の表示）の入口。オンライン申請一覧が呼ぶものだけを持ちます。
    /// 案件の情報と申請の表示は、案件の情報を <see cref="ShinseiUnitPreviewDialog"/> で示します。
    /// 様式の選択と申請の編集の画面はここにないため、そう知らせて取り消しとします。
    /// </summary>
    public class ShinseiEditorUtility
    {
        private const string NoEditorMessage = "入力支援ツールがないため、様式の選択・申請の編集はできません";

        private static readonly ShinseiEditorUtility _instance = new ShinseiEditorUtility();

        private ShinseiEditorUtility()
        {
        }

        public static ShinseiEditorUtility Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// 申請（送信済のものも）の案件の情報を示します。OK なら true で、その案件の情報を返します。
        /// </summary>
        public bool ShowShinseiUnitDialog(ShinseiEditCtx ctx, out AnkenCtx anken)
        {
            anken = AnkenCtxManager.Instance.LoadAnkenInfoXml(ctx.AnkenId.AnkenFolder);
            if (anken == null)
            {
                MessageBox.Show("申請データがありません");
                return false;
            }
            ShinseiUnitPreviewDialog dlg = new ShinseiUnitPreviewDialog { DataContext = anken, Title = anken.Kenmei };
            return dlg.ShowDialog() == true;
        }

        /// <summary>
        /// 申請を表示します。OK なら次の申請へ、閉じればやめます。
        /// </summary>
        public AnkenPreviewResult ShowPreview(ShinseiEditCtx ctx, AnkenPreviewMode mode)
        {
            AnkenCtx anken;
            return ShowShinseiUnitDialog(ctx, out anken) ? AnkenPreviewResult.Next : AnkenPreviewResult.Quit;
        }

        /// <summary>
        /// 様式を選んで申請を作ります（補正・取下げなら ctx.HoseiTorisage の様式）。
        /// </summary>
        public bool ShowYoshikiSentaku(ShinseiEditCtx ctx, out AnkenCtx anken)
        {
            anken = null;
            MessageBox.Show(NoEditorMessage);
            return false;
        }

        /// <summary>
        /// 申請を編集します。
        /// </summary>
        public bool ShowShinseiEditor(ShinseiEditCtx ctx, out AnkenCtx anken)
        {
            anken = null;
            MessageBox.Show(NoEditorMessage);
            return false;
        }
    }
}
