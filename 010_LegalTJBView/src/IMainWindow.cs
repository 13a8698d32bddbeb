/*
 * Contract for a main window that exposes only an integer WindowResult for callers to read.
 */
using Legal.TJBView.Fudousan;

using Legal.TJBView.Logic;

namespace Legal.TJBView
{
    /// <summary>
    /// 2014/4/5９月１５日 
    /// IMainWindowと外部アダプターの汎用ビュー
    /// </summary>
    public interface IMainWindow
    {
        int WindowResult { get; }                   

    }
}
