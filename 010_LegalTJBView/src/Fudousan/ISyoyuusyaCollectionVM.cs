/*
 * Contract for a view model that exposes an observable KanyosyaVM collection, so bound views see
 * its changes, plus AddCmd and DeleteCmd.
 */
using System.Windows.Input;
using System.Collections.ObjectModel;

namespace Legal.TJBView.Fudousan
{
    /// <summary>
    /// Ｖｍのインターフェース
    /// </summary>
    public interface ISyoyuusyaCollectionVM  // 8月末改訂
    {
        ObservableCollection<KanyosyaVM> Collection { get; }        

        ICommand AddCmd { get; }
        ICommand DeleteCmd { get; }

    }


}
