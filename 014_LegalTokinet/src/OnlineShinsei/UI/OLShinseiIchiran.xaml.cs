/*
 * Code-behind for the online application list window. Its DataContext is an OLShinseiIchiransVM.
 * On load it reads the context's opening action, stops if that action is already Done, and
 * otherwise calls CheckDoneFlag. It then picks the list model and tab that match the action's
 * ExecType and passes the action to CallHoseiTorisageEdit on that model. The two button handlers
 * take the list model from the clicked button's DataContext. Every handler shows an exception's
 * message in a message box and does not rethrow it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Legal.Tokinet.OnlineShinsei.Shinsei;

namespace Legal.Tokinet.OnlineShinsei.UI
{
    /// <summary>
    /// オンライン申請一覧（DataContext は OLShinseiIchiransVM。ShowDialog で開き、処理状況へ／閉じるが DialogResult を決めます）
    /// </summary>
    public partial class OLShinseiIchiran : Window
    {
        public OLShinseiIchiran()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 起動時に補正・取下げを求められていれば、その種別のタブで行います。
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The cast throws InvalidCastException unless the DataContext was set to an
            // OLShinseiIchiransVM before the window loaded.
            OLShinseiIchiransVM vm = (OLShinseiIchiransVM)DataContext;
            OLShinseiIchiranCtx.OpeningAction act = vm.Ctx.OAction;
            // WPF can raise Loaded more than once, so the Done check keeps the opening action from
            // running twice.
            if (act.Done)
            {
                return;
            }
            // CheckDoneFlag is called before the type is matched. It therefore runs even when no
            // tab matches or the edit later throws.
            act.CheckDoneFlag();
            OLShinseiIchiranVM ichiran = null;
            // For any other ExecType, ichiran stays null, the selected tab is unchanged and no
            // edit is started.
            switch (act.ExecType)
            {
                case OLShinseiType.Otsugou:
                    ichiran = vm.OtsugouData;
                    tabs.SelectedItem = otsugouTab;
                    break;
                case OLShinseiType.Kyoutaku:
                    ichiran = vm.KyoutakuData;
                    tabs.SelectedItem = kyoutakuTab;
                    break;
                case OLShinseiType.SKouken:
                    ichiran = vm.SKoukenData;
                    tabs.SelectedItem = skoukenTab;
                    break;
            }
            if (ichiran != null)
            {
                try
                {
                    ichiran.CallHoseiTorisageEdit(act);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void ReRegistButtonClick(object sender, RoutedEventArgs e)
        {
            // The grid is passed through the button's Tag. The `as` cast gives null if Tag holds
            // anything else.
            Button button = (Button)sender;
            try
            {
                ((OLShinseiIchiranVM)button.DataContext).ReRegistAnken(button.Tag as Microsoft.Windows.Controls.DataGrid);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void RemakeButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ((OLShinseiIchiranVM)((Button)sender).DataContext).RemakeListData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
