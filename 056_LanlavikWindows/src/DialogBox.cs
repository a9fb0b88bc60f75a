using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Windows.Host;


namespace Lanlavik.Windows
{
	/// <summary>
	/// Static class that can open differents kinds of dialog boxes.
	/// </summary>
	public static class DialogBox
	{
		/// <summary>
		/// Nesting depth of EnableTraceMode calls. Only the step from 0 to 1 installs the mock, and
		/// only the return to 0 restores the saved service. Nested test scopes therefore share one
		/// mock and one event log.
		/// </summary>
		private static int _traceModeSemaphore;
		/// <summary>
		/// Holds the service registered before the outermost EnableTraceMode. It is handed back to
		/// RegisterService as it is, null included.
		/// </summary>
		private static IDialogBoxService _traceModeSavedService;
		private static MockDialogBoxService _traceModeService;


		/// <summary>
		/// Gets the service used to manage dialogbox.
		/// </summary>
		/// <returns>
		/// A <see cref="IDialogBoxService"/> that can be <see langword="null"/>.
		/// </returns>
		public static IDialogBoxService DialogBoxService
		{
			// The service is resolved on every access rather than cached, so a changed
			// registration (as trace mode makes) takes effect on the next call. The result is null
			// when nothing is registered, and every wrapper below dereferences it directly, so a
			// service must be registered first.
			get { return Lanlavik.Windows.Host.UIManager.Instance.GetService(typeof(IDialogBoxService)) as IDialogBoxService; }
		}


		/// <summary>
		/// Gets the service used to manage dialogbox, when trace is on.
		/// </summary>
		/// <returns>
		/// A <see cref="IDialogBoxService"/>.
		/// </returns>
		public static MockDialogBoxService Trace
		{
			// Null outside trace mode. Inside nested scopes every caller gets the same instance,
			// so Events holds dialogs from all of them.
			get { return _traceModeService; }
		}

		/// <summary>
		/// Enables the trace mode, that allow to disable any box interaction with user.
		/// </summary>
		public static void EnableTraceMode()
		{
			// The current service is captured before the mock replaces it. Reversing these two
			// steps would save the mock itself and restore it on exit.
			if (_traceModeSemaphore == 0)
			{
				_traceModeSavedService = DialogBoxService;
				_traceModeService = new MockDialogBoxService();
				Windows.Host.UIManager.Instance.RegisterService(typeof(IDialogBoxService), _traceModeService);
			}

			_traceModeSemaphore++;
		}

		/// <summary>
		/// Disables the trace mode.
		/// </summary>
		public static void DisableTraceMode()
		{
			_traceModeSemaphore--;
			// A call without a matching EnableTraceMode throws InvalidOperationException.
			if (_traceModeSemaphore < 0)
			{
				throw new InvalidOperationException("Each call of DialogBox.DisableTraceMode must be preceed by a call of EnableTraceMode");
			}

			// Only the outermost Disable restores the saved service and drops the mock. After it,
			// Trace and its recorded events are gone.
			if (_traceModeSemaphore == 0)
			{
				// The saved service is restored before the fields are cleared. Clearing first
				// would register null.
				Windows.Host.UIManager.Instance.RegisterService(typeof(IDialogBoxService), _traceModeSavedService);
				_traceModeService = null;
				_traceModeSavedService = null;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this trace mode is enabled.
		/// </summary>
		/// <value>
		/// 	<see langword="true"/> if this instance is trace mode; otherwise, <see langword="false"/>.
		/// </value>
		public static bool IsTraceMode
		{
			// True from the first EnableTraceMode until the matching last DisableTraceMode.
			get { return _traceModeSemaphore > 0; }
		}

		/// <summary>
		/// Display a confirmation message to user.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <returns>Yes or No.</returns>
		public static MessageBoxResult Confirm(string messageOrResourceId)
		{
			// Each method below forwards unchanged to the current service. In trace mode that
			// service is the mock, which returns its scripted answer instead of showing a box.
			return DialogBoxService.Confirm(messageOrResourceId);
		}

		/// <summary>
		/// Display a formatted confirmation message to user.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		/// <returns>Yes or No.</returns>
		public static MessageBoxResult Confirm(string messageOrResourceId, params object[] args)
		{
			// Passing a single null here reaches the service as a null array, not as one null
			// argument.
			return DialogBoxService.Confirm(messageOrResourceId, args);
		}

		/// <summary>
		/// Display a confirmation message to user.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <returns>The corresponding result.</returns>
		public static DialogResult Confirm(string messageOrResourceId, ICollection<DialogButtonDescription> buttons)
		{
			return DialogBoxService.Confirm(messageOrResourceId, buttons);
		}

		/// <summary>
		/// Display a confirmation message to user.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <param name="defaultButton">The default button.</param>
		/// <returns>The corresponding result.</returns>
		public static DialogResult Confirm(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton)
		{
			// defaultButton is forwarded as given, and nothing here checks that it appears in
			// buttons.
			return DialogBoxService.Confirm(messageOrResourceId, buttons, defaultButton);
		}

		/// <summary>
		/// Display a formatted confirmation message to user.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <param name="defaultButton">The default button.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		/// <returns>The corresponding result.</returns>
		public static DialogResult Confirm(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton, params object[] args)
		{
			return DialogBoxService.Confirm(messageOrResourceId, buttons, defaultButton, args);
		}

		/// <summary>
		/// Show an "Apply Updates" confirmation message to user.
		/// <para>
		/// This is a simple call to <see cref="ShowApplyUpdates(String)"/>.
		/// </para>
		/// </summary>
		/// <returns>Yes or No.</returns>
		public static MessageBoxResult ShowApplyUpdates()
		{
			// The parameterless variants leave the message to the service. The mock records them
			// with an empty message.
			return DialogBoxService.ShowApplyUpdates();
		}

		/// <summary>
		/// Show an "Apply Updates" confirmation message to user.
		/// <para>
		/// This method will use a complete message based on msg_DataHasBeenChangedDoYouWantToApplyChanges3
		/// enriched with the concatenation of the passed parameter.
		/// </para>
		/// </summary>
		/// <returns>Yes or No.</returns>
		public static MessageBoxResult ShowApplyUpdates(string messageOrResourceId)
		{
			return DialogBoxService.ShowApplyUpdates(messageOrResourceId);
		}

		/// <summary>
		/// Show a "Deleting" confirmation message to user.
		/// <para>
		/// This is a simple call to <see cref="ShowDeletingWarning(String)"/>.
		/// </para>
		/// </summary>
		/// <returns>Ok or Cancel.</returns>
		public static MessageBoxResult ShowDeletingWarning()
		{
			return DialogBoxService.ShowDeletingWarning();
		}

		/// <summary>
		/// Show a "Deleting" confirmation message to user.
		/// </summary>
		/// <returns>Ok or Cancel.</returns>
		public static MessageBoxResult ShowDeletingWarning(string messageOrResourceId)
		{
			return DialogBoxService.ShowDeletingWarning(messageOrResourceId);
		}

		/// <summary>
		/// Show a "Canceling" confirmation message to user.
		/// <para>
		/// This is a simple call to <see cref="ShowCancelingWarning(String)"/>.
		/// </para>
		/// </summary>
		/// <returns>Ok or Cancel.</returns>
		public static MessageBoxResult ShowCancelingWarning()
		{
			return DialogBoxService.ShowCancelingWarning();
		}

		/// <summary>
		/// Show a "Canceling" confirmation message to user.
		/// <para>
		/// This method will use a complete message based on msg_AreYouSureOfCancelingChanges3
		/// enriched with the concatenation of the passed parameter.
		/// </para>
		/// </summary>
		/// <returns>Ok or Cancel.</returns>
		public static MessageBoxResult ShowCancelingWarning(string messageOrResourceId)
		{
			return DialogBoxService.ShowCancelingWarning(messageOrResourceId);
		}

		/// <summary>
		/// Display an information message to user indicating datas have been saved properly.
		/// <para>
		/// This method will use a complete message based on msg_TheDataHaveBeenSaved3.
		/// </para>
		/// </summary>
		public static void ShowSaved()
		{
			DialogBoxService.ShowSaved();
		}

		/// <summary>
		/// Internal entry point. The mock records it as a plain Warning.
		/// </summary>
		internal static void WarningDispatched(string messageOrResourceId)
		{
			DialogBoxService.WarningDispatched(messageOrResourceId);
		}

		/// <summary>
		/// Display a warning message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		public static void Warning(string messageOrResourceId)
		{
			DialogBoxService.Warning(messageOrResourceId);
		}

		/// <summary>
		/// Display a formatted warning message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		public static void Warning(string messageOrResourceId, params object[] args)
		{
			DialogBoxService.Warning(messageOrResourceId, args);
		}

		/// <summary>
		/// Internal entry point. The mock records it as an Error with an empty argument array.
		/// </summary>
		internal static void ErrorDispatched(string messageOrResourceId)
		{
			DialogBoxService.ErrorDispatched(messageOrResourceId);
		}

		/// <summary>
		/// Display a formatted error message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		public static void Error(string messageOrResourceId, params object[] args)
		{
			// With only a message and arguments, Error always shows a single OK button with OK as
			// the default. The service's result is discarded.
			DialogBoxService.Error(messageOrResourceId, MessageBoxButton.OK, MessageBoxResult.OK, args);
		}

		/// <summary>
		/// Display a formatted error message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <returns>The corresponding result.</returns>
		public static DialogResult Error(string messageOrResourceId, ICollection<DialogButtonDescription> buttons)
		{
			return DialogBoxService.Error(messageOrResourceId, buttons);
		}

		/// <summary>
		/// Display a formatted error message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <param name="defaultButton">The default button.</param>
		/// <returns>The corresponding result.</returns>
		public static DialogResult Error(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton)
		{
			return DialogBoxService.Error(messageOrResourceId, buttons, defaultButton);
		}



		/// <summary>
		/// Display a formatted error message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <param name="defaultButton">The default button.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		/// <returns>The corresponding result.</returns>
		public static DialogResult Error(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton, params object[] args)
		{
			return DialogBoxService.Error(messageOrResourceId, buttons, defaultButton, args);
		}

		/// <summary>
		/// Display a formatted warning message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="button">The assossiated button.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		/// <returns>The button which answer.</returns>
		public static MessageBoxResult Warning(string messageOrResourceId, MessageBoxButton button, params object[] args)
		{
			// Overloads taking a MessageBoxButton return MessageBoxResult. Those taking
			// DialogButtonDescription collections return DialogResult, which the mock answers from
			// a separate setting.
			return DialogBoxService.Warning(messageOrResourceId, button, args);
		}

		/// <summary>
		/// Display a formatted warning message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="button">The assossiated button.</param>
		/// <param name="defaultButton">Defines the default button.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		/// <returns>The button which answer.</returns>
		public static MessageBoxResult Warning(string messageOrResourceId, MessageBoxButton button, MessageBoxResult defaultButton,
			params object[] args)
		{
			return DialogBoxService.Warning(messageOrResourceId, button, defaultButton, args);
		}

		/// <summary>
		/// Display a warning message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="button">The assossiated button.</param>
		/// <returns>The button which answer.</returns>
		public static MessageBoxResult Warning(string messageOrResourceId, MessageBoxButton button)
		{
			return DialogBoxService.Warning(messageOrResourceId, button);
		}

		/// <summary>
		/// Display a warning message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="button">The assossiated button.</param>
		/// <param name="defaultButton">Defines the default button.</param>
		/// <returns>The button which answer.</returns>
		public static MessageBoxResult Warning(string messageOrResourceId, MessageBoxButton button, MessageBoxResult defaultButton)
		{
			return DialogBoxService.Warning(messageOrResourceId, button, defaultButton);
		}

		/// <summary>
		/// Display a warning message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <returns>The corresponding result.</returns>
		public static DialogResult Warning(string messageOrResourceId, ICollection<DialogButtonDescription> buttons)
		{
			return DialogBoxService.Warning(messageOrResourceId, buttons);
		}

		/// <summary>
		/// Display a warning message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <param name="defaultButton">The default button.</param>
		/// <returns>The corresponding result.</returns>
		public static DialogResult Warning(string messageOrResourceId, ICollection<DialogButtonDescription> buttons,
			DialogResult defaultButton)
		{
			return DialogBoxService.Warning(messageOrResourceId, buttons, defaultButton);
		}

		/// <summary>
		/// Display a formatted warning message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <param name="defaultButton">The default button.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		/// <returns>The corresponding result.</returns>
		public static DialogResult Warning(string messageOrResourceId, ICollection<DialogButtonDescription> buttons,
			DialogResult defaultButton, params object[] args)
		{
			return DialogBoxService.Warning(messageOrResourceId, buttons, defaultButton, args);
		}

		/// <summary>
		/// Display a message with the OK button.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <returns>The button which answer.</returns>
		public static MessageBoxResult ShowMessage(string messageOrResourceId)
		{
			return ShowMessage(messageOrResourceId, MessageBoxButton.OK);
		}

		/// <summary>
		/// Display a message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="button">The assossiated button.</param>
		/// <returns>The button which answer.</returns>
		public static MessageBoxResult ShowMessage(string messageOrResourceId, MessageBoxButton button)
		{
			// The mock records neither the button nor the default button, only the message, the
			// arguments and its answer.
			return DialogBoxService.ShowMessage(messageOrResourceId, button);
		}

		/// <summary>
		/// Display a formatted message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="button">The assossiated button.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		/// <returns>The button which answer.</returns>
		public static MessageBoxResult ShowMessage(string messageOrResourceId, MessageBoxButton button,
			params object[] args)
		{
			return DialogBoxService.ShowMessage(messageOrResourceId, button, args);
		}

		/// <summary>
		/// Display a message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="button">The assossiated button.</param>
		/// <param name="defaultButton">Defines the default button.</param>
		/// <returns>The button which answer.</returns>
		public static MessageBoxResult ShowMessage(string messageOrResourceId, MessageBoxButton button,
			MessageBoxResult defaultButton)
		{
			return DialogBoxService.ShowMessage(messageOrResourceId, button, defaultButton);
		}

		/// <summary>
		/// Display a formatted message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="button">The assossiated button.</param>
		/// <param name="defaultButton">Defines the default button.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		/// <returns>The button which answer.</returns>
		public static MessageBoxResult ShowMessage(string messageOrResourceId, MessageBoxButton button,
			MessageBoxResult defaultButton, params object[] args)
		{
			return DialogBoxService.ShowMessage(messageOrResourceId, button, defaultButton, args);
		}

		/// <summary>
		/// Display a message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <returns>The corresponding result.</returns>
		public static DialogResult ShowMessage(string messageOrResourceId, ICollection<DialogButtonDescription> buttons)
		{
			return DialogBoxService.ShowMessage(messageOrResourceId, buttons);
		}

		/// <summary>
		/// Display a message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <param name="defaultButton">The default button.</param>
		/// <returns>The corresponding result.</returns>
		public static DialogResult ShowMessage(string messageOrResourceId, ICollection<DialogButtonDescription> buttons,
			DialogResult defaultButton)
		{
			return DialogBoxService.ShowMessage(messageOrResourceId, buttons, defaultButton);
		}

		/// <summary>
		/// Display a formatted message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <param name="defaultButton">The default button.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		/// <returns>The corresponding result.</returns>
		public static DialogResult ShowMessage(string messageOrResourceId, ICollection<DialogButtonDescription> buttons,
			DialogResult defaultButton, params object[] args)
		{
			return DialogBoxService.ShowMessage(messageOrResourceId, buttons, defaultButton, args);
		}

		/// <summary>
		/// Display an error message to user indicating an exception occurs.
		/// <para>
		/// This method will use a complete message based on msg_ExceptionOccured2.
		/// </para>
		/// </summary>
		/// <param name="exceptionMessage">The message of the exception.</param>
		public static void ShowCriticalError(string exceptionMessage)
		{
			// The mock records exceptionMessage as the message under ShowCriticalError, with no
			// arguments and a None result.
			DialogBoxService.ShowCriticalError(exceptionMessage);
		}

		/// <summary>
		/// Display an information message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		public static void ShowInformation(string messageOrResourceId)
		{
			// Information calls return nothing. The mock records them with an OK result.
			DialogBoxService.ShowInformation(messageOrResourceId);
		}

		/// <summary>
		/// Display a formatted information message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		public static void ShowInformation(string messageOrResourceId, params object[] args)
		{
			DialogBoxService.ShowInformation(messageOrResourceId, args);
		}


	}	// End of class.
}
