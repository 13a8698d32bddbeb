/*
 * Code-behind of the viewer window. It only loads its XAML; the view models set as DataContext
 * supply its content.
 */
using System.Windows;
using System.Windows.Controls;
namespace Legal.Sikibetu.Viewer.UI
{
    public partial class SikibetuViewer : Window
    {
        public SikibetuViewer()
        {
            this.InitializeComponent();
        }
    }
}
