/*
 * Modal window listing prefectures grouped by area. Clicking a prefecture hyperlink stores its
 * PrefectureCode and sets DialogResult to true, which closes the window. The caller reads
 * SelectedPrefectureCode afterward; it stays null if the window closes any other way.
 */
using System.Windows;
using Legal.ToukiJouhouService.DataModel;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Legal.TJSNavigator.UI.Controls.TJSNaviBrowser
{
    /// <summary>
    /// PrefectureSelectDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class PrefectureSelectDialog : Window
    {
        //-------------------------------------------------
        /// <summary>
        /// 画面
        /// </summary>
        public PrefectureSelectDialog()
        {
            InitializeComponent();

            //data
            PrefectureAreaListVM vModel = new PrefectureAreaListVM();
            // Each area row binds AreaName and Prefectures, and the template shows each prefecture as
            // a hyperlink.
            PrefList.ItemsSource = vModel.Areas;
    }

        //-------------------------------------------------
        /// <summary>
        /// 都道府県
        /// </summary>
        private PrefectureCode _prefCode;

        /// <summary>
        /// 選択された都道府県
        /// </summary>
        public PrefectureCode SelectedPrefectureCode
        {
            get
            {
                return _prefCode;
            }
        }

        //-----------------------------------------------------
        /// <summary>
        /// 都道府県選択
        /// </summary>
        private void Button_Click( object sender, RoutedEventArgs e )
        {
            // The clicked hyperlink's DataContext is expected to be the bound PrefectureCode;
            // anything else stores null and leaves the dialog open.
            Hyperlink btn = sender as Hyperlink;
            if( btn != null )
            {
                _prefCode = btn.DataContext as PrefectureCode;
                if( _prefCode != null )
                {
                    // Setting DialogResult only works on a window shown with ShowDialog; otherwise
                    // WPF throws InvalidOperationException.
                    this.DialogResult = true;
                }
            }
        }


        //-----------------------------------------------------
        /// <summary>
        /// 画面表示時処理
        /// </summary>
        private void Window_Loaded( object sender, RoutedEventArgs e )
        {
            try
            {
                //フォーカスは都道府県一覧に持たせて上下カーソルで県選択できるようにしたい。
                PrefList.Focus();
                // Focusing the list alone leaves focus on the list itself; moving to the next
                // element puts keyboard focus into its items so arrow keys work at once. Any
                // failure is ignored so the dialog still opens.
                PrefList.MoveFocus( new TraversalRequest( FocusNavigationDirection.Next ) );
            }
            catch
            {
            }
        }
    }





}
