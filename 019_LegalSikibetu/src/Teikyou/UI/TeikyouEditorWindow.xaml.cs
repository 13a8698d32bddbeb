/*
 * Code-behind for the Teikyou editor main window; the constructor only loads its XAML, and
 * LTSTeikyouAppCtx attaches the view model.
 */
using System.Windows;
using System.Windows.Controls;
using Legal.UI.Util.MVVM;

namespace Legal.Sikibetu.Teikyou.UI
{
    /// <summary>
    /// TeikyouEditorWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class TeikyouEditorWindow : Window
    {
        public TeikyouEditorWindow()
        {
            InitializeComponent();
        }
    }
}
