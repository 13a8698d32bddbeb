using System;
using Legal.ToukiJouhouService.DataModel;

namespace Legal.ToukiJouhouService.UI.Controls.TJSNavigator
{
    /// <summary>
    /// 登記情報提供サービス（または登記情報GW）のページを進めるエンジン
    /// </summary>
    public interface ITJSNavigatorEngine
    {
        /// <summary>
        /// Navigate が請求を始めたとき
        /// </summary>
        event EventHandler<TJSSeikyuuStartEventArgs> TJSSeikyuuStart;

        /// <summary>
        /// ナビゲーションが終わったとき（商業・法人の閲覧では、登記情報を取得するたびに Completed）
        /// </summary>
        event EventHandler<TJSNavigationFinishedEventArgs> TJSNavigationFinished;

        /// <summary>
        /// 最初に開くページ
        /// </summary>
        string NavigationStartUrl { get; set; }

        /// <summary>
        /// 請求事項確認画面で止まり、利用者が請求するのを待つ
        /// </summary>
        bool KakuninMode { get; set; }

        /// <summary>
        /// ダウンロードした登記情報（PDF）のファイル（無ければ空）
        /// </summary>
        string DownloadedContentsFilePath { get; }

        /// <summary>
        /// 請求した物件の地番（家屋番号）コード（分からなければ空）
        /// </summary>
        string SeikyuuTibanCode { get; }

        /// <summary>
        /// 所在を選ぶ画面
        /// </summary>
        void SetSyozaiSelector(ITJSSyozaiSelector selector);

        /// <summary>
        /// 請求を始めます（NavigationStartUrl を開き、以後のページを進めます）。
        /// </summary>
        void Navigate(TJSSeikyuuCtx ctx);
    }

    /// <summary>
    /// 不動産登記情報を請求するエンジン
    /// </summary>
    public interface ITJSFudousanNavigatorEngine : ITJSNavigatorEngine
    {
    }

    /// <summary>
    /// 商業・法人登記情報を閲覧するエンジン
    /// </summary>
    public interface ITJSSyougyouNavigatorEngine : ITJSNavigatorEngine
    {
    }

    /// <summary>
    /// 利用者の設定（パスワード）を変えるエンジン
    /// </summary>
    public interface ITJSUserConfigNavigatorEngine : ITJSNavigatorEngine
    {
    }

    /// <summary>
    /// 登記情報GWで物件の所在の情報（インフォーマ）を取得するエンジン
    /// </summary>
    public interface IMOJOPSNavigatorEngine : ITJSNavigatorEngine
    {
        /// <summary>
        /// 取得したインフォーマのファイル（無ければ空）
        /// </summary>
        string InformerfFilePath { get; }
    }
}
