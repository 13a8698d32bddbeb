/*
 * Holds the package-rule tag names, maps them to Japanese labels and creates check contexts. It
 * also defines which checks are skipped in each check state. SdsPackageRuleCheckCtxState fixes its
 * omission list once, in the constructor, from the state type, and IsOmitItems answers whether a
 * given tag is in that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Legal.FENROBEX.Tokinet.DataModel.Rule;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    #region パッケージルールチェック用定数、各種情報取り扱っているクラス定義
    /// <summary>
    /// 申請案件共通の取り決めなどを記載するクラス。
    ///   SdsPackageRuleConstants.TAG_SignatureCheckなど
    /// </summary>
    public static class SdsPackageRuleConstants
    {
        #region 各タグ名
        /// <summary>申請書容量チェック</summary>
        public const string TAG_SizeCheck = "SizeCheck";

        /// <summary>添付ファイル数チェック</summary>
        public const string TAG_AnnexCheck = "AnnexCheck";

        /// <summary>添付ファイル拡張子チェック</summary>
        public const string TAG_AnnexMarkCheck = "AnnexMarkCheck";

        /// <summary>署名付与チェック</summary>
        public const string TAG_SignatureCheck = "SignatureCheck";

        /// <summary>文字種チェック</summary>
        public const string TAG_CharCheck = "CharCheck";

        /// <summary>登記所コードチェック</summary>
        public const string TAG_SiteCheck = "SiteCheck";

        /// <summary>納付種別の指定</summary>
        public const string TAG_PaymentFlag = "PaymentFlag";

        /// <summary>連件・同順位可否</summary>
        public const string TAG_PackageChain = "PackageChain";

        /// <summary>補正可否</summary>
        public const string TAG_Correct = "Correct";

        /// <summary>取下可否</summary>
        public const string TAG_Withdraw = "Withdraw";

        /// <summary>一括取得可否</summary>
        public const string TAG_Acquire = "Acquire";

        /// <summary>受付代行システムでの申請受付可否</summary>
        public const string TAG_Represent = "Represent";

        /// <summary>かんたん証明書請求での申請受付可否</summary>
        public const string TAG_WebMene = "WebMene";

        /// <summary>登記完了証の電子公文書及び登記識別情報の通知受付可否</summary>
        public const string TAG_DownloadYoshiki = "DownloadYoshiki";
        #endregion

        /// <summary>
        /// タグ名から日本語の項目名称を返す。
        /// </summary>
        /// <param name="tagName"></param>
        /// <returns></returns>
        public static string GetJpName(string tagName)
        {
            // Null, empty and unrecognised tag names fall through and are returned unchanged:
            // "Foo" comes back as "Foo", and null comes back as null.
            if (!string.IsNullOrEmpty(tagName))
            {
                switch (tagName)
                {
                    case TAG_SizeCheck: return "申請書容量チェック";
                    case TAG_AnnexCheck: return "添付ファイル数チェック";
                    case TAG_AnnexMarkCheck: return "添付ファイル拡張子チェック";
                    case TAG_SignatureCheck: return "署名付与チェック";
                    case TAG_CharCheck: return "文字種チェック";
                    case TAG_SiteCheck: return "登記所コードチェック";
                    case TAG_PaymentFlag: return "納付種別の指定";
                    case TAG_PackageChain: return "連件・同順位可否";
                    case TAG_Correct: return "補正可否";
                    case TAG_Withdraw: return "取下可否";
                    case TAG_Acquire: return "一括取得可否";
                    case TAG_Represent: return "受付代行システムでの申請受付可否";
                    case TAG_WebMene: return "かんたん証明書請求での申請受付可否";
                    case TAG_DownloadYoshiki: return "登記完了証の電子公文書及び登記識別情報の通知受付可否";
                }
            }
            return tagName;
        }

        public static IPkgCheckCtx CreateCheckCtx(
            SdsShinseiFolder shinseiFolder, 
            SdsPackageRuleCheckCtxState ctxState, 
            WsTokinetEndPoint endPoint)
        {
            // Each call builds a new PkgCheckCtx from the three inputs. SdsPackageRuleChecker gets
            // its context through this method.
            return new PkgCheckCtx(shinseiFolder, ctxState, endPoint);
        }
    }

    /// <summary>
    /// パッケージルールチェック時の「チェックの状態」を持つクラス
    /// </summary>
    public class SdsPackageRuleCheckCtxState
    {
        SdsPackageRuleCheckCtxStateType _styp;
        /// <summary>
        /// Holds the tags of checks to skip. SetState rebuilds it and runs only from the
        /// constructor, so the list does not change after construction.
        /// </summary>
        List<string> _omits;

        public SdsPackageRuleCheckCtxState(SdsPackageRuleCheckCtxStateType styp)
        {
            SetState(styp);
        }

        private void SetState(SdsPackageRuleCheckCtxStateType styp)
        {
            // _styp is assigned before the switch because the switch reads it through State.
            _styp = styp;
            _omits = new List<string>();

            // 常に除外にする項目
            _omits.Add(SdsPackageRuleConstants.TAG_WebMene);

            // この状態の時、チェックを除外する条件を指定する
            switch (this.State)
            {
                // For Sakusei the list becomes WebMene, SignatureCheck, PackageChain and
                // Represent. So IsOmitItems("SignatureCheck") is true, while
                // IsOmitItems("CharCheck") is false.
                case SdsPackageRuleCheckCtxStateType.Sakusei:
                    _omits.Add(SdsPackageRuleConstants.TAG_SignatureCheck);
                    _omits.Add(SdsPackageRuleConstants.TAG_PackageChain);
                    _omits.Add(SdsPackageRuleConstants.TAG_Represent);
                    break;
                // BeforeSubmit skips WebMene and CharCheck. Any other state type matches no case
                // and skips WebMene alone.
                case SdsPackageRuleCheckCtxStateType.BeforeSubmit:
                    _omits.Add(SdsPackageRuleConstants.TAG_CharCheck);
                    break;
            }
        }

        public SdsPackageRuleCheckCtxStateType State
        {
            get { return _styp; }
        }

        public string[] OmitItems
        {
            // Returns a new array on each call, so changing it does not alter the omission list.
            get { return _omits.ToArray(); }
        }

        public bool IsOmitItems(string tagName)
        {
            // Matches exact, case-sensitive strings against the list. A null or unknown tag
            // returns false.
            return _omits.Contains(tagName);
        }
    }

    #endregion
}
