/*
 * Wraps a delegate as a WPF ICommand that can always execute and passes the command parameter
 * straight to the delegate.
 */
using System;
using System.Windows.Input;

namespace Legal.UI.Util.MVVM
{
    /// <summary>
    /// 実行処理をデリゲートで受け取るコマンド。常に実行可能。
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;

        /// <summary>
        /// 実行処理を指定してコマンドを作成する。
        /// </summary>
        /// <param name="execute">コマンドパラメータを受け取る実行処理</param>
        public RelayCommand(Action<object> execute)
        {
            // Checked here so that Execute can call the delegate without a null check.
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }
            _execute = execute;
        }

        /// <summary>
        /// 実行可否は変わらないため、発生しない。
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // The empty accessors store no handler, so this command keeps no reference to
            // subscribers and never calls them.
            add { }
            remove { }
        }

        /// <summary>
        /// 常に実行可能。
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// 実行処理を呼ぶ。
        /// </summary>
        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
