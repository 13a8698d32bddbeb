/*
 * Abstract base for the package rule items. SetXElementValues must be called first: it takes the
 * tag name from the element's local name and reads the optional check attribute, and subclasses
 * extend it with their own settings. CheckItem is the public entry point. It returns NoCheck for
 * tags the context lists as omitted and otherwise delegates to the subclass's DoCheckItem. Any
 * exception, including one for a null context, becomes a PkgCheckFault.
 */
using System;
using System.Xml.Linq;

namespace Legal.FENROBEX.Tokinet.DataModel.Rule {
    /// <summary>
    /// みなし送信機能ルールデータのベースクラス
    /// </summary>
    public abstract class PkgRuleItemBase : IPkgRuleItem
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected PkgRuleItemBase()
        {}

        /// <summary>
        /// Empty until SetXElementValues runs; the result objects and the omit lookup in CheckItem
        /// both use this name.
        /// </summary>
        private string _tagName = string.Empty;

        /// <summary>
        /// XMLノードよりオブジェクトへ値設定
        /// </summary>
        /// <param name="src"></param>
        public virtual void SetXElementValues(XElement src)
        {
            // LocalName drops any namespace prefix, so a prefixed and an unprefixed element with
            // the same local name give the same tag.
            _tagName = src.Name.LocalName;

            XAttribute xattr = src.Attribute("check");
            if (xattr != null)
            {
                // Any value other than ON in any letter case, such as "off" or "yes", becomes
                // false; without the attribute the field keeps its previous value.
                _checkAttr = "ON".Equals(xattr.Value, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// タグ名
        /// </summary>
        public string TagName { get { return _tagName; } }

        /// <summary>
        /// タグ名の日本語名
        /// </summary>
        public string JpName { get { return SdsPackageRuleConstants.GetJpName(TagName); } }


        /// <summary>
        /// Three states: null when the XML had no check attribute, true for ON, and false for any
        /// other value.
        /// </summary>
        private bool? _checkAttr = null;
        /// <summary>
        /// チェック属性 (None はXMLノードになし）
        /// </summary>
        public bool? CheckAttr { get { return _checkAttr; } }

        /// <summary>
        /// チェック属性＝ONならtrue
        /// </summary>
        public bool CheckOn { get { return _checkAttr.HasValue && _checkAttr.Value; } }

        /// <summary>
        /// CheckCtx.OmitItemsにTagName名が含まれていれば、NoCheck
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public virtual IPkgCheckItemResult CheckItem(IPkgCheckCtx ctx)
        {
            try
            {
                // The throw sits inside the try, so a null context comes back as a PkgCheckFault
                // instead of leaving the method.
                if (ctx == null) { throw new ArgumentNullException("ctx"); }

                if (ctx.CtxState.IsOmitItems(TagName))
                {
                    return new PkgCheckItemResultBase(TagName) { ResultStatus = PkgCheckItemResultStatus.NoCheck };
                }

                return DoCheckItem(ctx);
            }
            catch (Exception err)
            {
                // Exceptions from the omit lookup or from DoCheckItem are returned as a result for
                // this tag, so they do not leave CheckItem.
                return new PkgCheckFault(TagName, err);
            }
        }

        /// <summary>
        /// チェック処理を実施する
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        protected abstract IPkgCheckItemResult DoCheckItem(IPkgCheckCtx ctx);
    }

}
