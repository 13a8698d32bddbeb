/*
 * Code-behind of the window that shows a signature validation report in a browser control. The
 * first print with page settings applies them and keeps them in effect until the window closes.
 * Closing is refused while the browser is printing. On close, the browser and the applied page
 * setup are disposed.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Legal.UI.Util.Print.Html;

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

        /// <summary>
        /// 依頼の印刷設定（印刷中に使われるので、画面を閉じるときに元に戻す）
        /// </summary>
        private IDisposable _pageSetup;

        private void PrintMenu_Click( object sender, RoutedEventArgs e )
        {
            // DataContext must be a ValidatorVM; when PageSettings is null, printing goes ahead
            // without applying any.
            var settings = ( (ValidatorVM)this.DataContext ).PageSettings;
            // Applied at most once per window, so later prints reuse the same setup.
            if( settings != null && _pageSetup == null )
            {
                _pageSetup = HtmlPageSetup.Apply( settings );
            }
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
            // The browser is disposed first, then the page setup, if one was applied.
            browser.Dispose();
            if( _pageSetup != null )
            {
                _pageSetup.Dispose();
            }
        }
    }
}
