/*
 * Code-behind for the applicant ID management window. Its only logic ends ShowDialog with
 * DialogResult true when the close button is clicked.
 */
using System.Windows;

namespace Legal.Tokinet.OnlineShinsei.UI
{
    /// <summary>
    /// 申請者ID管理（DataContext は ShinseiUsersListVM）
    /// </summary>
    public partial class ShinseiUsersList : Window
    {
        public ShinseiUsersList()
        {
            InitializeComponent();
        }

        private void CloseButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
