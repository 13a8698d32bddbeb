/*
 * Dialog that, on a button click, copies the rows selected in meiboView into the MeiboCollectionVM
 * set as its DataContext and closes with a true DialogResult; with any other DataContext the click
 * does nothing and the dialog stays open.
 */
using System.Windows;
using System.Windows.Controls;


using Microsoft.Windows.Controls;


namespace Legal.Tokinet.ToukiOnline.ShinseiEditor.Tool
{
  /// <summary>
  /// TkjMeiboDialog.xaml の相互作用ロジック
  /// </summary>
  public partial class TkjMeiboDialog : Window
  {
    public TkjMeiboDialog()
    {
      InitializeComponent();

    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
      var dataCollections = this.DataContext as MeiboCollectionVM;
      if (dataCollections!=null)
      {
        dataCollections.SelectedItems = this.meiboView.SelectedItems;

        DialogResult = true;
      }
    }
  }
}
