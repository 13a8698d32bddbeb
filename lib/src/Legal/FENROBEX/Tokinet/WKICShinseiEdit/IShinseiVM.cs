using Legal.Tokinet.ToukiOnline.ShinseiEditor;

namespace Legal.FENROBEX.Tokinet.WKICShinseiEdit
{
    /// <summary>
    /// 入力支援ツールで編集中の申請（スクリプトの呼び出し元）
    /// </summary>
    public interface IShinseiVM
    {
        /// <summary>
        /// 編集する申請の情報
        /// </summary>
        ShinseiEditCtx Ctx { get; }

        /// <summary>
        /// 申請書の画面のスクリプト関数を呼ぶ
        /// </summary>
        object InvokeScript(string name, object[] args);
    }
}
