namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// パッケージルールチェックの結果状態
    /// </summary>
    public enum PkgCheckItemResultStatus
    {
        /// <summary>チェックしていない</summary>
        NoCheck,
        /// <summary>成功</summary>
        Success,
        /// <summary>失敗</summary>
        Fail,
    }

    /// <summary>
    /// パッケージルールチェックの状態（どの場面のチェックか）
    /// </summary>
    public enum SdsPackageRuleCheckCtxStateType
    {
        /// <summary>作成時</summary>
        Sakusei,
        /// <summary>送信前</summary>
        BeforeSubmit,
    }

    /// <summary>
    /// ルール一項目のチェック結果
    /// </summary>
    public interface IPkgCheckItemResult
    {
        /// <summary>
        /// タグ名
        /// </summary>
        string TagName { get; }

        /// <summary>
        /// 結果ステータス
        /// </summary>
        PkgCheckItemResultStatus ResultStatus { get; }

        /// <summary>
        /// 日本語短縮名
        /// </summary>
        string JpName { get; }

        /// <summary>
        /// 状態を表すメッセージ
        /// </summary>
        string Message { get; }
    }

    /// <summary>
    /// 提出申請中のパッケージチェックの共通情報
    /// </summary>
    public interface IPkgCheckCtx
    {
        /// <summary>
        /// チェック対象の申請フォルダ
        /// </summary>
        SdsShinseiFolder ShinseiFolder { get; }

        /// <summary>
        /// チェック状態のコンテキスト
        /// </summary>
        SdsPackageRuleCheckCtxState CtxState { get; }

        /// <summary>
        /// 接続するTokinet先のエンドポイント
        /// </summary>
        WsTokinetEndPoint EndPoint { get; }

        /// <summary>
        /// 処理全体としての結果
        /// </summary>
        PkgCheckItemResultStatus TotalResult { get; }

        /// <summary>
        /// チェック結果の配列
        /// </summary>
        IPkgCheckItemResult[] GetItemResults();

        /// <summary>
        /// 結果アイテムを追加します。
        /// </summary>
        void AddItemResult(IPkgCheckItemResult result);

        /// <summary>
        /// 提出対象の申請アイテム集約オブジェクト
        /// </summary>
        SdsSubmitShinseiItemCollection SubmitItems { get; }

        /// <summary>
        /// 失敗した結果の配列
        /// </summary>
        IPkgCheckItemResult[] GetErrorItemResults();
    }

    /// <summary>
    /// 様式のパッケージルール (PackageRule.xml)
    /// </summary>
    public interface ISdsPackageRule
    {
        /// <summary>
        /// 全項目をチェックして結果をコンテキストに追加します。
        /// </summary>
        void Check(IPkgCheckCtx ctx);

        /// <summary>
        /// 納付書種類のルール (無ければnull)
        /// </summary>
        IPkgRulePaymentFlag PaymentFlag { get; }

        /// <summary>
        /// 送信可能サイズのルール (無ければnull)
        /// </summary>
        IPkgRuleSizeCheck SizeCheck { get; }

        /// <summary>
        /// タグ名 (<see cref="SdsPackageRuleConstants"/> の TAG_*) のルール (無ければnull)
        /// </summary>
        IPkgRuleItem GetItem(string tagName);
    }
}
