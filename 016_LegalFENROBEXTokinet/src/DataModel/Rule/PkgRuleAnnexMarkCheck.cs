/*
 * Rule item that limits attachment file extensions to a list from the rule XML. SetXElementValues
 * appends each li child's text to that list. IsValidExtension drops one leading dot and then
 * matches the name against the list, ignoring case. When the check attribute is ON, DoCheckItem
 * runs each attachment's extension through that test and stops at the first rejected one.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Legal.Util.Logging;

namespace Legal.FENROBEX.Tokinet.DataModel.Rule {

    /// <summary>
    /// みなし送信機能データの添付ファイル拡張子マークチェック
    /// </summary>
    public class PkgRuleAnnexMarkCheck: PkgRuleItemBase
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PkgRuleAnnexMarkCheck()
        {}

        /// <summary>
        /// Allowed extensions stored as written; entries are appended on each SetXElementValues
        /// call, and an entry written with a leading dot would not match because only the
        /// argument's dot is stripped.
        /// </summary>
        List<string> _exts = new List<string>();

        /// <summary>
        /// XMLノードよりオブジェクトへ値設定
        /// </summary>
        /// <param name="src"></param>
        public override void SetXElementValues(XElement src)
        {
            base.SetXElementValues(src);
            foreach (XElement x in src.Elements("li"))
            { _exts.Add(x.Value); }
        }

        /// <summary>
        /// 利用可能拡張子取得
        /// </summary>
        /// <returns></returns>
        public string[] GetExts() { return _exts.ToArray(); }

        /// <summary>
        /// 利用可能な拡張子ならtrue
        /// </summary>
        /// <param name="ext"></param>
        /// <returns></returns>
        public bool IsValidExtension(string ext)
        {
            // Null or empty means the file has no extension (Path.GetExtension returns empty when
            // there is no dot), which is rejected.
            if (string.IsNullOrEmpty(ext))
            {
                return false;
            }

            // Path.GetExtension yields ".PDF" for "a.PDF"; stripping the dot leaves "PDF", which
            // equals a list entry "pdf" under OrdinalIgnoreCase.
            if (ext.StartsWith("."))
            {
                ext = ext.Substring(1);
            }

            foreach (string s in _exts)
            {
                if (s.Equals(ext, System.StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 添付ファイル拡張子を個別チェック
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
                string ext;
                foreach (SdsSubmitItemInfo si in ctx.SubmitItems)
                {
                    // Attachments of the AttachmentOffdoc kind are exempt from the extension test;
                    // items that are not attachments are skipped.
                    if (si.IsAttachment  && si.Shubetsu != SdsSubmitItemShubetsu.AttachmentOffdoc)
                    {
                        ext = Path.GetExtension(si.RelPath);
                        // On the first invalid extension the result fails and the loop breaks, so
                        // the message names only that one extension.
                        if (!IsValidExtension(ext))
                        {
                            res.ResultStatus = PkgCheckItemResultStatus.Fail;
                            try { res.Message = string.Format("利用できない添付ファイル拡張子（{0}）を含んでいます", ext); break; }
                            catch {break;}
                        }
                    }
                }
            }

            return res;
        }
    }
}
