/*
 * Browser control that, whenever its DataContext becomes a ShinseiVM, gives the view model its
 * script invoker, exposes the view model's ScriptObject to page scripts, and navigates to PageUri;
 * a DataContext of any other type changes nothing.
 */
using System.Windows;
using Legal.UI.Controls;

namespace Legal.Tokinet.Anken.Shinsei
{
    /// <summary>
    /// 申請書の画面を表示するブラウザ。DataContext の <see cref="ShinseiVM"/> の画面を、そのスクリプト用のオブジェクトとともに表示し、
    /// VM からのスクリプトの呼び出しを受けます。
    /// </summary>
    public class ShinseiView : WebControl
    {
        public ShinseiView()
        {
            this.DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ShinseiVM vm = e.NewValue as ShinseiVM;
            if (vm != null)
            {
                vm.ScriptInvoker = InvokeScript;
                this.ObjectForScripting = vm.ScriptObject;
                this.Source = vm.PageUri;
            }
        }
    }
}
