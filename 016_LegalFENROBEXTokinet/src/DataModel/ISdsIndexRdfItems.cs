namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// index.rdf の管理情報
    /// </summary>
    public interface ISdsKanriJoho
    {
        /// <summary>手続ID</summary>
        string TetsuzukiID { get; }

        /// <summary>手続名称</summary>
        string TetsuzukiMeisho { get; }

        /// <summary>手続様式名称</summary>
        string TetsuzukiYoshikiMeisho { get; }

        /// <summary>申請番号</summary>
        string ShinseiBango { get; set; }

        /// <summary>初回申請番号</summary>
        string ShokaiShinseiBango { get; set; }

        /// <summary>テンプレートバージョン</summary>
        string TemplateVersion { get; }
    }

    /// <summary>
    /// index.rdf の申請書属性情報
    /// </summary>
    public interface ISdsShinseisyoAttrInfo
    {
        /// <summary>申請書様式ID</summary>
        string YoushikiID { get; }

        /// <summary>申請書様式名称</summary>
        string YoushikiMeisyo { get; }

        /// <summary>申請書ファイル名称</summary>
        string ShinseisyoFileName { get; }

        /// <summary>スタイルシートファイル名称</summary>
        string StylesheetFileName { get; }

        /// <summary>入力様式のスタイルシート名を返す</summary>
        string GetInputStyleSheetName();
    }

    /// <summary>
    /// index.rdf の添付書類のリソース
    /// </summary>
    public interface ISdsAttachmentResource
    {
        /// <summary>添付書類 (annex) か</summary>
        bool IsAnnex { get; }

        /// <summary>外字 (exfont) か</summary>
        bool IsExFont { get; }

        /// <summary>別添 (offdoc) か</summary>
        bool IsOffDoc { get; }

        /// <summary>DocumentType</summary>
        string DocumentType { get; }

        /// <summary>ファイル名称</summary>
        string FileName { get; }

        /// <summary>添付書類名称</summary>
        string TenpuMeisyo { get; }

        /// <summary>about URL</summary>
        string About { get; }
    }

    /// <summary>
    /// index.rdf の手数料情報
    /// </summary>
    public interface ISdsCommissionInfo
    {
        /// <summary>納付種別</summary>
        string NofuShubetsu { get; set; }

        /// <summary>氏名フリガナ</summary>
        string ShimeiFurigana { get; set; }

        /// <summary>手数料額 (合計)</summary>
        decimal TesuryoGaku { get; set; }

        /// <summary>登記手数料</summary>
        decimal TokiTesuryo { get; }

        /// <summary>登録免許税</summary>
        decimal TorokuMenkyozei { get; }

        /// <summary>手数料情報をセットする</summary>
        void SetCommision(ISdsPackageRule rule, decimal menkyozeiGaku, decimal tokiTesuryoGaku);
    }

    /// <summary>
    /// 提出物の種別。Tempu_Begin より後ろは添付書類です（順番に意味があります）。
    /// </summary>
    public enum SdsSubmitItemShubetsu
    {
        /// <summary>申請フォルダ</summary>
        ShinseiFoler,
        /// <summary>index.rdf</summary>
        IndexRDF,
        /// <summary>申請書</summary>
        Shinseisho,
        /// <summary>申請書のスタイルシート</summary>
        ShinseishoStylesheet,
        /// <summary>ここから後ろが添付書類</summary>
        Tempu_Begin,
        /// <summary>添付書類</summary>
        AttachmentAnnex,
        /// <summary>外字</summary>
        AttachmentExfont,
        /// <summary>別添</summary>
        AttachmentOffdoc,
        /// <summary>お知らせの添付ファイル</summary>
        OshiraseTempuFile,
    }

    /// <summary>
    /// 申請書の外字ビットマップファイルを解決する
    /// </summary>
    public interface ISdsExfontFileResolver
    {
        /// <summary>外字ビットマップファイルを指定フォルダにコピーします。</summary>
        void CopyExfontFile(string bmpFileName, string targetDir);

        /// <summary>外字を探す他の申請書XMLファイルの一覧</summary>
        string[] GetExfontResolveFiles();
    }
}
