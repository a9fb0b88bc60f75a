/*
 * Shows confirmation, update, warning, error and information prompts through WPF's MessageBox,
 * behind the IDialogBoxService contract. Each prompt method takes a caption key from
 * FrameworkResources according to its kind (ConfirmTitle, InfoTitle, WarningTitle, ErrorTitle). It
 * then resolves the message text and calls MessageBox.Show with a fixed button set, icon and
 * default result for that kind. Most short overloads only forward, filling in OK buttons, a None
 * default or null format arguments. The Dispatched variants queue the work on the application
 * dispatcher instead of running it at once. Overloads taking DialogButtonDescription collections
 * always throw, and ShowCriticalError hands the text to ExceptionMessageForm, falling back to a
 * bare MessageBox when no presenter is found.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;

namespace Lanlavik.Windows.Host
{
    #region public class MessageBoxService : IDialogBoxService

    /// <summary>
    /// MessageBox.Show returns only once the box is closed, so each method here except the
    /// Dispatched ones blocks its caller until the user answers.
    /// </summary>
    public class MessageBoxService : IDialogBoxService
    {
        private readonly Window _owner;
        private readonly Window _windowOwner;

        public MessageBoxService(Window owner)
        {
            _owner = null;
            _windowOwner = owner;
        }

        #region Confirm

        /// <summary>
        /// Affiche le message de confirmation.
        /// </summary>
        public MessageBoxResult Confirm(string messageOrResourceId)
        {
            string caption = FrameworkResources.Instance.GetString("Main.ConfirmTitle");
            // The text is looked up with no format arguments. The params overload formats first
            // and passes the finished text back into this same lookup, so that text goes through
            // GetString twice.
            string message = LocalizedResourceManager.GetString(messageOrResourceId);

            if (_owner == null)
            {
                // Appelle la mĂŠthode static MessageBox.Show
                // Pour ne pas que le MessageBox gĂŠnère une exception car le propriĂŠtaire n'est pas renseigné
                return System.Windows.MessageBox.Show(message, caption, System.Windows.MessageBoxButton.YesNo);
            }
            else
            {
                // Offers only Yes and No, with no icon and no explicit default result.
                return System.Windows.MessageBox.Show(_owner, message, caption, System.Windows.MessageBoxButton.YesNo);
            }
        }

        /// <summary>
        /// Affiche le message de confirmation.
        /// </summary>
        public MessageBoxResult Confirm(string messageOrResourceId, params object[] args)
        {
            // Traduit le message pour éviter de changer l'implémentation
            return Confirm(LocalizedResourceManager.GetString(messageOrResourceId, args));
        }

        /// <summary>
        /// Affiche le message de confirmation.
        /// </summary>

        public DialogResult Confirm(string messageOrResourceId, ICollection<DialogButtonDescription> buttons)
        {
            // Every overload taking DialogButtonDescription throws NotSupportedException, because
            // MessageBox.Show offers only the fixed MessageBoxButton sets; callers get the
            // exception and no dialog.
            throw new NotSupportedException("Cannot show a .NET MessageBox with custom buttons.");
        }

        public DialogResult Confirm(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton)
        {
            throw new NotSupportedException("Cannot show a .NET MessageBox with custom buttons.");
        }

        public DialogResult Confirm(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton, params object[] args)
        {
            throw new NotSupportedException("Cannot show a .NET MessageBox with custom buttons.");
        }
        #endregion

        #region ShowApplyUpdates

        public MessageBoxResult ShowApplyUpdates()
        {
            // Forwards the fixed key Main.ShowApplyUpdates.
            return ShowApplyUpdates("Main.ShowApplyUpdates");
        }

        public MessageBoxResult ShowApplyUpdates(string messageOrResourceId)
        {
            // Unlike Confirm, the text is resolved through FrameworkResources rather than
            // LocalizedResourceManager. The box offers Yes, No and Cancel with the question icon,
            // and Yes preselected so that Enter answers Yes.
            string caption = FrameworkResources.Instance.GetString("Main.ConfirmTitle");

            if (_owner == null)
            {
                // Appelle la mĂŠthode static MessageBox.Show
                // Pour ne pas que le MessageBox gĂŠnère une exception car le propriĂŠtaire n'est pas renseigné
                return System.Windows.MessageBox.Show(FrameworkResources.Instance.GetString(messageOrResourceId), caption, System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.Yes);
            }
            else
            {
                return System.Windows.MessageBox.Show(_owner, FrameworkResources.Instance.GetString(messageOrResourceId), caption, System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.Yes);
            }
        }

        #endregion

        #region ShowDeletingWarnings

        public MessageBoxResult ShowDeletingWarning()
        {
            // Shows the fixed key Main.ShowDeletingWarning with Yes and No, the question icon and
            // No preselected, so that Enter answers No.
            string caption = FrameworkResources.Instance.GetString("Main.ConfirmTitle");

            if (_owner == null)
            {
                // Appelle la mĂŠthode static MessageBox.Show
                // Pour ne pas que le MessageBox gĂŠnère une exception car le propriĂŠtaire n'est pas renseigné
                return System.Windows.MessageBox.Show(FrameworkResources.Instance.GetString("Main.ShowDeletingWarning"), caption, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No);
            }
            else
            {
                return System.Windows.MessageBox.Show(_owner, FrameworkResources.Instance.GetString("Main.ShowDeletingWarning"), caption, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No);
            }
        }

        public MessageBoxResult ShowDeletingWarning(string messageOrResourceId)
        {
            // This overload shows messageOrResourceId exactly as given and looks it up in no
            // resource table, so a resource key passed here appears as the raw key.
            string caption = FrameworkResources.Instance.GetString("Main.ConfirmTitle");

            if (_owner == null)
            {
                // Appelle la mĂŠthode static MessageBox.Show
                // Pour ne pas que le MessageBox gĂŠnère une exception car le propriĂŠtaire n'est pas renseigné
                return System.Windows.MessageBox.Show(messageOrResourceId, caption, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No);
            }
            else
            {
                return System.Windows.MessageBox.Show(_owner, messageOrResourceId, caption, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No);
            }
        }

        #endregion

        #region Showing cancel eventswarnings
        public MessageBoxResult ShowCancelingWarning()
        {
            // Same pattern as ShowDeletingWarning, with the key Main.ShowCancelingWarning, Yes and
            // No buttons, and No preselected.
            string caption = FrameworkResources.Instance.GetString("Main.ConfirmTitle");

            if (_owner == null)
            {
                // Appelle la mĂŠthode static MessageBox.Show
                // Pour ne pas que le MessageBox gĂŠnère une exception car le propriĂŠtaire n'est pas renseigné
                return System.Windows.MessageBox.Show(FrameworkResources.Instance.GetString("Main.ShowCancelingWarning"), caption, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No);
            }
            else
            {
                return System.Windows.MessageBox.Show(_owner, FrameworkResources.Instance.GetString("Main.ShowCancelingWarning"), caption, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No);
            }
        }

        public MessageBoxResult ShowCancelingWarning(string messageOrResourceId)
        {
            // As in ShowDeletingWarning(string), the argument is shown verbatim without any
            // lookup.
            string caption = FrameworkResources.Instance.GetString("Main.ConfirmTitle");

            if (_owner == null)
            {
                // Appelle la mĂŠthode static MessageBox.Show
                // Pour ne pas que le MessageBox gĂŠnère une exception car le propriĂŠtaire n'est pas renseigné
                return System.Windows.MessageBox.Show(messageOrResourceId, caption, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No);
            }
            else
            {
                return System.Windows.MessageBox.Show(_owner, messageOrResourceId, caption, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No);
            }
        }
        #endregion
        #region ShowSaved

        public void ShowSaved()
        {
            // Returns nothing. The OK-only information box shows the fixed key Main.ShowSaved and
            // simply blocks until it is closed.
            string caption = FrameworkResources.Instance.GetString("Main.InfoTitle");

            if (_owner == null)
            {
                // Appelle la mĂŠthode static MessageBox.Show
                // Pour ne pas que le MessageBox gĂŠnère une exception car le propriĂŠtaire n'est pas renseigné
                System.Windows.MessageBox.Show(FrameworkResources.Instance.GetString("Main.ShowSaved"), caption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
            }
            else
            {
                System.Windows.MessageBox.Show(_owner, FrameworkResources.Instance.GetString("Main.ShowSaved"), caption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
            }
        }

        #endregion

        #region Warning

        public void Warning(string messageOrResourceId)
        {
            // Binds to Warning(string, MessageBoxButton), which passes null format arguments
            // onward; the text ends up resolved as GetString(id, null) in the full Warning
            // overload.
            Warning(messageOrResourceId, MessageBoxButton.OK);
        }

        public void Warning(string messageOrResourceId, params object[] args)
        {
            // args is already an object array, so it binds in normal form to the (string,
            // MessageBoxButton, params object[]) overload and is not wrapped in a second array.
            Warning(messageOrResourceId, MessageBoxButton.OK, args);
        }

        public MessageBoxResult Warning(string messageOrResourceId, System.Windows.MessageBoxButton button, params object[] args)
        {
            // Fills in None as the default result.
            return Warning(messageOrResourceId, button, MessageBoxResult.None, args);
        }

        public MessageBoxResult Warning(string messageOrResourceId, System.Windows.MessageBoxButton button, System.Windows.MessageBoxResult defaultButton, params object[] args)
        {
            // This is the Warning overload that builds the text. The id is looked up and formatted
            // with args in a single call, and the box always carries the warning icon.
            string message = LocalizedResourceManager.GetString(messageOrResourceId, args);
            string caption = FrameworkResources.Instance.GetString("Main.WarningTitle");

            if (_owner == null)
            {
                // Appelle la mĂŠthode static MessageBox.Show
                // Pour ne pas que le MessageBox gĂŠnère une exception car le propriĂŠtaire n'est pas renseigné
                return System.Windows.MessageBox.Show(message, caption, button, MessageBoxImage.Warning, defaultButton);
            }
            else
            {
                return System.Windows.MessageBox.Show(_owner, message, caption, button, MessageBoxImage.Warning, defaultButton);
            }
        }

        public DialogResult Warning(string messageOrResourceId, ICollection<DialogButtonDescription> buttons)
        {
            // Throws for the same reason as the custom-button Confirm overloads.
            throw new NotSupportedException("Cannot show a .NET MessageBox with custom buttons.");
        }

        public DialogResult Warning(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton)
        {
            throw new NotSupportedException("Cannot show a .NET MessageBox with custom buttons.");
        }

        public DialogResult Warning(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton, params object[] args)
        {
            throw new NotSupportedException("Cannot show a .NET MessageBox with custom buttons.");
        }
        #endregion

        #region Error

        public void ErrorDispatched(string messageOrResourceId)
        {
            // BeginInvoke queues the call on the application's dispatcher and returns at once, so
            // the caller neither waits for the box nor sees the answer. The box appears when the
            // dispatcher reaches the queued item.
            ApplicationBase.Current.Dispatcher.BeginInvoke((System.Action)delegate { Error(messageOrResourceId, MessageBoxButton.OK, MessageBoxButton.OK); });
        }

        public MessageBoxResult Error(string messageOrResourceId, System.Windows.MessageBoxButton button, params object[] args)
        {
            // Fills in None as the default result.
            return Error(messageOrResourceId, button, MessageBoxResult.None, args);
        }

        public MessageBoxResult Error(string messageOrResourceId, System.Windows.MessageBoxButton button, System.Windows.MessageBoxResult defaultButton, params object[] args)
        {
            // Same flow as the full Warning overload, but with the ErrorTitle caption and the
            // error icon.
            string message = LocalizedResourceManager.GetString(messageOrResourceId, args);
            string caption = FrameworkResources.Instance.GetString("Main.ErrorTitle");

            if (_owner == null)
            {
                // Appelle la mĂŠthode static MessageBox.Show
                // Pour ne pas que le MessageBox gĂŠnère une exception car le propriĂŠtaire n'est pas renseigné
                return System.Windows.MessageBox.Show(message, caption, button, MessageBoxImage.Error, defaultButton);
            }
            else
            {
                return System.Windows.MessageBox.Show(_owner, message, caption, button, MessageBoxImage.Error, defaultButton);
            }
        }

        public DialogResult Error(string messageOrResourceId, ICollection<DialogButtonDescription> buttons)
        {
            // Throws, like every custom-button overload here.
            throw new NotSupportedException("Cannot show a .NET MessageBox with custom buttons.");
        }

        public DialogResult Error(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton)
        {
            throw new NotSupportedException("Cannot show a .NET MessageBox with custom buttons.");
        }

        public DialogResult Error(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton, params object[] args)
        {
            throw new NotSupportedException("Cannot show a .NET MessageBox with custom buttons.");
        }

        #endregion

        #region Warning

        public MessageBoxResult Warning(string messageOrResourceId, System.Windows.MessageBoxButton button)
        {
            // The null literal cannot convert to MessageBoxResult, so this binds to the params
            // overload with args itself null, not to an array holding null.
            return Warning(messageOrResourceId, button, null);
        }

        public MessageBoxResult Warning(string messageOrResourceId, System.Windows.MessageBoxButton button, System.Windows.MessageBoxResult defaultButton)
        {
            // The trailing null becomes the args array, so the full overload receives args as
            // null.
            return Warning(messageOrResourceId, button, defaultButton, null);
        }

        public void WarningDispatched(string messageOrResourceId)
        {
            // Queued like ErrorDispatched: it shows an OK-only warning later and discards the
            // answer.
            ApplicationBase.Current.Dispatcher.BeginInvoke((System.Action)delegate { Warning(messageOrResourceId); });
        }

        #endregion

        #region ShowMessage

        public MessageBoxResult ShowMessage(string messageOrResourceId, System.Windows.MessageBoxButton button)
        {
            // Overload resolution prefers the non-params (string, MessageBoxButton,
            // MessageBoxResult) overload here, so no empty args array is created.
            return ShowMessage(messageOrResourceId, button, MessageBoxResult.None);
        }

        public MessageBoxResult ShowMessage(string messageOrResourceId, System.Windows.MessageBoxButton button, params object[] args)
        {
            // Goes to the four-argument overload, which formats the text before showing it.
            return ShowMessage(messageOrResourceId, button, MessageBoxResult.None, args);
        }

        public MessageBoxResult ShowMessage(string messageOrResourceId, System.Windows.MessageBoxButton button, System.Windows.MessageBoxResult defaultButton)
        {
            string caption = FrameworkResources.Instance.GetString("Main.InfoTitle");
            // Uses the InfoTitle caption and MessageBoxImage.None, so the box carries no icon; the
            // text is looked up without format arguments.
            string message = LocalizedResourceManager.GetString(messageOrResourceId);

            if (_owner == null)
            {
                // Appelle la mĂŠthode static MessageBox.Show
                // Pour ne pas que le MessageBox gĂŠnère une exception car le propriĂŠtaire n'est pas renseigné
                return System.Windows.MessageBox.Show(message, caption, button, MessageBoxImage.None, defaultButton);
            }
            else
            {
                return System.Windows.MessageBox.Show(_owner, message, caption, button, MessageBoxImage.None, defaultButton);
            }
        }

        public MessageBoxResult ShowMessage(string messageOrResourceId, System.Windows.MessageBoxButton button, System.Windows.MessageBoxResult defaultButton, params object[] args)
        {
            // The text is formatted here and then looked up again by the three-argument overload,
            // so it passes through GetString twice.
            return ShowMessage(LocalizedResourceManager.GetString(messageOrResourceId, args), button, defaultButton);
        }



        #endregion

        public void ShowCriticalError(string exceptionMessage)
        {
            // The form receives the raw exception text. Its constructor has already decided the
            // chat bot control and the title by the time this initializer runs.
            ExceptionMessageForm erreurForm = new ExceptionMessageForm
            {
                DisplayedMessage = exceptionMessage
            };

            UIPresenterBase presenter = UIManager.GetPresenterFromForm(erreurForm);
            // When UIManager finds no presenter for the form, the text is shown in a captionless
            // MessageBox with only an OK button, and the built form is never displayed.
            if (presenter is null)
            {
                System.Windows.MessageBox.Show(exceptionMessage);
            }
            else
            {
                erreurForm.ShowDialog(false);
            }
        }

        public DialogResult ShowMessage(string messageOrResourceId, ICollection<DialogButtonDescription> buttons)
        {
            // Throws, like every custom-button overload here.
            throw new NotSupportedException("Cannot show a .NET MessageBox with custom buttons.");
        }

        public DialogResult ShowMessage(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton)
        {
            throw new NotSupportedException("Cannot show a .NET MessageBox with custom buttons.");
        }

        public DialogResult ShowMessage(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton, params object[] args)
        {
            throw new NotSupportedException("Cannot show a .NET MessageBox with custom buttons.");
        }

        #region ShowInformation

        /// <summary>
        /// Affiche un message d'information.
        /// </summary>
        public void ShowInformation(string messageOrResourceId)
        {
            // The null literal fills the params slot as a null array and reaches the formatting
            // overload.
            ShowInformation(messageOrResourceId, null);
        }

        /// <summary>
        /// Affiche un message d'information.
        /// </summary>
        public void ShowInformation(string messageOrResourceId, params object[] args)
        {
            // The text is formatted in one lookup. The box has the InfoTitle caption, only an OK
            // button, the information icon and OK preselected; nothing is returned.
            string message = LocalizedResourceManager.GetString(messageOrResourceId, args);
            string caption = FrameworkResources.Instance.GetString("Main.InfoTitle");

            if (_owner == null)
            {
                // Appelle la mĂŠthode static MessageBox.Show
                // Pour ne pas que le MessageBox gĂŠnère une exception car le propriĂŠtaire n'est pas renseigné
                System.Windows.MessageBox.Show(message, caption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information, System.Windows.MessageBoxResult.OK);
            }
            else
            {
                System.Windows.MessageBox.Show(_owner, message, caption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information, System.Windows.MessageBoxResult.OK);
            }
        }

        #endregion
    }
    #endregion
}
