using System;
using System.ComponentModel;
using System.Windows;

namespace LXDSigValidator
{
    /// <summary>
    /// 署名検証結果の画面。DataContext は ValidatorVM で、報告書(HtmlData)をブラウザに表示して印刷します。
    /// </summary>
    public partial class XDSigValidatorMainWindow : Window
    {
        public XDSigValidatorMainWindow()
        {
            InitializeComponent();
            this.DataContextChanged += Window_DataContextChanged;
        }

        /// <summary>
        /// 新しい ValidatorVM の報告書を表示し、以後の HtmlData の変更(有効性確認の後)を追います。
        /// </summary>
        private void Window_DataContextChanged( object sender, DependencyPropertyChangedEventArgs e )
        {
            var oldVm = e.OldValue as INotifyPropertyChanged;
            if( oldVm != null ) { oldVm.PropertyChanged -= Vm_PropertyChanged; }
            var newVm = e.NewValue as INotifyPropertyChanged;
            if( newVm != null ) { newVm.PropertyChanged += Vm_PropertyChanged; }
            ShowReport();
        }

        private void Vm_PropertyChanged( object sender, PropertyChangedEventArgs e )
        {
            if( e.PropertyName == "HtmlData" ) { ShowReport(); }
        }

        /// <summary>
        /// 報告書をブラウザに表示
        /// </summary>
        private void ShowReport()
        {
            var vm = this.DataContext as ValidatorVM;
            if( vm != null ) { browser.HtmlText = vm.HtmlData; }
        }

        private void PrintMenu_Click( object sender, RoutedEventArgs e )
        {
            browser.Print( true );
        }

        private void CloseButton_Click( object sender, RoutedEventArgs e )
        {
            this.Close();
        }

        /// <summary>
        /// 印刷中は閉じない(印刷の途中でブラウザを破棄しないため)。
        /// </summary>
        private void Window_Closing( object sender, CancelEventArgs e )
        {
            if( browser.Printing )
            {
                MessageBox.Show( "印刷中です" );
                e.Cancel = true;
            }
        }

        private void Window_Closed( object sender, EventArgs e )
        {
            browser.Dispose();
        }
    }
}
