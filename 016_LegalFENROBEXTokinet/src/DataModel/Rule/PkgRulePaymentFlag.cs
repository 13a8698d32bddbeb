/*
 * Rule item that carries an integer flag taken from its element's text, while DoCheckItem only
 * reports NoCheck. Callers read the flag through FlagValue or through IsMuzeiAriZennou, which is
 * true only for the value 9.
 */
using System;
using System.Xml.Linq;
using Legal.Util.Logging;

namespace Legal.FENROBEX.Tokinet.DataModel.Rule {
    /// <summary>
    /// みなし送信機能データの納付書種類のチェック
    /// </summary>
    public class PkgRulePaymentFlag : PkgRuleItemBase, IPkgRulePaymentFlag
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PkgRulePaymentFlag()
        { }

        /// <summary>
        /// Zero when the text is missing or is not a whole number, because Int32.TryParse writes 0
        /// on failure.
        /// </summary>
        private int _flag = 0;

        /// <summary>
        /// XMLノードよりオブジェクトへ値設定
        /// </summary>
        /// <param name="src"></param>
        public override void SetXElementValues(XElement src)
        {
            base.SetXElementValues(src);                 
            // src.Value joins all descendant text, and the default number style allows surrounding
            // spaces, so " 9 " parses as 9 while "9a" leaves 0.
            Int32.TryParse(src.Value, out _flag);
        }

        /// <summary>
        /// みなし送信機能データの納付書種類のチェック 情報表示のみ
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        protected override IPkgCheckItemResult DoCheckItem(IPkgCheckCtx ctx)
        {
            PkgCheckItemResultBase res = new PkgCheckItemResultBase(TagName);
            res.ResultStatus = PkgCheckItemResultStatus.NoCheck;
            return res;
        }

        /// <summary>
        /// 納付書種類フラグ
        /// </summary>
        public int FlagValue { get { return _flag; } }

        /// <summary>
        /// 電子納付書以外か
        /// </summary>
        public bool IsMuzeiAriZennou
        {
            get
            {
                // Only 9 gives true; the 0 left by a failed parse gives false.
                if (this.FlagValue == 9)
                {
                    return true;
                }else{
                    return false;
                }
            }
        }
    }

}
