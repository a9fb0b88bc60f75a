using System;
using System.ComponentModel;
using Lanlavik.Data;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Controls a Wait service on a asynchronous process.
    /// </summary>
    public class WaitControllerAsync<TParam> : DisposableBase, IWaitControllerAsync, IWaitServiceProvider where TParam : WaitControllerParams<TParam>
    {
        private IWaitService? _waitProgressService;
        private bool _isCanceled;
        private BackgroundWorker? _backgroundWorker = null;

        /// <summary>
        /// Releases the background worker and its event handlers.
        /// </summary>
        protected override void DisposeUnmanagedResources()
        {
            // Both handlers are detached before disposal so the worker does not keep this
            // controller alive. DoWork stays attached and is released with the worker.
            if (_backgroundWorker != null)
            {
                _backgroundWorker.ProgressChanged -= BackgroundWorker_ProgressChanged;
                _backgroundWorker.RunWorkerCompleted -= BackgroundWorker_RunWorkerCompleted;
                _backgroundWorker.Dispose();
                _backgroundWorker = null;
            }
            base.DisposeUnmanagedResources();
        }

        /// <summary>
        /// Gets the service of progression's information for the import process.
        /// </summary>
        public IWaitService? WaitProgressService
        {
            get => _waitProgressService;
            internal set => _waitProgressService = value;
        }

        /// <summary>
        /// Fixe le service provider de la progression de l'attente.
        /// </summary>
        IWaitService? IWaitServiceProvider.WaitProgressService
        {
            // Explicit implementation, so the service can be set through the interface even though
            // the public setter is internal.
            set => WaitProgressService = value;
        }

        /// <summary>
        /// Gets the value that determines whether the <see cref="BackgroundWorker"/> is running an asynchronous operation.
        /// </summary>
        public bool IsActive
        {
            get
            {
                if (_backgroundWorker != null)
                    return _backgroundWorker.IsBusy;
                return false;
            }
        }

        /// <summary>
        /// Gets or sets the value corresponding to the cancellation of the operation.
        /// </summary>
        public bool IsCanceled
        {
            get => _isCanceled;
            set
            {
                // Setting this to true raises Canceled right away; it does not cancel the
                // BackgroundWorker.
                _isCanceled = value;
                if (value)
                    OnCanceled();
            }
        }

        /// <summary>
        /// Gets the value indicating if the process is cancelable.
        /// </summary>
        public bool IsCancelable
        {
            get
            {
                // Only the Cancelable option counts; any other option, or no service, means the
                // process cannot be cancelled.
                if (_waitProgressService != null)
                    return _waitProgressService.Options == WaitOptions.Cancelable;
                return false;
            }
        }

        /// <summary>
        /// Progress the value with the specified percent.<br/>
        /// The position corresponds to a percentage with the maximum fixed during the <see cref="WaitControllerAsync{TParam}.Start(WaitOptions, int, Object, TParam)"/> method.<br/>
        /// The new position is the sum of the new value to the old position: newProgressValue += position.
        /// </summary>
        /// <param name="position">New value to progress.</param>
        /// <exception cref="InvalidOperationException">
        ///     BackgroundWorker is null. <see cref="WaitControllerAsync{TParam}.Start(WaitOptions, int, Object, TParam)"/> is not started yet.
        ///     WaitProgressService is null. <see cref="WaitControllerAsync{TParam}.Start(WaitOptions, int, Object, TParam)"/> is not active yet.
        /// </exception>
        public void Progress(int position)
        {
            Progress(position, null);
        }

        /// <summary>
        /// Progress the value with the specified percent and status information.<br/>
        /// The position corresponds to a percentage with the maximum fixed during the <see cref="WaitControllerAsync{TParam}.Start(WaitOptions, int, Object, TParam)"/> method.<br/>
        /// The new position is the sum of the new value to the old position: newProgressValue += position.<br/>
        /// The status information value allow to update the status.
        /// </summary>
        /// <param name="position">New value to progress.</param>
        /// <param name="status">Status progress information.</param>
        /// <exception cref="InvalidOperationException">
        ///     BackgroundWorker is null. <see cref="WaitControllerAsync{TParam}.Start(WaitOptions, int, Object, TParam)"/> is not started yet.
        ///     WaitProgressService is null. <see cref="WaitControllerAsync{TParam}.Start(WaitOptions, int, Object, TParam)"/> is not active yet.
        /// </exception>
        public void Progress(int position, object? status)
        {
            // Start must have been called at least once, because that is where the worker is
            // created.
            if (_backgroundWorker is null)
                throw new InvalidOperationException("BackgroundWorker cannot be null. The start method must be launched before the progress method.");
            // While the worker runs, the progress is sent through ReportProgress so it reaches the
            // service on the thread that started the worker. Otherwise the service is updated
            // directly on the calling thread.
            if (_backgroundWorker.IsBusy)
                _backgroundWorker.ReportProgress(position, new WaitProgressStatus { IsProgressTo = false, Status = status });
            else
            {
                // This relies on WaitProgressService having been set before Start; it is not
                // checked here.
                WaitProgressService!.Position += position;
                // On this path a null status overwrites the previous one, whereas the
                // ReportProgress path keeps the previous status when the status is null.
                WaitProgressService.Status = status;
            }
        }

        /// <summary>
        /// Progress the value to the specified percent.<br/>
        /// The position corresponds to a percentage with the maximum fixed during the <see cref="WaitControllerAsync{TParam}.Start(WaitOptions, int, Object, TParam)"/> method.<br/>
        /// The new position is the new value: newProgressValue = position.
        /// </summary>
        /// <param name="position">New value to progress.</param>
        /// <exception cref="InvalidOperationException">
        ///     BackgroundWorker is null. <see cref="WaitControllerAsync{TParam}.Start(WaitOptions, int, Object, TParam)"/> is not started yet.
        ///     WaitProgressService is null. <see cref="WaitControllerAsync{TParam}.Start(WaitOptions, int, Object, TParam)"/> is not active yet.
        /// </exception>
        public void ProgressTo(int position)
        {
            ProgressTo(position, null);
        }

        /// <summary>
        /// Progress the value to the specified percent and status information.<br/>
        /// The position corresponds to a percentage with the maximum fixed during the <see cref="WaitControllerAsync{TParam}.Start(WaitOptions, int, Object, TParam)"/> method.<br/>
        /// The new position is the new value: newProgressValue = position.<br/>
        /// The status information value allow to update the status.
        /// </summary>
        /// <param name="position">New value to progress.</param>
        /// <exception cref="InvalidOperationException">
        ///     BackgroundWorker is null. <see cref="WaitControllerAsync{TParam}.Start(WaitOptions, int, Object, TParam)"/> is not started yet.
        ///     WaitProgressService is null. <see cref="WaitControllerAsync{TParam}.Start(WaitOptions, int, Object, TParam)"/> is not active yet.
        /// </exception>
        /// <param name="status">Status progress information.</param>
        public void ProgressTo(int position, object? status)
        {
            if (_backgroundWorker is null)
                throw new InvalidOperationException("BackgroundWorker cannot be null. The start method must be launched before the progress method.");
            if (_backgroundWorker.IsBusy)
                _backgroundWorker.ReportProgress(position, new WaitProgressStatus { IsProgressTo = true, Status = status });
            else
            {
                WaitProgressService!.Position = position;
                WaitProgressService.Status = status;
            }
        }

        /// <summary>
        /// Start the waiting process for the asynchronous execution with information for the user.
        /// </summary>
        /// <param name="options">The capabilities of the waiting process.</param>
        /// <param name="maximumStep">Maximum value of the position fixed during the waiting process.</param>
        /// <param name="firstStatus">Status information for the first step.</param>
        /// <param name="parameter">Parameter of the waiting process.</param>
        /// <exception cref="ArgumentNullException">Parameter is null.</exception>
        public void Start(WaitOptions options, int maximumStep, object firstStatus, TParam parameter)
        {
            // The parameter is checked before anything else, so a null value leaves the worker and
            // the service untouched.
            if (parameter is null)
            {
                throw new ArgumentNullException(nameof(parameter), "Parameter cannot be null on WaitControllerAsync.");
            }

            // The worker is created once and reused; DoWork is attached only here, so it is never
            // added twice.
            if (_backgroundWorker == null)
            {
                _backgroundWorker = new BackgroundWorker();
                _backgroundWorker.DoWork += BackgroundWorker_DoWork;
            }
            // A call made while a run is in progress is ignored without an error.
            if (!_backgroundWorker.IsBusy)
            {
                // This runs before the run starts, and false does not raise Canceled.
                IsCanceled = false;
                // The progress and completion handlers are attached for each run and detached in
                // the completion handler, so they never stack up across runs.
                _backgroundWorker.ProgressChanged += BackgroundWorker_ProgressChanged;
                _backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
                _backgroundWorker.WorkerReportsProgress = true;
                // Cancellation support follows the options given for each run.
                _backgroundWorker.WorkerSupportsCancellation = options == WaitOptions.Cancelable;
                // The service must be set through IWaitServiceProvider before Start; it is not
                // checked here. The wait panel opens before the work starts.
                WaitProgressService!.Start(options, maximumStep, string.Empty, firstStatus);
                _backgroundWorker.RunWorkerAsync(parameter);
            }
        }

        /// <summary>
        /// Occurs when the method assigned to the DoWork event handler is started.
        /// </summary>
        public event EventHandler<WaitWorkEventArgs<TParam>>? DoWork;
        private void OnDoWork(WaitWorkEventArgs<TParam> args)
        {
            // DoWork runs on a thread-pool thread, so handlers must not touch UI objects directly.
            if (DoWork is not null)
                DoWork(this, args);
        }

        /// <summary>
        /// Occurs when the asynchronous process is canceled.
        /// </summary>
        public event EventHandler<EventArgs>? Canceled;
        private void OnCanceled()
        {
            if (Canceled is not null)
                Canceled(this, new EventArgs());
        }

        /// <summary>
        /// Occurs when the method assigned to the finish event handler is started.
        /// </summary>
        public event EventHandler<WaitFinishedEventArgs>? Finished;
        private void OnFinished(BusinessResult br, bool isCanceled)
        {
            if (Finished is not null)
                Finished(this, new WaitFinishedEventArgs(br, isCanceled));
            // The flag is reset after the Finished handlers run, so those handlers still see the
            // value set during the run.
            _isCanceled = false;
        }

        private void BackgroundWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            // On cancellation this empty result is passed to Finished as is.
            BusinessResult br = new BusinessResult();
            if (e.Cancelled)
            { // cancel by user.
            }
            else
            {
                if (e.Error != null)
                    br.AddError(BusinessErrorKinds.Empty, e.Error.ToString());
                else
                    br = e.Result as BusinessResult;
            }
            // close the wait panel
            WaitProgressService!.Stop();
            // Detaching here lets the next Start attach the handlers again without doubling them.
            this._backgroundWorker!.ProgressChanged -= new ProgressChangedEventHandler(this.BackgroundWorker_ProgressChanged);
            this._backgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.BackgroundWorker_RunWorkerCompleted);
            OnFinished(br, e.Cancelled);
        }

        private void BackgroundWorker_ProgressChanged(object? sender, ProgressChangedEventArgs e)
        {
            // Every ReportProgress call in this class passes a WaitProgressStatus, so this cast
            // holds for progress sent through Progress and ProgressTo.
            WaitProgressStatus progress = (WaitProgressStatus)e.UserState!;
            if (progress.IsProgressTo)
                WaitProgressService!.ProgressTo(e.ProgressPercentage);
            else
                WaitProgressService!.Progress(e.ProgressPercentage);
            // A null status keeps the status already shown.
            if (progress.Status != null)
            {
                WaitProgressService!.Status = progress.Status;
            }
        }

        private void BackgroundWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            // A missing or mismatched argument becomes a null parameter instead of an exception.
            WaitWorkEventArgs<TParam> args = new WaitWorkEventArgs<TParam>(e.Argument as TParam);
            OnDoWork(args);
            // Cancel is read only after all handlers return, so setting it leads to a completion
            // reported as cancelled.
            e.Cancel = args.Cancel;
            e.Result = args.Result;
        }

        private class WaitProgressStatus
        {
            public bool IsProgressTo { get; set; }
            public object? Status { get; set; }
        }
    }
}
