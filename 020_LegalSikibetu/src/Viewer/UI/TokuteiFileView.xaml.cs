/*
 * Code-behind for a WPF user control whose constructor only loads the layout defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.Sikibetu.Viewer.UI
{
    /// <summary>
    /// Interaction logic for TokuteiFileView.xaml
    /// </summary>
    public partial class TokuteiFileView : UserControl
    {
        public TokuteiFileView()
        {
            InitializeComponent();
        }
    }
}
