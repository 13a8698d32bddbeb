/*
 * Shows a small always-on-top progress window on its own STA thread while the creating thread
 * stays busy with work. The constructor starts that thread and blocks until the window is shown.
 * Message and Status then post text updates to that thread's dispatcher, and Dispose closes the
 * window synchronously. Closing the window, by Dispose or by the user, shuts the dispatcher down,
 * and after that updates and Dispose do nothing.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Legal.UI.Util.PleaseWait
{
    /// <summary>
    /// 時間のかかる処理の間、「お待ちください」ウィンドウを表示する。
    /// 呼び出し側のスレッドは処理で塞がるため、ウィンドウは専用の UI スレッドで動かす。
    /// using で囲み、Dispose で閉じる。
    /// </summary>
    public class PleaseWaitProgress : IDisposable
    {
        /// <summary>
        /// Run signals this once the window is shown; the constructor waits on it so that _window
        /// is set before Post or Dispose reads it.
        /// </summary>
        private readonly ManualResetEvent _shown = new ManualResetEvent(false);
        private Window _window;
        private TextBlock _messageText;
        private TextBlock _statusText;
        private string _message = string.Empty;
        private string _status = string.Empty;

        /// <summary>
        /// 指定したタイトルでウィンドウを開く。
        /// </summary>
        /// <param name="title">ウィンドウのタイトル</param>
        public PleaseWaitProgress(string title)
        {
            Thread thread = new Thread(() => Run(title));
            // WPF windows need an STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread, so a window that is never disposed does not keep the process
            // alive.
            thread.IsBackground = true;
            thread.Start();
            _shown.WaitOne();
        }

        /// <summary>
        /// 処理の段階を示すメッセージ。
        /// </summary>
        public string Message
        {
            get { return _message; }
            set
            {
                _message = value ?? string.Empty;
                // The copy is taken now, so the posted action shows this value even if the field
                // changes before the action runs.
                string text = _message;
                Post(() => _messageText.Text = text);
            }
        }

        /// <summary>
        /// 処理中の対象を示す状態表示。
        /// </summary>
        public string Status
        {
            get { return _status; }
            set
            {
                _status = value ?? string.Empty;
                string text = _status;
                Post(() => _statusText.Text = text);
            }
        }

        /// <summary>
        /// ウィンドウを閉じ、その UI スレッドを終える。
        /// </summary>
        public void Dispose()
        {
            Dispatcher dispatcher = _window.Dispatcher;
            // Skipped once the window has closed and shut its dispatcher down, for example when
            // the user closed it.
            if (!dispatcher.HasShutdownStarted)
            {
                // Invoke rather than BeginInvoke, so the window is closed before Dispose returns.
                dispatcher.Invoke(new Action(() => _window.Close()));
            }
        }

        private void Post(Action action)
        {
            Dispatcher dispatcher = _window.Dispatcher;
            if (!dispatcher.HasShutdownStarted)
            {
                // Asynchronous, so the working thread never waits for the window to repaint.
                dispatcher.BeginInvoke(action);
            }
        }

        private void Run(string title)
        {
            _messageText = new TextBlock();
            _messageText.Margin = new Thickness(16, 16, 16, 4);
            _statusText = new TextBlock();
            _statusText.Margin = new Thickness(16, 4, 16, 16);
            _statusText.TextTrimming = TextTrimming.CharacterEllipsis;
            ProgressBar bar = new ProgressBar();
            bar.IsIndeterminate = true;
            bar.Height = 16;
            bar.Margin = new Thickness(16, 4, 16, 4);

            StackPanel panel = new StackPanel();
            panel.Children.Add(_messageText);
            panel.Children.Add(bar);
            panel.Children.Add(_statusText);

            _window = new Window();
            _window.Title = title;
            _window.Content = panel;
            _window.Width = 400;
            _window.SizeToContent = SizeToContent.Height;
            _window.ResizeMode = ResizeMode.NoResize;
            _window.WindowStyle = WindowStyle.ToolWindow;
            _window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            _window.ShowInTaskbar = false;
            _window.Topmost = true;
            // Stops Run's message loop once the window closes; it is queued at Background
            // priority, so updates already posted at the default Normal priority run first.
            _window.Closed += (sender, e) => Dispatcher.CurrentDispatcher.BeginInvokeShutdown(DispatcherPriority.Background);
            _window.Show();
            _shown.Set();
            // Pumps this thread's messages until the shutdown above; then Run returns and the
            // thread ends.
            Dispatcher.Run();
        }
    }
}
