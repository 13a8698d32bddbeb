using System.Windows;
using System.Windows.Controls;

namespace Legal.Sikibetu.Kenrisya.UI
{
    /// <summary>
    /// TodokedeEditorWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class TodokedeEditorWindow : Window
    {
        /// <summary>
        /// All layout comes from the XAML; this constructor only loads it.
        /// </summary>
        public TodokedeEditorWindow()
        {
            InitializeComponent();
        }
    }
}
