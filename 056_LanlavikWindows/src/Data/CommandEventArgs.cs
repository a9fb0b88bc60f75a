/*
 * Defines the event-argument types used around command handling. PreviewCommandEventArgs adds a
 * writable CanExecute flag to the command, module and parameter captured by CommandEventArgs.
 * GetCommandBindingsEventArgs gives handlers a binding collection to fill, and CanExecuteEventArgs
 * carries a single yes-or-no result. ExecutedEventArgs forwards the business-result session calls
 * to an assigned context and folds the outcome of each pending check into Success.
 */
using System;
using System.Windows.Input;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data
{
	public class PreviewCommandEventArgs : CommandEventArgs
	{

		/// <summary>
		/// Starts true, so if no handler touches it the preview reports the command as executable.
		/// </summary>
		private bool _canExecute = true;

		internal PreviewCommandEventArgs(ICommand command, IUIModule module, object parameter)
			: base(command, module, parameter)
		{
		}

		public bool CanExecute
		{
			get
			{
				return _canExecute;
			}
			set
			{
				_canExecute = value;
			}
		}
	}

	public class CommandEventArgs : EventArgs
	{

		private readonly IUIModule _module;
		private readonly ICommand _command;
		private readonly object _parameter;

		/// <summary>
		/// The constructor is internal, so only this assembly can create these arguments; command,
		/// module and parameter are fixed from then on.
		/// </summary>
		internal CommandEventArgs(ICommand command, IUIModule module, object parameter)
		{
			_command = command;
			_module = module;
			_parameter = parameter;
		}

		public IUIModule Module
		{
			get
			{
				return _module;
			}
		}

		public ICommand Command
		{
			get
			{
				return _command;
			}
		}

		public object Parameter
		{
			get
			{
				return _parameter;
			}
		}
	}

	public class GetCommandBindingsEventArgs : EventArgs
	{
		public GetCommandBindingsEventArgs()
		{
		}

		public CommandBindingCollection CommandBindings
		{
			get
			{
				return _commandBindings;
			}
		}

		/// <summary>
		/// Created once for each instance and exposed without a setter, so handlers add bindings to
		/// this same collection instead of replacing it.
		/// </summary>
		private readonly CommandBindingCollection _commandBindings = new CommandBindingCollection();
	}

	public class CanExecuteEventArgs : EventArgs
	{
		private bool _canExecute;

		public CanExecuteEventArgs()
		{
		}

		public bool CanExecute
		{
			get
			{
				return _canExecute;
			}
			set
			{
				_canExecute = value;
			}
		}
	}

	public class ExecutedEventArgs : EventArgs, IBusinessResultContextProxy
	{
		private readonly object _parameter;
		private bool _success;
		private IBusinessResultContext _businessResultContext;

		public ExecutedEventArgs(object parameter)
		{
			_parameter = parameter;
			// Success starts true and is lowered only by a handler or by a failing pending-results
			// check.
			_success = true;
		}

		public object Parameter
		{
			get
			{
				return _parameter;
			}
		}

		public bool Success
		{
			get
			{
				return _success;
			}
			set
			{
				_success = value;
			}
		}

		/// <summary>
		/// Must be assigned before any of the explicit IBusinessResultContext members below are
		/// called, because each of them dereferences it directly.
		/// </summary>
		internal IBusinessResultContext BusinessResultContext
		{
			get
			{
				return _businessResultContext;
			}
			set
			{
				_businessResultContext = value;
			}
		}

		IBusinessResultContext IBusinessResultContextProxy.Context
		{
			get
			{
				return BusinessResultContext;
			}
		}

		void IBusinessResultContext.BeginBusinessResultSession()
		{
			BusinessResultContext.BeginBusinessResultSession();
		}

		void IBusinessResultContext.EndBusinessResultSession()
		{
			BusinessResultContext.EndBusinessResultSession();
		}

		bool IBusinessResultContext.IsBusinessResultSession
		{
			get
			{
				return BusinessResultContext.IsBusinessResultSession;
			}
		}

		bool IBusinessResultContext.CheckBusinessResultsPending(Lanlavik.Data.BusinessResult businessResult)
		{
			bool checkResult = BusinessResultContext.CheckBusinessResultsPending(businessResult);

			// Success can only go from true to false here; for example, checks returning false and
			// then true leave Success false while returning true for the second call.
			if (this.Success)
			{
				this.Success = checkResult;
			}
			return checkResult;
		}
	}
}
