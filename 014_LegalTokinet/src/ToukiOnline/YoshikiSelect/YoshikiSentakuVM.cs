/*
 * View model for choosing a new application's form and case name. Forms are sorted by procedure ID
 * when it is built.
 */
using System.Linq;
using Legal.FENROBEX.Tokinet.DataModel;
using Legal.UI.Util.MVVM;

namespace Legal.Tokinet.ToukiOnline.YoshikiSelect
{
    /// <summary>
    /// 新しい申請の様式と件名の選択（件名は、変えなければ選んだ様式の手続名称です）
    /// </summary>
    public class YoshikiSentakuVM : VMBase
    {
        private IYoshiki _selectedYoshiki;
        private string _kenmei;

        public YoshikiSentakuVM(IYoshiki[] yoshikis)
        {
            // Sorted once, so the list order does not depend on the order the caller supplies.
            Yoshikis = yoshikis.OrderBy(y => y.TetsuzukiID).ToArray();
        }

        /// <summary>
        /// 最新の申請書様式の様式（手続ID順）
        /// </summary>
        public IYoshiki[] Yoshikis { get; private set; }

        public IYoshiki SelectedYoshiki
        {
            get { return _selectedYoshiki; }
            set
            {
                // The check runs before _selectedYoshiki is updated, so it compares against the
                // previous form. Kenmei follows the selection while it is empty or still equals
                // the previous form's name. Example: choosing A sets A's name and choosing B
                // replaces it. If the user then types "X", choosing C keeps "X".
                if (string.IsNullOrEmpty(Kenmei) || (_selectedYoshiki != null && Kenmei == _selectedYoshiki.TetsuzukiMeisho))
                {
                    Kenmei = value == null ? null : value.TetsuzukiMeisho;
                }
                _selectedYoshiki = value;
                OnPropertyChanged("SelectedYoshiki");
            }
        }

        public string Kenmei
        {
            get { return _kenmei; }
            set
            {
                _kenmei = value;
                OnPropertyChanged("Kenmei");
            }
        }
    }
}
