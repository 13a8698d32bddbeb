/*
 * Checks a re-entered identifier against the stored hash for a row whose form already exists. The
 * four TSJ boxes are normalised into one array, and every change re-raises Yomi and KakuninResult,
 * which are computed from that array on each read. The result compares SikibetuUtil.CompHashValue
 * of the joined text with the supplied data's TSJHashValue. The view's before/after sections are
 * fixed so that only the after section shows, and it binds back to this same object through
 * ZumiVM.
 */
using System;
using System.Windows;
using System.Windows.Input;

using Legal.Sikibetu.Teikyou.Model;
using Legal.Sikibetu.Util.Private;
using Legal.UI.Util.MVVM;
using Legal.Util;

namespace Legal.Sikibetu.Teikyou.VM
{
    /// <summary>
    /// 識別番号確認シートの後半（作成済の行）。入力した識別情報を、保存したハッシュ値と照合します。
    /// </summary>
    public class SikibetuKakuninVM : VMBase
    {
        private Window _MyWindow;
        private TSJTeikyouData _data;
        /// <summary>
        /// Starts as four empty strings, so string.Concat and the getters never meet null.
        /// </summary>
        private string[] _tsj = new string[] { string.Empty, string.Empty, string.Empty, string.Empty };

        public SikibetuKakuninVM(Window dlg, TSJTeikyouData data)
        {
            _MyWindow = dlg;
            _data = data;
        }

        // 作成前と、作成済みの表示切替
        public Visibility maeVisibility { get { return Visibility.Collapsed; } }
        public Visibility zumiVisibility { get { return Visibility.Visible; } }

        /// <summary>
        /// 照合の入力欄（SakuseiMae）のデータ
        /// </summary>
        public SikibetuKakuninVM ZumiVM { get { return this; } }

        public bool IsEditable { get { return true; } }

        public string TSJ_1 { get { return _tsj[0]; } set { SetTSJ(0, value); } }
        public string TSJ_2 { get { return _tsj[1]; } set { SetTSJ(1, value); } }
        public string TSJ_3 { get { return _tsj[2]; } set { SetTSJ(2, value); } }
        public string TSJ_4 { get { return _tsj[3]; } set { SetTSJ(3, value); } }

        private void SetTSJ(int idx, string value)
        {
            // Unlike the single-box dialog, there is no trim and no length cut here. Each box
            // keeps whatever length was typed and is only converted to half-width upper case.
            _tsj[idx] = StringUtil.ZenkakuToHankaku(value ?? string.Empty).ToUpper();
            OnPropertyChanged("TSJ_" + (idx + 1));
            // Both derived properties read _tsj, so their bindings must be told they changed.
            OnPropertyChanged("Yomi");
            OnPropertyChanged("KakuninResult");
        }

        // ふりがな
        public string Yomi
        {
            get
            {
                // When all four boxes are empty, the reading is empty rather than a string of bare
                // separators.
                if (String.IsNullOrEmpty(string.Concat(_tsj)))
                    return String.Empty;
                return StrUtil.Yomi(_tsj[0]) + " / " + StrUtil.Yomi(_tsj[1]) + " / " + StrUtil.Yomi(_tsj[2]) + " / " + StrUtil.Yomi(_tsj[3]);
            }
        }

        /// <summary>
        /// 照合結果（12文字そろうまでは空）
        /// </summary>
        public string KakuninResult
        {
            get
            {
                string input = string.Concat(_tsj);
                // Only the joined length counts. Boxes of 3+3+3+3 characters are compared, while
                // 3+3+3+2 shows nothing yet.
                if (input.Length != 12)
                    return String.Empty;
                if (SikibetuUtil.CompHashValue(input) == _data.TSJHashValue)
                    return "作成した識別情報と一致しました。";
                return "作成した識別情報と一致しません。";
            }
        }

        // ウィンドウを閉じるコマンド
        public ICommand CloseWindowCommand
        {
            get
            {
                if (_CloseWindowCommand == null)
                    _CloseWindowCommand = new RelayCommand(new Action<object>(CloseWindowExecuted));
                return _CloseWindowCommand;
            }
        }
        private RelayCommand _CloseWindowCommand;
        private void CloseWindowExecuted(object sender)
        {
            if (_MyWindow == null)
                return;
            _MyWindow.Close();
        }
    }
}
