/*
 * Code-behind for the SakuseiMae user control, which moves keyboard focus onward once a text box
 * holds three characters.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Legal.Sikibetu.Teikyou.UI.KakuninDialog
{
    /// <summary>
    /// SakuseiMae.xaml の相互作用ロジック
    /// </summary>
    public partial class SakuseiMae : UserControl
    {
        public SakuseiMae()
        {
            InitializeComponent();
        }

        // キーを書いた時点で規定文字数に達した場合は次のテキストボックスに移る
        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Acts only when the sender is a TextBox. Focus moves to the next control when the
            // text is exactly three characters long and the released key is not Tab, Shift or an
            // arrow key, so tabbing or arrowing into a full box does not push focus away at once.
            TextBox text = sender as TextBox;
            if (text == null)
                return;

            // 文字数が３桁であれば次のフォーカス表示をする
            if (text.Text.Length == 3
                && e.Key != Key.Tab && e.Key != Key.LeftShift && e.Key != Key.RightShift
                && e.Key != Key.Left && e.Key != Key.Right && e.Key != Key.Up && e.Key != Key.Down)
                text.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }
    }
}
