using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Windows.Host;


namespace Lanlavik.Windows
{
	/// <summary>
	/// A 'mock' <see cref="IDialogBoxService"/>.
	/// </summary>
	public sealed class MockDialogBoxService : IDialogBoxService
	{
		/// <summary>
		/// Entries are appended in call order and never cleared here. A fresh log comes only from a
		/// new instance, which DialogBox creates at each outermost EnableTraceMode.
		/// </summary>
		private readonly List<DialogBoxEvent> _events = new List<DialogBoxEvent>();
		/// <summary>
		/// OK by default, so an unscripted test accepts every MessageBoxResult dialog.
		/// </summary>
		private MessageBoxResult _currentAnswer = MessageBoxResult.OK;
		/// <summary>
		/// Null until set. While null, the DialogResult answer is derived from CurrentAnswer.
		/// </summary>
		private DialogResult? _currentAnswerWithDialogResult = null;


		/// <summary>
		/// Internal. Outside this assembly the mock is obtained through DialogBox.Trace.
		/// </summary>
		internal MockDialogBoxService()
		{

		}


		/// <summary>
		/// This is the single write point for the log. Every dialog call, including the chained
		/// overloads, reaches it exactly once.
		/// </summary>
		private void Journalise(DialogBoxEvent dialogBoxEvent)
		{
			_events.Add(dialogBoxEvent);
		}

		/// <summary>
		/// Gets the dialog box events.
		/// </summary>
		public List<DialogBoxEvent> Events
		{
			// Returns the live list, not a copy. Tests may inspect or clear it, and later dialogs
			// keep appending to it.
			get { return _events; }
		}

		/// <summary>
		/// Gets or sets the current answer.
		/// </summary>
		/// <value>The current answer.</value>
		public MessageBoxResult CurrentAnswer
		{
			get { return _currentAnswer; }
			set { _currentAnswer = value; }
		}

		/// <summary>
		/// Gets or sets the current answer.
		/// </summary>		
		/// <value>The current answer.</value>
		public DialogResult CurrentAnswerWithDialogResult
		{
			get
			{
				// Fallback mapping: with nothing set here, CurrentAnswer = Yes gives
				// DialogResult.Yes. Any MessageBoxResult outside the five listed maps to None.
				if (!_currentAnswerWithDialogResult.HasValue)
				{
					switch (CurrentAnswer)
					{
						case MessageBoxResult.None:
							return DialogResult.None;
						case MessageBoxResult.OK:
							return DialogResult.OK;
						case MessageBoxResult.Cancel:
							return DialogResult.Cancel;
						case MessageBoxResult.Yes:
							return DialogResult.Yes;
						case MessageBoxResult.No:
							return DialogResult.No;
						default:
							return DialogResult.None;
					}
				}

				return _currentAnswerWithDialogResult.Value;
			}
			// The setter takes a non-nullable value, so once it is set, the mapping from
			// CurrentAnswer no longer applies for this instance.
			set { _currentAnswerWithDialogResult = value; }
		}

		MessageBoxResult IDialogBoxService.Confirm(string messageOrResourceId)
		{
			// Recorded with an empty argument array, whereas the button-collection overloads
			// without args record null.
			return ((IDialogBoxService)this).Confirm(messageOrResourceId, new object[] { });
		}

		MessageBoxResult IDialogBoxService.Confirm(string messageOrResourceId, params object[] args)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.Confirm, messageOrResourceId, args, CurrentAnswer));
			return CurrentAnswer;
		}

		/// <summary>
		/// Display a confirmation message to user.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <returns>The corresponding result.</returns>
		public DialogResult Confirm(String messageOrResourceId, ICollection<DialogButtonDescription> buttons)
		{
			// buttons and defaultButton are not recorded. Only the message and the answer are
			// kept.
			Journalise(new DialogBoxEvent(DialoxBoxEventType.Confirm, messageOrResourceId, null, CurrentAnswerWithDialogResult));
			return CurrentAnswerWithDialogResult;
		}

		/// <summary>
		/// Display a confirmation message to user.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <param name="defaultButton">The default button.</param>
		/// <returns>The corresponding result.</returns>
		public DialogResult Confirm(String messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.Confirm, messageOrResourceId, null, CurrentAnswerWithDialogResult));
			return CurrentAnswerWithDialogResult;
		}

		/// <summary>
		/// Display a formatted confirmation message to user.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <param name="defaultButton">The default button.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		/// <returns>The corresponding result.</returns>
		public DialogResult Confirm(String messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton, params object[] args)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.Confirm, messageOrResourceId, args, CurrentAnswerWithDialogResult));
			return CurrentAnswerWithDialogResult;
		}

		MessageBoxResult IDialogBoxService.ShowApplyUpdates()
		{
			// Forwarded with an empty message, so the event is indistinguishable from
			// ShowApplyUpdates(string.Empty).
			return ((IDialogBoxService)this).ShowApplyUpdates(string.Empty);
		}

		MessageBoxResult IDialogBoxService.ShowApplyUpdates(string messageOrResourceId)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.ShowApplyUpdates, messageOrResourceId, null, CurrentAnswer));
			return CurrentAnswer;
		}

		MessageBoxResult IDialogBoxService.ShowDeletingWarning()
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.ShowDeletingWarning, string.Empty, null, CurrentAnswer));
			return CurrentAnswer;
		}

		MessageBoxResult IDialogBoxService.ShowDeletingWarning(string messageOrResourceId)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.ShowDeletingWarning, messageOrResourceId, null, CurrentAnswer));
			return CurrentAnswer;
		}

		MessageBoxResult IDialogBoxService.ShowCancelingWarning()
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.ShowCancelingWarning, String.Empty, null, CurrentAnswer));
			return CurrentAnswer;
		}

		MessageBoxResult IDialogBoxService.ShowCancelingWarning(string messageOrResourceId)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.ShowCancelingWarning, messageOrResourceId, null, CurrentAnswer));
			return CurrentAnswer;
		}

		void IDialogBoxService.ShowSaved()
		{
			// Dialogs without a result record None, and CurrentAnswer has no effect on them.
			Journalise(new DialogBoxEvent(DialoxBoxEventType.ShowSaved, String.Empty, null, MessageBoxResult.None));
		}

		void IDialogBoxService.Warning(String messageOrResourceId)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.Warning, messageOrResourceId, null, MessageBoxResult.None));
		}

		void IDialogBoxService.Warning(String messageOrResourceId, params object[] args)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.Warning, messageOrResourceId, args, MessageBoxResult.None));
		}

		/// <summary>
		/// Recorded as an ordinary Warning with null arguments. The event type does not show that
		/// it was dispatched.
		/// </summary>
		void IDialogBoxService.WarningDispatched(String messageOrResourceId)
		{
			((IDialogBoxService)this).Warning(messageOrResourceId);
		}

		/// <summary>
		/// Both two-argument-button ShowMessage forms pass None as the default button, and the
		/// four-argument form ignores it. This one ends with null arguments.
		/// </summary>
		MessageBoxResult IDialogBoxService.ShowMessage(string messageOrResourceId, MessageBoxButton button)
		{
			((IDialogBoxService)this).ShowMessage(messageOrResourceId, button, MessageBoxResult.None);
			return CurrentAnswer;
		}

		MessageBoxResult IDialogBoxService.ShowMessage(string messageOrResourceId, MessageBoxButton button, params object[] args)
		{
			((IDialogBoxService)this).ShowMessage(messageOrResourceId, button, MessageBoxResult.None, args);
			return CurrentAnswer;
		}

		/// <summary>
		/// Passes null explicitly, so the recorded arguments are null rather than empty.
		/// </summary>
		MessageBoxResult IDialogBoxService.ShowMessage(string messageOrResourceId, MessageBoxButton button, MessageBoxResult defaultButton)
		{
			((IDialogBoxService)this).ShowMessage(messageOrResourceId, button, defaultButton, null);
			return CurrentAnswer;
		}

		MessageBoxResult IDialogBoxService.ShowMessage(string messageOrResourceId, MessageBoxButton button, MessageBoxResult defaultButton, params object[] args)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.ShowMessage, messageOrResourceId, args, CurrentAnswer));
			return CurrentAnswer;
		}

		/// <summary>
		/// Display a warning message.
		/// </summary>
		/// <param name="message">The message or the resource identifier of the message to display.</param>
		/// <param name="button">The assossiated button.</param>
		/// <returns>The button which answer.</returns>
		public MessageBoxResult Warning(String message, MessageBoxButton button)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.Warning, message, null, CurrentAnswer));
			return CurrentAnswer;
		}

		/// <summary>
		/// Display a warning message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="button">The associated button.</param>
		/// <param name="defaultButton">Defines the default button.</param>
		/// <returns>The button which answer.</returns>
		public MessageBoxResult Warning(String messageOrResourceId, MessageBoxButton button, MessageBoxResult defaultButton)
		{
			// defaultButton is dropped, so the event looks the same as the two-argument Warning.
			return Warning(messageOrResourceId, button);
		}

		/// <summary>
		/// Display a formatted warning message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="button">The assossiated button.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		/// <returns>The button which answer.</returns>
		public MessageBoxResult Warning(String messageOrResourceId, MessageBoxButton button, params object[] args)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.Warning, messageOrResourceId, args, CurrentAnswer));
			return CurrentAnswer;
		}

		/// <summary>
		/// Display a formatted warning message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="button">The assossiated button.</param>
		/// <param name="defaultButton">Defines the default button.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		/// <returns>The button which answer.</returns>
		public MessageBoxResult Warning(String messageOrResourceId, MessageBoxButton button, MessageBoxResult defaultButton, params object[] args)
		{
			return Warning(messageOrResourceId, button, args);
		}

		/// <summary>
		/// Display a warning message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <returns>The corresponding result.</returns>
		public DialogResult Warning(String messageOrResourceId, ICollection<DialogButtonDescription> buttons)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.Warning, messageOrResourceId, null, CurrentAnswerWithDialogResult));
			return CurrentAnswerWithDialogResult;
		}

		/// <summary>
		/// Display a warning message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <param name="defaultButton">The default button.</param>
		/// <returns>The corresponding result.</returns>
		public DialogResult Warning(String messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.Warning, messageOrResourceId, null, CurrentAnswerWithDialogResult));
			return CurrentAnswerWithDialogResult;
		}

		/// <summary>
		/// Display a formatted warning message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <param name="defaultButton">The default button.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		/// <returns>The corresponding result.</returns>
		public DialogResult Warning(String messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton, params object[] args)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.Warning, messageOrResourceId, args, CurrentAnswerWithDialogResult));
			return CurrentAnswerWithDialogResult;
		}

		void IDialogBoxService.ErrorDispatched(String messageOrResourceId)
		{
			// Recorded as an Error with an empty argument array and the CurrentAnswer result,
			// which is discarded.
			Error(messageOrResourceId, MessageBoxButton.OK, new object[] { });
		}

		/// <summary>
		/// Display a formatted error message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="button">The assossiated button.</param>
		/// <param name="defaultButton">The default button.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		/// <returns>The button which answer.</returns>
		public MessageBoxResult Error(String messageOrResourceId, MessageBoxButton button, MessageBoxResult defaultButton, params object[] args)
		{
			// defaultButton is dropped. The event holds only the message, the arguments and
			// CurrentAnswer.
			return Error(messageOrResourceId, button, args);
		}

		/// <summary>
		/// Display a formatted error message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="button">The assossiated button.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		/// <returns>The button which answer.</returns>
		public MessageBoxResult Error(String messageOrResourceId, MessageBoxButton button, params object[] args)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.Error, messageOrResourceId, args, CurrentAnswer));
			return CurrentAnswer;
		}

		/// <summary>
		/// Display a formatted error message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <returns>The corresponding result.</returns>
		public DialogResult Error(String messageOrResourceId, ICollection<DialogButtonDescription> buttons)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.Error, messageOrResourceId, null, CurrentAnswerWithDialogResult));
			return CurrentAnswerWithDialogResult;
		}

		/// <summary>
		/// Display a formatted error message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <param name="defaultButton">The default button.</param>
		/// <returns>The corresponding result.</returns>
		public DialogResult Error(String messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.Error, messageOrResourceId, null, CurrentAnswerWithDialogResult));
			return CurrentAnswerWithDialogResult;
		}

		/// <summary>
		/// Display a formatted error message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <param name="defaultButton">The default button.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		/// <returns>The corresponding result.</returns>
		public DialogResult Error(String messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton, params object[] args)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.Error, messageOrResourceId, args, CurrentAnswerWithDialogResult));
			return CurrentAnswerWithDialogResult;
		}

		void IDialogBoxService.ShowCriticalError(string exceptionMessage)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.ShowCriticalError, exceptionMessage, null, MessageBoxResult.None));
		}

		/// <summary>
		/// Display a message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <returns>The corresponding result.</returns>
		public DialogResult ShowMessage(string messageOrResourceId, ICollection<DialogButtonDescription> buttons)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.ShowMessage, messageOrResourceId, null, CurrentAnswerWithDialogResult));
			return CurrentAnswerWithDialogResult;
		}

		/// <summary>
		/// Display a message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <param name="defaultButton">The default button.</param>
		/// <returns>The corresponding result.</returns>
		public DialogResult ShowMessage(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.ShowMessage, messageOrResourceId, null, CurrentAnswerWithDialogResult));
			return CurrentAnswerWithDialogResult;
		}

		/// <summary>
		/// Display a formatted message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="buttons">The buttons that must be shown.</param>
		/// <param name="defaultButton">The default button.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		/// <returns>The corresponding result.</returns>
		public DialogResult ShowMessage(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton, params object[] args)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.ShowMessage, messageOrResourceId, args, CurrentAnswerWithDialogResult));
			return CurrentAnswerWithDialogResult;
		}

		/// <summary>
		/// Display an information message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		public void ShowInformation(string messageOrResourceId)
		{
			// Recorded with OK regardless of CurrentAnswer.
			Journalise(new DialogBoxEvent(DialoxBoxEventType.ShowInformation, messageOrResourceId, null, MessageBoxResult.OK));
		}

		/// <summary>
		/// Display a formatted information message.
		/// </summary>
		/// <param name="messageOrResourceId">The message or the resource identifier of the message to display.</param>
		/// <param name="args">The arguments needed when formatting resource message with specific values.</param>
		public void ShowInformation(string messageOrResourceId, params object[] args)
		{
			Journalise(new DialogBoxEvent(DialoxBoxEventType.ShowInformation, messageOrResourceId, args, MessageBoxResult.OK));
		}


	}	// End of class.
}
