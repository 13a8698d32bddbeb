using System;
using System.ComponentModel;
using System.Windows;

namespace LXDSigValidator
{
    /// <summary>
    /// 署名検証結果の画面。DataContext は ValidatorVM。報告書(HtmlData)をブラウザに表示して印刷します。
    /// </summary>
    public partial class XDSigValidatorMainWindow : Window
    {
        public XDSigValidatorMainWindow()
        {
            InitializeComponent();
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
