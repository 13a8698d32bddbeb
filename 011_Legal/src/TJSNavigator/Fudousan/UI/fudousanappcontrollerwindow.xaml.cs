/*
 * Code-behind for a WPF window that creates its own FudousanAppControllerPresenter and makes it
 * the DataContext, so all bindings resolve against it. Loading, closing and list selection are
 * passed on to the presenter or handled here. The presenter is initialised with no engine. Closing
 * is allowed only when the presenter agrees. The list view keeps its selected row scrolled into
 * view.
 */
using System;
using System.Windows;
using Legal.TJSNavigator;

namespace Legal.TJSNavigator.Fudousan.UI
{
    /// <summary>
    /// FudousanAppControllerWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class FudousanAppControllerWindow : Window
    {
        private FudousanAppControllerPresenter _presenter;

        public FudousanAppControllerWindow()
        {
            InitializeComponent();

            _presenter = new FudousanAppControllerPresenter();
            this.DataContext = _presenter;
        }

        public FudousanAppControllerPresenter GetPresenter()
        {
            return _presenter;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            _presenter.OnInitUI(null);
        } 

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                FudousanAppControllerPresenter presenter = GetPresenter();
                if (null != presenter)
                {
                    // If the presenter refuses, setting Cancel keeps the window open. Any
                    // exception is swallowed, so the close then goes ahead.
                    if (presenter.CanClose())
                        presenter.DoClose();
                    else
                        e.Cancel = true;
                }
            }
            catch { }
        }

        private void SelectionChangedHandler(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // Refreshing the layout first lets ScrollIntoView work with the current item
                // containers of the list.
                ListView1.UpdateLayout();
                ListView1.ScrollIntoView(ListView1.SelectedItem);
            }
            catch { }
        }

        private void Window_LocationChanged(object sender, EventArgs e)
        {

        }
    }
}
