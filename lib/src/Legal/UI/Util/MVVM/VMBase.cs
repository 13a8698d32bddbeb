/*
 * Base class for view models that raises PropertyChanged with a given property name so WPF
 * bindings refresh.
 */
using System.ComponentModel;

namespace Legal.UI.Util.MVVM
{
    /// <summary>
    /// ビューモデルの基底クラス。プロパティの変更をバインディングへ通知する。
    /// </summary>
    public abstract class VMBase : INotifyPropertyChanged
    {
        /// <summary>
        /// プロパティが変更されたときに発生する。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 指定した名前のプロパティが変更されたことを通知する。
        /// </summary>
        /// <param name="propertyName">変更されたプロパティの名前</param>
        protected void OnPropertyChanged(string propertyName)
        {
            // Copied to a local so that a handler removed between the null check and the call
            // cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
