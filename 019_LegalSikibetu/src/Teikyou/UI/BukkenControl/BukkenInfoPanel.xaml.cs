/*
 * Handles a panel of entry boxes that move focus on to the next control once they are filled. The
 * text and password handlers do nothing while an IME is on. They accept only values whose
 * characters each take one byte in code page 932, cut the value to three characters and then move
 * focus. The password handlers share _passwordValue to tell a freshly typed entry from one that
 * was already there, and when focus leaves, the password is written into the data context.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Legal.Sikibetu.Teikyou.UI.BukkenControl
{
    /// <summary>
    /// BukkenInfoPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class BukkenInfoPanel : UserControl
    {
        /// <summary>
        /// Baseline password, set on focus and while fewer than three characters are entered. For
        /// example, typing 1, 2 and 3 into an empty box leaves "12" here, which differs from "123",
        /// so focus moves; pasting "123" into an empty box leaves it empty, so focus stays.
        /// </summary>
        private string _passwordValue = string.Empty;

        public BukkenInfoPanel()
        {
            InitializeComponent();
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                //  入力言語がIMEの場合は処理しない
                if (System.Windows.Input.InputMethod.Current.ImeState != InputMethodState.Off)
                {
                    return;
                }
            }
            catch { }

            try
            {
                TextBox tb = sender as TextBox;
                if (tb == null)
                {
                    return;
                }
                if (tb.Text.Length >= 3)
                {
                    // If any character takes more than one byte, the text is left as it is, with
                    // no truncation and no focus move.
                    if (!this.isOneByteChar(tb.Text))
                    {
                        return;
                    }
                    if (tb.Text.Length > 3)
                    {
                        // Extra characters are cut off, for example "1234" becomes "123".
                        tb.Text = tb.Text.Substring(0, 3);
                    }
                    // Focus moves only when the change added exactly one character. Typing "3"
                    // after "12" adds 1 character and moves focus; pasting "123" adds 3 and does
                    // not.
                    if (e.Changes.Count > 0 && e.Changes.ElementAt(0).AddedLength == 1)
                    {
                        //  フォーカス移動
                        tb.MoveFocus(new TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("入力中にエラーが発生しました\n" + exp.Message);
            }
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                //  入力言語がIMEの場合は処理しない
                if (System.Windows.Input.InputMethod.Current.ImeState != InputMethodState.Off)
                {
                    return;
                }
            }
            catch { }
            try
            {
                PasswordBox pb = sender as PasswordBox;
                if (pb == null)
                {
                    return;
                }
                if (pb.Password.Length >= 3)
                {
                    if (!this.isOneByteChar(pb.Password))
                    {
                        return;
                    }
                    if (pb.Password.Length > 3)
                    {
                        pb.Password = pb.Password.Substring(0, 3);
                    }
                    // A three-character password moves focus only if a non-empty baseline exists
                    // and differs from it; the baseline is then cleared.
                    if (pb.Password.Length == 3)
                    {
                        //  フォーカス移動
                        if (!string.IsNullOrEmpty(this._passwordValue) && string.Compare(this._passwordValue, pb.Password) != 0)
                        {
                            pb.MoveFocus(new TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));
                        }
                        this._passwordValue = string.Empty;
                    }
                }
                else
                {
                    // Below three characters the current value becomes the baseline for the next
                    // comparison.
                    this._passwordValue = pb.Password;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("入力中にエラーが発生しました\n" + exp.Message);
            }
        }

        /// <summary>
        /// Code page 932 encodes a one-byte character as 1 byte and a wider one as 2. "12A" gives 3
        /// bytes for 3 characters, so it returns true; any full-width character makes the byte
        /// count exceed the length, so it returns false.
        /// </summary>
        private bool isOneByteChar(string str)
        {
            //  半角として変換し、文字数が変わるか
            byte[] asc = System.Text.Encoding.GetEncoding(932).GetBytes(str);
            if (asc.Length == str.Length)
            {
                return true;
            }
            return false;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Button sendBtn = sender as Button;
            //  メニューを開く
            sendBtn.ContextMenu.DataContext = sendBtn.DataContext;
            sendBtn.ContextMenu.IsOpen = true;
        }

        /// <summary>
        /// Number boxes take at most their MaxLength characters and have no IME or width check.
        /// </summary>
        private void TextBox_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                if (tb == null)
                {
                    return;
                }
                if (tb.Text.Length >= tb.MaxLength)
                {
                    if (tb.Text.Length > tb.MaxLength)
                    {
                        // For example, with MaxLength 4, "12345" becomes "1234".
                        tb.Text = tb.Text.Substring(0, tb.MaxLength);
                    }
                    // As in the three-character box, only a one-character addition moves focus, so
                    // a paste that fills the box does not.
                    if (e.Changes.Count > 0 && e.Changes.ElementAt(0).AddedLength == 1)
                    {
                        //  フォーカス移動
                        tb.MoveFocus(new TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("入力中にエラーが発生しました\n" + exp.Message);
            }
        }

        private void PasswordBox_GotFocus(object sender, RoutedEventArgs e)
        {
            PasswordBox pb = sender as PasswordBox;
            if (pb == null)
            {
                return;
            }
            // Records the value present on focus as the baseline that PasswordChanged compares
            // against.
            this._passwordValue = pb.Password;
        }

        private void PasswordBox_LostFocus(object sender, RoutedEventArgs e)
        {
            PasswordBox pwb = sender as PasswordBox;
            // Uses reflection to write the password into the property named "SikibetuInput" plus
            // the Tag, so Tag "2" targets SikibetuInput2. The data context must expose that
            // property with a public setter that accepts a string, or the call throws.
            if (pwb != null && pwb.DataContext != null) pwb.DataContext.GetType().GetProperty("SikibetuInput" + pwb.Tag).SetValue(pwb.DataContext, pwb.Password, null);
            this._passwordValue = string.Empty;
        }
    }
}
