using System;
using System.Linq;
using System.Windows.Threading;

namespace Welvorio.Utilities.Common.Thread
{
    /// <summary>
    /// Holds one pending timer. Every call cancels whatever action is still pending from an earlier
    /// call.
    /// </summary>
    public class DebounceDispatcher
    {
        private DispatcherTimer _timer;
        private System.Windows.Forms.Timer _formsTimer;
        /// <summary>
        /// Starts a year in the past, so the first Throttle call waits the full interval.
        /// </summary>
        private DateTime _lastMinuteFetched = DateTime.UtcNow.AddYears(-1);

        public DebounceDispatcher()
        {
        }

        /// <summary>
        /// Runs the action only after the interval passes with no further calls. For example, three
        /// calls 100 ms apart with a 300 ms interval fire once, 300 ms after the last call.
        /// </summary>
        public void Debounce(int interval, Action<object> action, object param = null, DispatcherPriority priority = DispatcherPriority.ApplicationIdle, System.Windows.Threading.Dispatcher disp = null)
        {
            Stop();

            if (disp == null)
            {
                // Runs on the calling thread: a Windows Forms timer, which its message loop pumps (a
                // dispatcher of its own is pumped by nothing under Mono), so calls made off the UI thread
                // need an explicit dispatcher.
                StartOnCallingThread(interval, action, param);
                return;
            }

            // Timer code proper

            _timer = new System.Windows.Threading.DispatcherTimer(TimeSpan.FromMilliseconds(interval), priority, delegate
                {
                    // Skips a tick that was already queued before the timer was cancelled.
                    if (_timer == null)
                    {
                        return;
                    }

                    _timer?.Stop();
                    _timer = null;
                    action.Invoke(param);
                }
                , disp);

            _timer.Start();
        }

        public void Throttle(int interval, Action<object> action, object param = null, DispatcherPriority priority = DispatcherPriority.ApplicationIdle, System.Windows.Threading.Dispatcher disp = null)
        {
            // kill pending timer and pending ticks
            Stop();

            var curDateTime = DateTime.UtcNow;

            // Shortens the wait by the time since the previous call. For example, with a 500 ms
            // interval and a call 200 ms after the last one, the timer fires in 300 ms.
            if ((curDateTime.Subtract(_lastMinuteFetched)).TotalMilliseconds < interval)
            {
                interval -= (int)(curDateTime.Subtract(_lastMinuteFetched)).TotalMilliseconds;
            }

            // This is the time of the call, not of the last execution.
            _lastMinuteFetched = curDateTime;

            if (disp == null)
            {
                StartOnCallingThread(interval, action, param);
                return;
            }

            _timer = new System.Windows.Threading.DispatcherTimer(TimeSpan.FromMilliseconds(interval), priority, delegate
                {
                    if (_timer == null)
                    {
                        return;
                    }

                    _timer?.Stop();
                    _timer = null;
                    action.Invoke(param);
                }
                , disp);

            _timer.Start();
        }

        private void Stop()
        {
            _timer?.Stop();
            _timer = null;
            _formsTimer?.Dispose();
            _formsTimer = null;
        }

        private void StartOnCallingThread(int interval, Action<object> action, object param)
        {
            // A view closed meanwhile takes no change: the action's own control, or for a lambda
            // the control its closure holds (an AppComboBox's, which captures this and its event); so
            // too a view whose form, shown at the call, is hidden since (a dialog that ShowDialog showed
            // is only hidden when it closes).
            var view = action.Target as System.Windows.Forms.Control ?? action.Target?.GetType().GetFields().Select(field => field.GetValue(action.Target)).OfType<System.Windows.Forms.Control>().FirstOrDefault();
            var form = view?.FindForm();
            bool shown = form?.Visible == true;
            var timer = new System.Windows.Forms.Timer { Interval = Math.Max(1, interval) };
            timer.Tick += delegate
                {
                    // Skips a tick of a timer that a later call has replaced.
                    if (_formsTimer != timer)
                    {
                        return;
                    }

                    Stop();
                    if (view?.IsDisposed == true || shown && !form.Visible)
                    {
                        return;
                    }

                    action.Invoke(param);
                };
            _formsTimer = timer;
            timer.Start();
        }
    }
}
