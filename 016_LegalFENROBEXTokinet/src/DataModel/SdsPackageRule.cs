/*
 * Reads a style's PackageRule.xml into an ordered list of rule objects and runs them against a
 * check context. Open maps each child element of the root to a rule class by its local name, lets
 * the rule read its own values, and keeps the rules in file order. Check then asks every rule for
 * a result and adds it to the context in that same order. PaymentFlag, SizeCheck and GetItem look
 * rules up in the list, returning the first match or null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Legal.FENROBEX.Tokinet.DataModel.Rule;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 様式フォルダの PackageRule.xml。ルート要素の子要素一つが、タグ名
    /// (<see cref="SdsPackageRuleConstants"/> の TAG_*) に対応するルール項目一つになります。
    /// </summary>
    public class SdsPackageRule : ISdsPackageRule
    {
        private readonly List<IPkgRuleItem> _items = new List<IPkgRuleItem>();

        private SdsPackageRule()
        {
        }

        /// <summary>
        /// PackageRule.xml を読み込みます。知らないタグは読み飛ばします。
        /// </summary>
        public static SdsPackageRule Open(string packageRulePath)
        {
            XElement root = XElement.Load(packageRulePath);
            SdsPackageRule rule = new SdsPackageRule();
            // Namespaces are ignored because only LocalName is matched; a tag that appears twice
            // yields two rules, both checked, while lookups return the first.
            foreach (XElement el in root.Elements())
            {
                PkgRuleItemBase item = CreateItem(el.Name.LocalName);
                if (item != null)
                {
                    item.SetXElementValues(el);
                    rule._items.Add(item);
                }
            }
            return rule;
        }

        private static PkgRuleItemBase CreateItem(string tagName)
        {
            switch (tagName)
            {
                case SdsPackageRuleConstants.TAG_SizeCheck: return new PkgRuleSizeCheck();
                case SdsPackageRuleConstants.TAG_AnnexCheck: return new PkgRuleAnnexCheck();
                case SdsPackageRuleConstants.TAG_AnnexMarkCheck: return new PkgRuleAnnexMarkCheck();
                case SdsPackageRuleConstants.TAG_SignatureCheck: return new PkgRuleSignatureCheck();
                case SdsPackageRuleConstants.TAG_CharCheck: return new PkgRuleCharCheck();
                case SdsPackageRuleConstants.TAG_SiteCheck: return new PkgRuleSiteCheck();
                case SdsPackageRuleConstants.TAG_PaymentFlag: return new PkgRulePaymentFlag();
                case SdsPackageRuleConstants.TAG_PackageChain: return new PkgRulePackageChain();
                case SdsPackageRuleConstants.TAG_Correct: return new PkgRuleCorrect();
                case SdsPackageRuleConstants.TAG_Withdraw: return new PkgRuleWithdraw();
                case SdsPackageRuleConstants.TAG_Acquire: return new PkgRuleAcquire();
                case SdsPackageRuleConstants.TAG_Represent: return new PkgRuleRepresent();
                case SdsPackageRuleConstants.TAG_WebMene: return new PkgRuleWebMene();
                case SdsPackageRuleConstants.TAG_DownloadYoshiki: return new PkgRuleDownloadYoshiki();
                // An unknown tag returns null, and Open skips that element without error.
                default: return null;
            }
        }

        /// <summary>
        /// 全項目をファイルの順にチェックし、結果をコンテキストに追加します。
        /// </summary>
        public void Check(IPkgCheckCtx ctx)
        {
            if (ctx == null)
            {
                throw new ArgumentNullException("ctx");
            }
            foreach (IPkgRuleItem item in _items)
            {
                // Every stored rule contributes one result, including rules whose check attribute
                // is off; what a rule reports in that case is left to its own CheckItem.
                ctx.AddItemResult(item.CheckItem(ctx));
            }
        }

        /// <summary>
        /// 納付書種類のルール (無ければnull)
        /// </summary>
        public IPkgRulePaymentFlag PaymentFlag
        {
            get { return Find<IPkgRulePaymentFlag>(); }
        }

        /// <summary>
        /// 送信可能サイズのルール (無ければnull)
        /// </summary>
        public IPkgRuleSizeCheck SizeCheck
        {
            get { return Find<IPkgRuleSizeCheck>(); }
        }

        /// <summary>
        /// タグ名のルール (無ければnull)
        /// </summary>
        public IPkgRuleItem GetItem(string tagName)
        {
            // The match is an ordinal, case-sensitive string comparison against each rule's own
            // TagName, and null comes back when nothing matches.
            return _items.Find(item => item.TagName == tagName);
        }

        private T Find<T>() where T : class
        {
            foreach (IPkgRuleItem item in _items)
            {
                // The first rule implementing T wins; for example, with two size-check elements
                // SizeCheck returns the one earlier in the file.
                T found = item as T;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
