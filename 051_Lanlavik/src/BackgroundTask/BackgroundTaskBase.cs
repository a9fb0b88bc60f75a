/*
 * Runs the subclass's work repeatedly on a thread-pool timer that fires once and is re-armed after
 * each run, so runs never overlap and the gap is Delay measured from the end of a run. An
 * exception from a run is raised through TaskException, and that run does not re-arm the timer.
 * Start must come before Stop.
 */
using System;
using System.Threading;

namespace Lanlavik.BackgroundTask
{
    public abstract class BackgroundTaskBase : IDisposable
    {
        private Timer _timer;

        private TaskState _state;

        private TimeSpan _delay;

        protected abstract void ExecuteInternalAsync();


        public event EventHandler<TaskExceptionEventArgs> TaskException;

        private void OnTaskException(TaskExceptionEventArgs e)
        {
            if (TaskException != null)
            {
                TaskException(this, e);
            }
        }


        public TaskState State
        {
            get { return _state; }
            private set { _state = value; }
        }

        protected TimeSpan Delay
        {
            get { return _delay; }
            set { _delay = value; }
        }

        /// <summary>
        /// Defaults the gap between runs to one minute.
        /// </summary>
        public BackgroundTaskBase()
            : this(new TimeSpan(0, 1, 0))
        {
        }

        private readonly object _timerLock = new object();

        public BackgroundTaskBase(TimeSpan minDelay)
        {
            Delay = minDelay;
            State = TaskState.Stopped;
        }

        private void ExecuteAsync(object args)
        {
            try
            {
                ExecuteInternalAsync();
                lock (_timerLock)
                {
                    // Re-arms as a one-shot timer; with the default delay this is 60000 ms after
                    // the run ends.
                    _timer.Change(Convert.ToInt64(Delay.TotalMilliseconds), Timeout.Infinite);
                }
            }
            catch (Exception exc)
            {
                // Passes the id of the pool thread that ran the callback and an empty message.
                OnTaskException(new TaskExceptionEventArgs(exc, Thread.CurrentThread.ManagedThreadId, string.Empty));
            }
        }

        public void Start()
        {
            _timer = new Timer(ExecuteAsync);
            // A due time of 0 with an infinite period fires one run at once; later runs come only
            // from the re-arm in ExecuteAsync.
            _timer.Change(0, Timeout.Infinite);

            State = TaskState.Started;
        }

        public void Stop()
        {
            if (_timer != null)
            {
                lock (_timerLock)
                {
                    // Taking the lock stops a callback from re-arming the timer at the same moment
                    // it is disarmed here.
                    _timer.Change(Timeout.Infinite, Timeout.Infinite);
                }
                // wait for all callbacks currently waiting on lock to terminate
                using (var waitHandle = new ManualResetEvent(false))
                {
                    // Dispose signals the handle once pending callbacks have finished, and WaitOne
                    // blocks Stop until then.
                    _timer.Dispose(waitHandle);
                    waitHandle.WaitOne();
                }
                State = TaskState.Stopped;
            }
        }

        private void Dispose(bool disposing, WaitHandle notifyObject)
        {
            if (_timer != null)
            {
                if (notifyObject != null)
                {
                    _timer.Dispose(notifyObject);
                }
                else
                {
                    _timer.Dispose();
                }
                // Nulling the timer makes a later Stop or Dispose skip the timer.
                _timer = null;
            }
            System.GC.SuppressFinalize(this);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        public void Dispose(WaitHandle notifyObject)
        {
            Dispose(true, notifyObject);
        }

        protected virtual void Dispose(bool disposing)
        {
            Dispose(disposing, null);
        }
    }
}
