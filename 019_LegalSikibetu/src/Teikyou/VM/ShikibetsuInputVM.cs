/*
 * Backs the dialog where the whole 12-character identifier is typed at once. The setter normalises
 * every edit, and OK checks the characters before closing with DialogResult true.
 */
using System;
using System.Windows;
using System.Windows.Input;

using Legal.UI.Util.MVVM;
using Legal.Util;

namespace Legal.Sikibetu.Teikyou.VM
{
    /// <summary>
    /// 識別情報入力ダイアログ（12文字を一度に入力）のビューモデル
    /// </summary>
    public class ShikibetsuInputVM : VMBase
    {
        private Window _dlg;

        public ShikibetsuInputVM(Window dlg, TSJTeikyouBukkenVM moto)
        {
            _dlg = dlg;
            // Assigned to the field rather than through the setter, so the seeded text is not
            // normalised or cut to 12, but OKExecuted still checks its characters.
            _InputValue = moto.SikibetuInputStr;
        }

        /// <summary>
        /// 入力値（12文字まで）
        /// </summary>
        public string InputValue
        {
            get { return _InputValue; }
            set
            {
                // Null becomes empty, then the text is trimmed, converted from full-width to
                // half-width and upper-cased, so full-width "ab1" becomes "AB1". Anything past 12
                // characters is cut off.
                _InputValue = StringUtil.ZenkakuToHankaku((value ?? string.Empty).Trim()).ToUpper();
                if (_InputValue.Length > 12)
                {
                    _InputValue = _InputValue.Substring(0, 12);
                }
                OnPropertyChanged("InputValue");
            }
        }
        private string _InputValue = string.Empty;

        /// <summary>
        /// OK（DialogResult を true にして閉じる）
        /// </summary>
        public ICommand OKCommand
        {
            get
            {
                if (_OKCommand == null)
                    _OKCommand = new RelayCommand(new Action<object>(OKExecuted));
                return _OKCommand;
            }
        }
        private RelayCommand _OKCommand;
        private void OKExecuted(object sender)
        {
            // Only ASCII 0-9 and A-Z pass. The first other character is reported and the dialog
            // stays open. An empty value passes and closes the dialog.
            foreach (char c in _InputValue)
            {
                if (!(('0' <= c && c <= '9') || ('A' <= c && c <= 'Z')))
                {
                    MessageBox.Show(_dlg, "使用できない文字があります。[" + c + "]", "識別情報入力");
                    return;
                }
            }
            _dlg.DialogResult = true;
            _dlg.Close();
        }
    }
}
