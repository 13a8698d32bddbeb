/*
 * A dialog window whose OK and Cancel handlers set DialogResult to true or false. When the window
 * is opened with ShowDialog, setting DialogResult closes it, and ShowDialog returns that value to
 * the caller.
 */
using System.Windows;
using Legal.Properties;
using Legal.Tokinet.Model.Mihariban;

namespace Legal.Tokinet.Mihariban
{
  /// <summary>
  /// RequestConfigDialog.xaml の相互作用ロジック
  /// </summary>
  public partial class RequestConfigDialog : Window
  {
    /// <summary>
    /// 初期化を行います。
    /// </summary>
    public RequestConfigDialog()
    {
      InitializeComponent();
    }

    private void OkButtonClick(object sender, RoutedEventArgs e)
    {
      //申請オープンのとき
      this.DialogResult = true;
    }
    private void CancelButtonClick(object sender, RoutedEventArgs e)
    {
      //申請しないなら、なにもしない
      this.DialogResult = false;
    }
  }
}
