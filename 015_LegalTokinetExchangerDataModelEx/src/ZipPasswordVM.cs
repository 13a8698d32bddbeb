/*
 * View model for the zip password dialog. Password1 starts as an empty string, not null, and
 * raises a change notification on every set.
 */
using Legal.UI.Util.MVVM;

namespace Legal.Tokinet.Exchanger.DataModel.Exchange
{
    /// <summary>
    /// Zipパスワード入力ダイアログ（UnzipPasswordDialog）のビューモデル。
    /// UnZipPasswordDummy はダイアログを閉じた後にここからパスワードを読みます。
    /// </summary>
    public class ZipPasswordVM : VMBase
    {
        private string _password1 = string.Empty;

        /// <summary>
        /// 入力されたパスワード
        /// </summary>
        public string Password1
        {
            get { return _password1; }
            set
            {
                _password1 = value;
                OnPropertyChanged("Password1");
            }
        }
    }
}
