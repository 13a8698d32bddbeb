/*
 * Supports a small input dialog that builds a short text value from button presses, starting from
 * a value given by the caller. Each button's Tag names a group. Kana and letter groups replace the
 * value with one character, while the digit group appends, and each group wraps the displayed
 * value in its own bracket pair. A button tagged operation with content "←" removes the last
 * character. Changing group, typing into the box or deleting resets the state, and closing sets
 * DialogResult to true so the caller can read InputValue.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

using Legal.UI.Util.MVVM;
using Legal.Util;
using System.Security.Cryptography.X509Certificates;


namespace Legal.Sikibetu.Teikyou.VM
{
    /// <summary>
    /// 同順位の相続人での代表者
    /// </summary>
    public class DoujuniVM : VMBase
    {
        /// <summary>
        /// 画面制御用
        /// </summary>
        private Window _appWindow = null;         

        /// <summary>
        /// The initial value is shown without brackets; the type "user" makes the first group
        /// button differ from it, so that press clears the value.
        /// </summary>
        public DoujuniVM(Window dlg, string moto)
        {
            this._appWindow = dlg;

            this._InputValue = moto;
            this._InputType = "user";
        }
        #region 画面操作関連フィールド

        /// <summary>
        /// 入力種別
        /// </summary>
        private string _InputType = string.Empty;

        /// <summary>
        /// 入力値
        /// </summary>
        private string _InputValue = string.Empty;

        /// <summary>
        /// 括弧
        /// </summary>
        private string _InputKakko = string.Empty;

        #endregion

        #region 画面操作用プロパティ

        /// <summary>
        /// 入力値
        /// </summary>
        public string InputValue
        {
            get
            {
                // _InputKakko holds two characters, the opening one first and the closing one
                // second; "（）" around "あ" displays "（あ）".
                if (!string.IsNullOrEmpty(this._InputKakko))
                {
                    return this._InputKakko.Substring(0, 1) + this._InputValue + this._InputKakko.Substring(1, 1);
                }
                else
                {
                    return this._InputValue;
                }
            }
            set
            {
                // Text typed directly is stored as entered, with the brackets dropped, and the
                // type becomes user, so the next group button replaces it.
                this._InputType = "user";
                this._InputValue = value;
                this._InputKakko = string.Empty;
            }
        }

        #endregion

        #region 画面のコマンドハンドラ

        private RelayCommand _CloseWindowCommand = null;
        /// <summary>
        /// 画面を閉じる命令
        /// </summary>
        public ICommand CloseWindowCommand
        {
            get
            {
                if (this._CloseWindowCommand == null)
                {
                    // Created on first read and cached, like the other commands here.
                    this._CloseWindowCommand = new RelayCommand(new Action<object>(this.CloseWindowExecuted));
                }

                return this._CloseWindowCommand;
            }
        }

        /// <summary>
        /// 登録命令が呼ばれたときの処理
        /// </summary>
        /// <param name="sender"></param>
        private void CloseWindowExecuted(object sender)
        {
            if (this._appWindow != null)
            {
                // Setting DialogResult to true requires the dialog to have been opened with
                // ShowDialog; the caller then reads InputValue.
                this._appWindow.DialogResult = true;
                this._appWindow.Close();
            }
        }

        /// <summary>
        /// ひらがな等ボタン
        /// </summary>
        private RelayCommand _ButtonClickCommand = null;
        public ICommand ButtonClick
        {
            get
            {
                if (this._ButtonClickCommand == null)
                {
                    this._ButtonClickCommand = new RelayCommand(new Action<object>(this.ButtonClickExecuted));
                }
                return this._ButtonClickCommand;
            }
        }
        private void ButtonClickExecuted(object sender)
        {
            Button b = sender as Button;
            if (b == null)
            {
                return;
            }

            // The Tag is lowercased, so group names match regardless of case; handled values are
            // operation, hiragana, katakana, eiji and suuji.
            string usefor = ((string)b.Tag).ToLower();
            if (usefor == "operation")           //  操作
            {
                string content = b.Content as string;
                // Only "←" acts. It removes the last character of the unbracketed value and keeps
                // the brackets, and it does nothing when the value is empty.
                if (content != null && content == "←" && this._InputValue.Length != 0)
                {
                    this._InputValue = _InputValue.Substring(0, _InputValue.Length - 1);
                }
            }
            else
            {
                // A change of group clears the value and the brackets, so digits never append to
                // kana; for example "（あ）" followed by digit 1 becomes "［１］".
                if (this._InputType != usefor)
                {
                    this._InputValue = string.Empty;
                    this._InputKakko = string.Empty;
                    this._InputType = usefor;
                }

                switch (usefor)
                {
                    case "hiragana":
                        // Kana and letter buttons replace the whole value with the button's single
                        // character.
                        this._InputValue = b.Content as string;
                        this._InputKakko = "（）";
                        break;
                    case "katakana":
                        this._InputValue = b.Content as string;
                        this._InputKakko = "（）";
                        break;
                    case "eiji":
                        this._InputValue = b.Content as string;
                        this._InputKakko = "［］";
                        break;
                    case "suuji":
                        // Digits append, for example pressing 1 then 2 gives "１２" after
                        // conversion, shown as "［１２］".
                        this._InputValue += b.Content;
                        this._InputKakko = "［］";
                        break;
                }
                // The whole value is converted on every group press; a tag outside the switch
                // still clears the value when its group differs, gets no brackets and is still
                // converted.
                this._InputValue = StringUtil.HankakuToZenkaku(this._InputValue);
            }
            // Raised on every press, including operation presses that change nothing.
            OnPropertyChanged("InputValue");
        }               

        /// <summary>
        /// 消去ボタン
        /// </summary>
        private RelayCommand _DeleteCommand = null;
        public ICommand DeleteCommand
        {
            get
            {

                if (this._DeleteCommand == null)
                {
                    this._DeleteCommand = new RelayCommand(new Action<object>(this.DeleteCommandExecuted));
                }
                return this._DeleteCommand;
            }
        }
        private void DeleteCommandExecuted(object sender)
        {
            // Returns to the same state as a direct user entry with an empty value.
            this._InputType = "user";
            this._InputValue = string.Empty;
            this._InputKakko = string.Empty;
            OnPropertyChanged("InputValue");
        }


        #endregion
    }
}
