/*
 * Singleton that runs the office selection dialog. It builds a ToukishoSiteVM from the category,
 * the site set and the condition, shows ToukishoToolDialog modally, and returns the view model's
 * selection.
 */
using Legal.FENROBEX.Tokinet.DataModel;

namespace Legal.Tokinet.ToukiOnline.ToukishoTool
{
    /// <summary>
    /// 登記所（供託所）の選択
    /// </summary>
    public class ToukishoToolUtility
    {
        private static readonly ToukishoToolUtility _instance = new ToukishoToolUtility();

        private ToukishoToolUtility()
        {
        }

        public static ToukishoToolUtility Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// 区分の登記所情報から、今使える登記所を都道府県で絞って選ばせます。選ばなければ null です。
        /// 選んだときの都道府県は条件に残ります。
        /// </summary>
        public ISiteDataRecord ShowSelectDialog(TokishoSiteSetKubun kubun, ITokishoSiteSet site, ToukishoConditionCtx ctx)
        {
            ToukishoSiteVM vm = new ToukishoSiteVM(kubun, site, ctx);
            ToukishoToolDialog dlg = new ToukishoToolDialog { DataContext = vm };
            // Cancel or close returns null, even if an item was selected before closing.
            return dlg.ShowDialog() == true ? vm.SelectedItem : null;
        }
    }
}
