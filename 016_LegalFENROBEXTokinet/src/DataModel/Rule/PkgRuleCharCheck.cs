/*
 * Rule item that screens the application document's text and the attachment file names for
 * characters that may not be used. When the check attribute is ON, DoCheckItem looks up the
 * procedure's business category and checks the document's InnerText first, returning at once on
 * failure. If the text passes, it checks each attachment's relative path and stops at the first
 * bad one. The category flag is passed to both checks.
 */
using Legal.Util.Logging;

namespace Legal.FENROBEX.Tokinet.DataModel.Rule {
    /// <summary>
    /// みなし送信機能データの添付ファイル名および書面DataXMLの文字チェック
    /// </summary>
    public class PkgRuleCharCheck : PkgRuleItemBase
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PkgRuleCharCheck()
        { }

        /// <summary>
        /// 添付ファイル名および書面XMLの禁則文字チェック
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        protected override IPkgCheckItemResult DoCheckItem(IPkgCheckCtx ctx)
        {
            PkgCheckItemResultBase res = new PkgCheckItemResultBase(TagName);
            res.ResultStatus = PkgCheckItemResultStatus.Success;

            if (!CheckOn)
            {
                res.ResultStatus = PkgCheckItemResultStatus.NoCheck;
            }
            else
            {
                DaihyoTetsuzukiInfo info = DaihyoTetsuzukiInfo.Get(ctx.ShinseiFolder.TetsuzukiID);
                // The Houmu category flag decides which character rule CharCheckUtil applies, for
                // the document text and the file names alike.
                bool isHoumu = info.GyomuKubun == ShinseiGyomuKubun.Houmu;

                // InnerText joins only the text content of the document, so element names and
                // attribute values are not part of this check.
                CharCheckResult result = CharCheckUtil.CheckShinseishoXml(ctx.ShinseiFolder.Shinseisho.Document.DocumentElement.InnerText, isHoumu);
                if (!result.IsOk)
                {
                    res.ResultStatus = PkgCheckItemResultStatus.Fail;
                    try { res.Message = string.Format("利用できない文字（{0}）を含んでいます", result.GetErrorCharsString()); }
                    catch { }
                    // The early return keeps the document error as the message; attachment names
                    // are then not examined.
                    return res;
                }
                else
                {
                    foreach (SdsSubmitItemInfo si in ctx.SubmitItems)
                    {
                        if (si.IsAttachment)
                        {
                            // The relative path is passed as stored on the item; a failure
                            // replaces the result and the loop breaks, so only the first bad name
                            // is reported.
                            result = CharCheckUtil.CheckTempuFileName(si.RelPath, isHoumu);
                            if (!result.IsOk)
                            {
                                res.ResultStatus = PkgCheckItemResultStatus.Fail;
                                try { res.Message = string.Format("添付ファイル名に利用できない文字（{0}）を含んでいます", result.GetErrorCharsString()); break; }
                                catch { break; }
                            }
                        }
                    }

                }
            }

            return res;
        }

    }
}
