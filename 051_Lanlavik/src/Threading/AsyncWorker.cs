using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

namespace Lanlavik.Threading
{
	/// <summary>
	/// Allows for easy asyncronous operations.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public sealed class AsyncWorker<T>
	{
		private ManualResetEvent _finishedEvt = null;
		private SynchronizationContext _synContext = null;

		#region Fields

		/// <summary>
		/// The action to call async.
		/// </summary>
		private readonly Func<T> _worker = null;
		/// <summary>
		/// Whether or not there's an operation going on.
		/// </summary>
		private volatile bool _isRunning = false;
		private T _result = default(T);

		/// <summary>
		/// When setted, this exception is raised again if you try 
		/// to access the Result property
		/// </summary>
		public Exception Error { get { return _error; } }
		private Exception _error = null;
		#endregion
		#region Public Events
		/// <summary>
		/// Called when the worker completes.
		/// </summary>
		public event EventHandler Finished;
		#endregion
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the AsyncWorker class.
		/// </summary>
		/// <param name="worker"></param>
		public AsyncWorker(Func<T> worker)
		{
			_worker = worker;
			_finishedEvt = new ManualResetEvent(false);
			_synContext = AsyncOperationManager.SynchronizationContext;
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Raises the Finished event
		/// </summary>
		/// <param name="e"></param>
		private void OnFinished(EventArgs e)
		{
			object sender = this;
			WorkerFinishedEventArgs evt = e as WorkerFinishedEventArgs;
			if (evt != null && evt.OriginalSender != null)
			{
				sender = evt.OriginalSender;
			}
			if (Finished != null) Finished(sender, e);
		}
		/// <summary>
		/// This method is called in the thread context and calls OnFinished
		/// </summary>
		/// <param name="originalSender"></param>
		private void WorkerCompleted(object originalSender)
		{
			WorkerFinishedEventArgs args = new WorkerFinishedEventArgs();
			args.OriginalSender = originalSender;
			OnFinished(args);
			Trace.WriteLine("WorkerCompleted completed");
		}

		/// <summary>
		/// Executes the asyncronous operation
		/// </summary>
		/// <param name="originalSender"></param>
		private void DoWork(object originalSender)
		{
			try
			{
				Result = _worker();
			}
			catch (Exception ex)
			{
				_error = ex;
				Lanlavik.Diagnostics.Trace.Write(ex, "Thread exception", Diagnostics.TraceLevel.Error, Lanlavik.Diagnostics.ExceptionUserImpact.Unknown);
			}
			IsRunning = false;
			_finishedEvt.Set();
			_synContext.Post(new SendOrPostCallback(WorkerCompleted), originalSender);
			Trace.WriteLine("DoWork completed");
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// Rethrows the error raised by the worker
		/// </summary>
		private void RaiseError()
		{
			throw new System.Reflection.TargetInvocationException(Error.Message, Error);
		}

		#endregion
		#region Public Methods
		/// <summary>
		/// Starts the asyncronous operation.
		/// </summary>
		public void Start(object originalSender = null)
		{
			_finishedEvt.Reset();
			_error = null;
			IsRunning = true;
			ThreadPool.QueueUserWorkItem(DoWork, originalSender);
		}
		public void Wait()
		{
			if (IsRunning) _finishedEvt.WaitOne();
		}

		#endregion
		#region Public Properties

		/// <summary>
		/// Whether or not there's an operation going on.
		/// </summary>
		public bool IsRunning
		{
			get { return _isRunning; }
			private set { _isRunning = value; }
		}

		/// <summary>
		/// The result of the operation if any. You must use the Finished event to 
		/// acces this property.
		/// </summary>
		public T Result
		{
			get
			{
				if (Error != null) RaiseError();
				return _result;
			}
			private set
			{
				_result = value;
			}
		}
		#endregion

		~AsyncWorker()
		{
			Dispose();
		}
		private void Dispose()
		{
			if (_finishedEvt != null)
			{
				Wait();
				_finishedEvt.Close();
				_finishedEvt = null;
				_synContext = null;
			}
		}
	}
}
