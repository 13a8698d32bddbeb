/*
 * Builds absolute paths for the G2 link's settings files and download-resource folders by passing
 * a template string to SymbolMap.Instance.GetEvalString each time a property is read. Nothing is
 * cached, so every read reflects the symbol values at that moment. Each settings file sits under a
 * fixed subpath of one of three root symbols. The download resources come in share/local pairs
 * that differ only in their root symbol, and two private helpers build both from a single folder
 * name. The only shared state is the symbol map, and the properties can be read in any order.
 */
using System;

namespace Legal.G2Bridge.G2ENV
{
    /// <summary>
    /// G2 連携で使うファイル・フォルダのパス。どれもシンボルマップ ($(...)) を展開して作ります。
    /// 利用者ごとのものは $(UsrDataDir)、この端末の設定は $(LglLcRootDir)ClientConfig、
    /// ダウンロードリソースの共有フォルダは $(LglDataRootDir)、ローカルフォルダは $(LglLcRootDir) の下です。
    /// </summary>
    public static class G2ConnectionPath
    {
        #region 設定ファイル

        /// <summary>
        /// 見張番のローカル設定ファイル
        /// </summary>
        public static string MiharibanLocalSetttingFilePath
        {
            // No backslash follows the symbol in any template here, so the separator between the
            // root and the subpath has to come from the symbol's own value. The four Mihariban
            // files below all share this ClientConfig\Mihariban folder.
            get { return SymbolMap.Instance.GetEvalString(@"$(LglLcRootDir)ClientConfig\Mihariban\MiharibanLocalSetting.xml"); }
        }

        /// <summary>
        /// 処理状況の見張りファイル
        /// </summary>
        public static string ShoriJokyoGuardFilePath
        {
            get { return SymbolMap.Instance.GetEvalString(@"$(LglLcRootDir)ClientConfig\Mihariban\ShoriJokyoGuard.xml"); }
        }

        /// <summary>
        /// リソースのダウンロードの接続設定ファイル
        /// </summary>
        public static string RequestConfigFilePath
        {
            get { return SymbolMap.Instance.GetEvalString(@"$(LglLcRootDir)ClientConfig\Mihariban\RequestConfig.xml"); }
        }

        /// <summary>
        /// リソースのダウンロードのセッションファイル
        /// </summary>
        public static string UpdateRequestSessionFilePath
        {
            get { return SymbolMap.Instance.GetEvalString(@"$(LglLcRootDir)ClientConfig\Mihariban\UpdateResourceSession.xml"); }
        }

        /// <summary>
        /// 案件の表示・印刷設定ファイル
        /// </summary>
        public static string AnkenSetttingFilePath
        {
            // Unlike the four ClientConfig files, this property and the next two are built on
            // $(UsrDataDir). TkjIDPassword has no extension, so the safe file and its .xml config
            // are two distinct names in the same Safe folder.
            get { return SymbolMap.Instance.GetEvalString(@"$(UsrDataDir)Tokinet\AnkenSetting.xml"); }
        }

        /// <summary>
        /// 登記情報提供サービスの ID・パスワードのセーフファイル
        /// </summary>
        public static string TkjIDPasswordSafeFilePath
        {
            get { return SymbolMap.Instance.GetEvalString(@"$(UsrDataDir)Safe\TkjIDPassword"); }
        }

        /// <summary>
        /// 登記情報提供サービスの ID・パスワードの設定ファイル
        /// </summary>
        public static string TkjIDPasswordConfigPath
        {
            get { return SymbolMap.Instance.GetEvalString(@"$(UsrDataDir)Safe\TkjIDPasswordConfig.xml"); }
        }

        /// <summary>
        /// WinProfile フォルダ (LglWdCmd.ini などの置き場所)
        /// </summary>
        public static string LegalWinProfilePath
        {
            // Returns the expanded symbol alone, so the folder path ends in whatever separator
            // $(WinProfile) carries; whatsnew.ini below is appended directly to that value.
            get { return SymbolMap.Instance.GetEvalString("$(WinProfile)"); }
        }

        /// <summary>
        /// whatsnew.ini (旧形式の利用者ライセンス)
        /// </summary>
        public static string WhatsNewIniFilePath
        {
            get { return SymbolMap.Instance.GetEvalString("$(WinProfile)whatsnew.ini"); }
        }

        /// <summary>
        /// 戸籍統一文字のお気に入り・履歴のフォルダ
        /// </summary>
        public static string LegalKosekiCharPath
        {
            // The template names a folder, not a file, and ends at the folder name with no
            // trailing backslash.
            get { return SymbolMap.Instance.GetEvalString(@"$(UsrDataDir)KosekiChar"); }
        }

        #endregion

        #region ダウンロードリソース

        /// <summary>
        /// 申請書様式 (共有)
        /// </summary>
        public static string DownloadResourceYoshikiSharePath
        {
            // Each resource has a share property and a local property that pass the same name;
            // only the helper, and so the root symbol, differs.
            get { return GetDownloadResourceSharePath("Yoshiki"); }
        }

        /// <summary>
        /// 申請書様式 (ローカル)
        /// </summary>
        public static string DownloadResourceYoshikiLocalPath
        {
            get { return GetDownloadResourceLocalPath("Yoshiki"); }
        }

        /// <summary>
        /// 登記所・供託所情報 (共有)
        /// </summary>
        public static string DownloadResourceSiteSharePath
        {
            get { return GetDownloadResourceSharePath("Site"); }
        }

        /// <summary>
        /// 登記所・供託所情報 (ローカル)
        /// </summary>
        public static string DownloadResourceSiteLocalPath
        {
            get { return GetDownloadResourceLocalPath("Site"); }
        }

        /// <summary>
        /// 法務局・公証役場・公証人情報 (共有)
        /// </summary>
        public static string DownloadResourceKoshoListSharePath
        {
            get { return GetDownloadResourceSharePath("KoshoList"); }
        }

        /// <summary>
        /// 法務局・公証役場・公証人情報 (ローカル)
        /// </summary>
        public static string DownloadResourceKoshoListLocalPath
        {
            get { return GetDownloadResourceLocalPath("KoshoList"); }
        }

        /// <summary>
        /// 重要なお知らせ (共有)
        /// </summary>
        public static string DownloadResourceMojNewsSharePath
        {
            get { return GetDownloadResourceSharePath("MojNews"); }
        }

        /// <summary>
        /// 重要なお知らせ (ローカル)
        /// </summary>
        public static string DownloadResourceMojNewsLocalPath
        {
            get { return GetDownloadResourceLocalPath("MojNews"); }
        }

        /// <summary>
        /// 新着情報 (共有)。利用者ライセンス LglOpLic.xml もここに置きます。
        /// </summary>
        public static string DownloadResourceLegalNewsSharePath
        {
            get { return GetDownloadResourceSharePath("LegalNews"); }
        }

        /// <summary>
        /// 新着情報 (ローカル)
        /// </summary>
        public static string DownloadResourceLegalNewsLocalPath
        {
            get { return GetDownloadResourceLocalPath("LegalNews"); }
        }

        /// <summary>
        /// 修正パッチ (共有)
        /// </summary>
        public static string DownloadResourceLegalPatchSharePath
        {
            get { return GetDownloadResourceSharePath("LegalPatch"); }
        }

        /// <summary>
        /// 修正パッチ (ローカル)
        /// </summary>
        public static string DownloadResourceLegalPatchLocalPath
        {
            get { return GetDownloadResourceLocalPath("LegalPatch"); }
        }

        /// <summary>
        /// Appends the name after DownloadResource\ under $(LglDataRootDir), so "Site" becomes
        /// $(LglDataRootDir)DownloadResource\Site before expansion. The name is not checked: a null
        /// name yields the DownloadResource folder itself, and a name containing backslashes nests
        /// deeper.
        /// </summary>
        private static string GetDownloadResourceSharePath(string name)
        {
            return SymbolMap.Instance.GetEvalString(@"$(LglDataRootDir)DownloadResource\" + name);
        }

        /// <summary>
        /// Mirrors the share helper under $(LglLcRootDir), so the local and share paths for one
        /// name differ only in that root; keep the two templates in step when changing either.
        /// </summary>
        private static string GetDownloadResourceLocalPath(string name)
        {
            return SymbolMap.Instance.GetEvalString(@"$(LglLcRootDir)DownloadResource\" + name);
        }

        #endregion
    }
}
