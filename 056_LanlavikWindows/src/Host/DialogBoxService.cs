/*
 * Shows the application's user-facing dialogs: confirmations, warnings, errors, plain messages,
 * information notices and critical-error reports. Each public overload fills in default buttons
 * and default results, builds the message text with LocalizedResourceManager.GetString and any
 * format arguments, and passes it to one of two private ShowCustomMessage methods. Those methods
 * turn the title key into text through FrameworkResources and build a modal MessageForm. One path
 * takes a standard MessageBoxButton set and converts the form's DialogResult back to a
 * MessageBoxResult. The other takes caller-supplied button descriptions and returns the
 * DialogResult unchanged. ShowCriticalError does not use this path and chooses between an
 * exception form and a plain MessageBox.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Threading;

namespace Lanlavik.Windows.Host
{
    public class DialogBoxService : IDialogBoxService
    {
        private readonly Window _owner;
        private readonly Window _windowOwner;

        public DialogBoxService(Window owner)
        {
            // _owner is left null here, so both ShowCustomMessage methods build a MessageForm
            // instead of taking the owner branch.
            this._owner = null;
            this._windowOwner = owner;
        }

        /// <summary>
        /// Supplies the presenter assigned to every MessageForm built by ShowCustomMessage. This
        /// base version returns null, and a derived type can override it to attach forms to a
        /// presenter.
        /// </summary>
        internal virtual UIPresenterBase GetCurrentPresenter()
        {
            return null;
        }

        public MessageBoxResult Confirm(string messageOrResourceId)
        {
            return this.Confirm(messageOrResourceId, new object[0]);
        }

        public MessageBoxResult Confirm(string messageOrResourceId, params object[] args)
        {
            // A confirmation offers OK/Cancel with OK as the default result, using the confirm
            // title key and the confirmation icon key. The message is formatted with args before
            // it is shown.
            return (MessageBoxResult)this.ShowCustomMessage("Main.ConfirmTitle", LocalizedResourceManager.GetString(messageOrResourceId, args), "IconeConfirmationInformation", MessageBoxButton.OKCancel, MessageBoxImage.None, MessageBoxResult.OK);
        }

        public DialogResult Confirm(string messageOrResourceId, ICollection<DialogButtonDescription> buttons)
        {
            return this.Confirm(messageOrResourceId, buttons, DialogResult.None);
        }

        public DialogResult Confirm(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton)
        {
            return this.Confirm(messageOrResourceId, buttons, defaultButton, new object[0]);
        }

        public DialogResult Confirm(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton, params object[] args)
        {
            // A custom-button confirmation returns the DialogResult of the described button that
            // was pressed. The shorter overloads pass DialogResult.None as the default.
            return this.ShowCustomMessage("Main.ConfirmTitle", LocalizedResourceManager.GetString(messageOrResourceId, args), "IconeConfirmationInformation", buttons, defaultButton);
        }

        public MessageBoxResult ShowApplyUpdates()
        {
            return this.ShowApplyUpdates("Main.ShowApplyUpdates");
        }

        public MessageBoxResult ShowApplyUpdates(string messageOrResourceId)
        {
            // Offers Yes/No/Cancel with Yes as the default result, and passes no format arguments.
            return (MessageBoxResult)this.ShowCustomMessage("Main.ConfirmTitle", LocalizedResourceManager.GetString(messageOrResourceId), "IconeConfirmationInformation", MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes);
        }
        public MessageBoxResult ShowDeletingWarning()
        {
            // The key is first turned into text through FrameworkResources, and the overload below
            // then passes that text through LocalizedResourceManager.GetString.
            return this.ShowDeletingWarning(FrameworkResources.Instance.GetString("Main.ShowDeletingWarning"));
        }

        public MessageBoxResult ShowDeletingWarning(string messageOrResourceId)
        {
            // Offers Yes/No with No as the default result, so the preselected answer does not
            // confirm the deletion.
            return (MessageBoxResult)this.ShowCustomMessage("Main.ConfirmTitle", LocalizedResourceManager.GetString(messageOrResourceId), "IconeConfirmationInformation", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
        }

        public MessageBoxResult ShowCancelingWarning()
        {
            return this.ShowCancelingWarning(FrameworkResources.Instance.GetString("Main.ShowCancelingWarning"));
        }

        public MessageBoxResult ShowCancelingWarning(string messageOrResourceId)
        {
            // Uses the same Yes/No buttons and No default as the deleting warning; only the
            // message differs.
            return (MessageBoxResult)this.ShowCustomMessage("Main.ConfirmTitle", LocalizedResourceManager.GetString(messageOrResourceId), "IconeConfirmationInformation", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
        }

        public void ShowSaved()
        {
            // A fixed OK-only notice. With a single choice there is nothing to return, so the
            // result is discarded.
            this.ShowCustomMessage("Main.InfoTitle", LocalizedResourceManager.GetString("Main.ShowSaved"), "IconeConfirmationInformation", MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
        }

        public void Warning(string messageOrResourceId)
        {
            // A call with only a message binds to this overload rather than the params form, which
            // gives OK-only buttons with OK as the default.
            this.Warning(messageOrResourceId, MessageBoxButton.OK, MessageBoxResult.OK);
        }

        public void Warning(string messageOrResourceId, params object[] args)
        {
            this.Warning(messageOrResourceId, MessageBoxButton.OK, MessageBoxResult.OK, args);
        }

        public MessageBoxResult Warning(string messageOrResourceId, MessageBoxButton button)
        {
            // Leaves the default result at None when only the buttons are given.
            return this.Warning(messageOrResourceId, button, MessageBoxResult.None);
        }

        public MessageBoxResult Warning(string messageOrResourceId, MessageBoxButton button, MessageBoxResult defaultButton)
        {
            return this.Warning(messageOrResourceId, button, defaultButton, null);
        }

        public MessageBoxResult Warning(string messageOrResourceId, MessageBoxButton button, params object[] args)
        {
            return this.Warning(messageOrResourceId, button, MessageBoxResult.None, args);
        }

        public MessageBoxResult Warning(string messageOrResourceId, MessageBoxButton button, MessageBoxResult defaultButton, params object[] args)
        {
            // Every standard-button warning ends here, with the warning title key, the warning
            // icon key and the Exclamation image.
            return (MessageBoxResult)this.ShowCustomMessage("Main.WarningTitle", LocalizedResourceManager.GetString(messageOrResourceId, args), "IconeAvertissement", button, MessageBoxImage.Exclamation, defaultButton);
        }

        public DialogResult Warning(string messageOrResourceId, ICollection<DialogButtonDescription> buttons)
        {
            return this.Warning(messageOrResourceId, buttons, DialogResult.None);
        }

        public DialogResult Warning(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton)
        {
            return this.Warning(messageOrResourceId, buttons, defaultButton, new object[0]);
        }

        public DialogResult Warning(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton, params object[] args)
        {
            return this.ShowCustomMessage("Main.WarningTitle", LocalizedResourceManager.GetString(messageOrResourceId, args), "IconeAvertissement", buttons, defaultButton);
        }

        public void WarningDispatched(string messageOrResourceId)
        {
            // BeginInvoke returns at once and queues the warning on the calling thread's
            // dispatcher at Loaded priority. It therefore runs after pending higher-priority work
            // such as rendering and data binding. The call must come from a thread that runs a
            // dispatcher loop, or the queued item never executes.
            Dispatcher.CurrentDispatcher.BeginInvoke(
                DispatcherPriority.Loaded,
                new Action(() => this.Warning(messageOrResourceId)));
        }

        public void ErrorDispatched(string messageOrResourceId)
        {
            // Uses the same deferral as WarningDispatched, but shows an OK-only error instead.
            Dispatcher.CurrentDispatcher.BeginInvoke(
                DispatcherPriority.Loaded,
                new Action(() => this.Error(messageOrResourceId, MessageBoxButton.OK, MessageBoxResult.OK)));
        }

        public MessageBoxResult Error(string messageOrResourceId, MessageBoxButton button, params object[] args)
        {
            return this.Error(messageOrResourceId, button, MessageBoxResult.None, args);
        }

        public MessageBoxResult Error(string messageOrResourceId, MessageBoxButton button, MessageBoxResult defaultButton, params object[] args)
        {
            // Every standard-button error ends here, with the error title key, the error icon key
            // and the Hand image. The default result is None unless the caller gives one.
            return (MessageBoxResult)this.ShowCustomMessage("Main.ErrorTitle", LocalizedResourceManager.GetString(messageOrResourceId, args), "IconeErreur", button, MessageBoxImage.Hand, defaultButton);
        }

        public DialogResult Error(string messageOrResourceId, ICollection<DialogButtonDescription> buttons)
        {
            return this.Error(messageOrResourceId, buttons, DialogResult.None);
        }

        public DialogResult Error(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton)
        {
            return this.Error(messageOrResourceId, buttons, defaultButton, new object[0]);
        }

        public DialogResult Error(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton, params object[] args)
        {
            return this.ShowCustomMessage("Main.ErrorTitle", LocalizedResourceManager.GetString(messageOrResourceId, args), "IconeErreur", buttons, defaultButton);
        }

        public MessageBoxResult ShowMessage(string messageOrResourceId, MessageBoxButton button)
        {
            return this.ShowMessage(messageOrResourceId, button, MessageBoxResult.None);
        }

        public MessageBoxResult ShowMessage(string messageOrResourceId, MessageBoxButton button, params object[] args)
        {
            return this.ShowMessage(messageOrResourceId, button, MessageBoxResult.None, args);
        }

        public MessageBoxResult ShowMessage(string messageOrResourceId, MessageBoxButton button, MessageBoxResult defaultButton)
        {
            // A plain message uses the info title key and an empty icon key. The text is resolved
            // without format arguments.
            return (MessageBoxResult)this.ShowCustomMessage("Main.InfoTitle", LocalizedResourceManager.GetString(messageOrResourceId), string.Empty, button, MessageBoxImage.None, defaultButton);
        }

        public MessageBoxResult ShowMessage(string messageOrResourceId, MessageBoxButton button, MessageBoxResult defaultButton, params object[] args)
        {
            string msg = LocalizedResourceManager.GetString(messageOrResourceId, args);
            // msg is already formatted. This call binds to the non-params overload above, because
            // an exact match beats the params form, so it does not recurse. That overload passes
            // the text through GetString once more.
            return this.ShowMessage(msg, button, defaultButton);
        }

        public DialogResult ShowMessage(string messageOrResourceId, ICollection<DialogButtonDescription> buttons)
        {
            return this.ShowMessage(messageOrResourceId, buttons, DialogResult.None);
        }

        public DialogResult ShowMessage(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton)
        {
            return this.ShowMessage(messageOrResourceId, buttons, defaultButton, new object[0]);
        }

        public DialogResult ShowMessage(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton, params object[] args)
        {
            // Custom-button form of the plain message, with the info title key and an empty icon
            // key.
            return this.ShowCustomMessage("Main.InfoTitle", LocalizedResourceManager.GetString(messageOrResourceId, args), string.Empty, buttons, defaultButton);
        }

        public void ShowCriticalError(string exceptionMessage)
        {
            // DisplayedMessage receives the exception text as given, with no resource lookup.
            ExceptionMessageForm exceptionMessageForm = new ExceptionMessageForm
            {
                DisplayedMessage = exceptionMessage
            };

            // Show the message form as a dialog if the MainWindow is available.
            UIPresenterBase presenter = UIManager.GetPresenterFromForm(exceptionMessageForm);
            Window mainWindow = Application.Current.MainWindow;

            // The form is shown as a dialog only when it has a presenter and the application is
            // not shutting down, and the main window is either absent or brought forward by
            // Activate. A main window that cannot be activated falls back to MessageBox. Because
            // of short-circuiting, Activate is called only when a presenter exists.
            if (presenter != null && (mainWindow == null || mainWindow.Activate()) && !ApplicationBase.IsShuttingDown)
            {
                exceptionMessageForm.ShowDialog(false);
            }
            else
            {
                // The MainWindow is not available or the application is shutting down: show a simple message box.
                MessageBox.Show(exceptionMessage);
            }
        }

        private MessageBoxResult ShowCustomMessage(String titleResource, String messageResource, String iconeResource,
            MessageBoxButton button, MessageBoxImage messageBoxImage, MessageBoxResult defaultResultButton)
        {
            // Callers pass a title key, which is turned into display text here.
            string title = FrameworkResources.Instance.GetString(titleResource);

            if (this._owner == null)
            {
                // MessageFormHelper converts the WPF button set and default result into the form's
                // DialogHostButton and DialogHostFlags values.
                MessageForm msgForm = new MessageForm
                {
                    Msg = messageResource,
                    Title = title,
                    Icone = iconeResource,
                    DefaultDialogHostButton = MessageFormHelper.MessageBoxButtonToDialogHostButton(button),
                    DefaultResultButton = MessageFormHelper.MessageBoxDefaultResultToDialogHostFlags(defaultResultButton),
                    Presenter = GetCurrentPresenter()
                };

                // ShowDialog(false) blocks until the form closes, and its DialogResult is
                // converted back into the MessageBoxResult the caller expects.
                return MessageFormHelper.DialogResultToMessageBoxResult(msgForm.ShowDialog(false));
            }
            else
            {
                return MessageBox.Show(this._owner, FrameworkResources.Instance.GetString(messageResource), title, button, messageBoxImage, defaultResultButton);
            }
        }

        /// <summary>
        /// Custom-button counterpart of the method above. It returns the DialogResult tied to the
        /// chosen button description, without conversion.
        /// </summary>
        private DialogResult ShowCustomMessage(String titleResource, String messageResource, String iconResource,
            ICollection<DialogButtonDescription> buttonDescriptions, DialogResult defaultResultButton)
        {
            string title = FrameworkResources.Instance.GetString(titleResource);

            if (this._owner == null)
            {
                // Only the default result needs conversion, from DialogResult to DialogHostFlags.
                // The button set is marked Specific because the descriptions are supplied below.
                MessageForm msgForm = new MessageForm
                {
                    Msg = messageResource,
                    Title = title,
                    Icone = iconResource,
                    DefaultDialogHostButton = DialogHostButton.Specific,
                    DefaultResultButton = MessageFormHelper.DialogResultToDialogHostFlags(defaultResultButton),
                    Presenter = GetCurrentPresenter()
                };

                // The list is cleared first so any descriptions the form starts with are replaced
                // rather than appended to. Buttons are then added in the caller's collection
                // order. A null collection throws in the foreach, and an empty one adds no
                // buttons.
                msgForm.SpecificButtonDescriptions.Clear();

                foreach (var buttonDescription in buttonDescriptions)
                {
                    msgForm.SpecificButtonDescriptions.Add(buttonDescription);
                }

                return msgForm.ShowDialog(false);
            }
            else
            {
                // Custom buttons are only supported through MessageForm, so the owner branch
                // rejects them.
                throw new NotSupportedException("Cannot display a MessageBox with custom buttons.");
            }
        }

        public void ShowInformation(string messageOrResourceId)
        {
            // Passes null as the args array to the params overload.
            this.ShowInformation(messageOrResourceId, null);
        }

        public void ShowInformation(string messageOrResourceId, params object[] args)
        {
            // An OK-only notice with the information icon key and the Asterisk image. The result
            // is discarded.
            this.ShowCustomMessage(FrameworkResources.Instance.GetString("Main.InfoTitle"), LocalizedResourceManager.GetString(messageOrResourceId, args), "IconeInformation", MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
        }
    }
}
