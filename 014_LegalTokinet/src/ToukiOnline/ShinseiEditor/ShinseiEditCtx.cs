using Legal.Tokinet.OnlineShinsei.Shinsei;
using Legal.Tokinet.ToukiOnline.YoshikiSelect;

namespace Legal.Tokinet.ToukiOnline.ShinseiEditor
{
    /// <summary>
    /// 入力支援ツールに渡す、編集する申請の情報
    /// </summary>
    public class ShinseiEditCtx
    {
        /// <summary>
        /// 申請（その案件フォルダ）
        /// </summary>
        public OLShinseiID AnkenId { get; set; }

        /// <summary>
        /// 補正・取下げの申請を作るときの元の申請と様式の種類（ほかは null）
        /// </summary>
        public HoseiTorisageCtx HoseiTorisage { get; set; }
    }
}
