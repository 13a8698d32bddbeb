using System.Collections.Generic;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// ダウンロードしたリソース（様式・登記所情報）を提供するもの。
    /// 実体はアプリケーション側が <see cref="TokinetResources.Resources"/> に登録します。
    /// </summary>
    public interface ITokinetResources
    {
        /// <summary>
        /// 様式
        /// </summary>
        IYoshikiManager YoshikiManager { get; }

        /// <summary>
        /// 登記所情報
        /// </summary>
        ITokishoSiteManager TokishoSiteManager { get; }
    }

    /// <summary>
    /// 登録されたリソース
    /// </summary>
    public static class TokinetResources
    {
        private static ITokinetResources _resources;

        /// <summary>
        /// リソースが登録されているか
        /// </summary>
        public static bool HasResources
        {
            get { return _resources != null; }
        }

        /// <summary>
        /// 登録されたリソース
        /// </summary>
        public static ITokinetResources Resources
        {
            get { return _resources; }
            set { _resources = value; }
        }
    }

    /// <summary>
    /// 様式の管理
    /// </summary>
    public interface IYoshikiManager
    {
        /// <summary>
        /// 手続IDの最新の様式を返します。
        /// </summary>
        IYoshiki GetLatestYoshikiByTetsuzukiID(string tetsuzukiId);

        /// <summary>
        /// 最新の申請書様式の様式すべてを返します（無ければ空）。
        /// </summary>
        IYoshiki[] GetLatestYoshikis();

        /// <summary>
        /// 手続IDの最新の様式のテンプレートバージョンを返します。
        /// </summary>
        string GetLatestTemplateVersionByTetsuzukiID(string tetsuzukiId);
    }

    /// <summary>
    /// 様式（手続一つ分の様式フォルダ）
    /// </summary>
    public interface IYoshiki
    {
        /// <summary>手続ID</summary>
        string TetsuzukiID { get; }

        /// <summary>手続名称</summary>
        string TetsuzukiMeisho { get; }

        /// <summary>手続様式名称</summary>
        string TetsuzukiYoshikiMeisho { get; }

        /// <summary>テンプレートバージョン</summary>
        string TemplateVersion { get; }

        /// <summary>申請書及び添付情報ファイルを指定ディレクトリにコピーする</summary>
        void CopySubmitItems(string targetDir);

        /// <summary>パッケージルール</summary>
        ISdsPackageRule PackageRule { get; }

        /// <summary>様式一式を指定ディレクトリにコピーする</summary>
        void ExtractTo(string destinationDir);
    }

    /// <summary>
    /// 登記所情報の管理
    /// </summary>
    public interface ITokishoSiteManager
    {
        /// <summary>
        /// 手続IDに対応する登記所情報を返します。
        /// </summary>
        ITokishoSiteSet GetSiteSetByTetsuzukiID(string tetsuzukiId);

        /// <summary>
        /// 区分の登記所情報を返します。
        /// </summary>
        ITokishoSiteSet GetSiteSetByKubun(TokishoSiteSetKubun kubun);
    }

    /// <summary>
    /// 登記所情報（一区分の登記所・供託所の一覧）
    /// </summary>
    public interface ITokishoSiteSet : IEnumerable<ISiteDataRecord>
    {
        /// <summary>区分</summary>
        TokishoSiteSetKubun Kubun { get; }

        /// <summary>登記所コードに該当する登記所情報 (無ければnull)</summary>
        ISiteDataRecord GetDataByCode(string tcode);

        /// <summary>登記所コードに該当する登記所名 (無ければ空文字)</summary>
        string GetTokishoName(string tcode);
    }

    /// <summary>
    /// 登記所・供託所コードレコード
    /// </summary>
    public interface ISiteDataRecord
    {
        /// <summary>通番</summary>
        string Tsuuban { get; }

        /// <summary>登記所コード</summary>
        string ToukisyoCode { get; }

        /// <summary>管轄本局 都道府県</summary>
        string Prefecture { get; }

        /// <summary>登記所/供託所名</summary>
        string ToukisyoName { get; }

        /// <summary>使用開始日</summary>
        string StartDate { get; }

        /// <summary>使用終了日</summary>
        string EndDate { get; }

        /// <summary>使用開始日 (不明ならnull)</summary>
        System.DateTime? StartDateTime { get; }

        /// <summary>使用終了日 (不明ならnull)</summary>
        System.DateTime? EndDateTime { get; }
    }
}
