/*
 * Lets the current thread's dispatcher run its queued work before returning. It pushes a nested
 * frame that ends once a Background-priority callback runs, which happens after the
 * higher-priority items already queued.
 */
using System.Windows.Threading;

namespace Legal.TJSNavigator.UI.Util
{
    /// <summary>
    /// This is a helper class for dispatcher.
    /// </summary>
    public class DispatcherHelper
    {
        /// <summary>
        /// Calling DoEvents for a UI thread.
        /// </summary>
        public static void DoEvents()
        {
            DispatcherFrame frame = new DispatcherFrame();
            DispatcherOperation exitOperation = Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, exitFrameCallback, frame);
            Dispatcher.PushFrame(frame);
            // The frame can also end when the dispatcher shuts down; aborting then keeps the
            // callback from running later.
            if (exitOperation.Status != DispatcherOperationStatus.Completed)
            {
                exitOperation.Abort();
            }
        }

        private static DispatcherOperationCallback exitFrameCallback = new DispatcherOperationCallback(ExitFrame);

        private static object ExitFrame(object state)
        {
            DispatcherFrame frame = state as DispatcherFrame;

            frame.Continue = false;
            return null;
        }
    }
}
