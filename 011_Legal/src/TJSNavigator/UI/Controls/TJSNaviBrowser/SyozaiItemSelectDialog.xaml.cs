/*
 * A modal picker for one location item. SetSelectionCtx fills the list from a selection context
 * and titles the window by its mode. The item chosen with the button or a hyperlink is kept for
 * SelectedSyozaiLinkItem. Setting DialogResult to true closes the dialog with that item.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Legal.ToukiJouhouService.UI.Controls.TJSNavigator;

namespace Legal.TJSNavigator.UI.Controls.TJSNaviBrowser
{
    /// <summary>
    /// SyozaiItemSelectDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class SyozaiItemSelectDialog : Window
    {


        private TJSWdSyozaiLinkItem _selItem;
        public void SetSelectionCtx(ITJSSyozaiSelectionCtx ctx)
        {
            TJSWdSyozaiLinkItem[] items = ctx.LinkItems;

            TJWdSyozaiSentakuMode mode = ctx.SentakuMode;

            // A mode other than the three listed leaves the title and prompt unchanged.
            switch (mode)
            {
                case TJWdSyozaiSentakuMode.SiTyouson:
                    this.Title = "市町村選択";
                    this.Comment.Content = "市町村を選択してください";
                    break;
                case TJWdSyozaiSentakuMode.TyoumeiOoaza:
                    this.Title = "町名・大字選択";
                    this.Comment.Content = "町名・大字を選択してください";
                    break;
                case TJWdSyozaiSentakuMode.TyoumeToAza:
                    this.Title = "丁目・字選択";
                    this.Comment.Content = "丁目・字を選択してください";
                    break;
            }
            this.SyozaiItemSelector.ItemsSource = items;

        }

        /// <summary>
        /// This stays null until a choice is made. A button press with nothing selected also stores
        /// null before the message is shown.
        /// </summary>
        public TJSWdSyozaiLinkItem SelectedSyozaiLinkItem
        {
            get { return _selItem; }
        }


        public SyozaiItemSelectDialog()
        {
            InitializeComponent();


        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The button uses the list's current selection; with nothing selected, the dialog
            // stays open.
            this._selItem = (TJSWdSyozaiLinkItem)this.SyozaiItemSelector.SelectedItem;
            if (_selItem != null)
            {
                this.DialogResult = true;

            }
            else
            {
                MessageBox.Show("選択されていません");
            }
  
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            Hyperlink h = sender as Hyperlink;
            if (h != null)
            {
                // If the hyperlink's DataContext is a TJSWdSyozaiLinkItem, the click picks that
                // item directly and closes the dialog; otherwise nothing happens.
                this._selItem = h.DataContext as TJSWdSyozaiLinkItem;
                if (_selItem != null)
                {
                    this.DialogResult = true;
                }
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Focuses the list, then moves focus one step forward from it. Any failure is
                // ignored so that loading goes on.
                this.SyozaiItemSelector.Focus();
                this.SyozaiItemSelector.MoveFocus(new System.Windows.Input.TraversalRequest (FocusNavigationDirection.Next));
            }
            catch { }

        }
    }
}
