/*
 * Declares the application's message-box contract, grouped by kind: confirmations, warnings,
 * errors, plain messages and information. Most kinds come in overloads that differ in how buttons
 * are given. A WPF MessageBoxButton set is answered by a MessageBoxResult, while a collection of
 * DialogButtonDescription is answered by a DialogResult. Where a defaultButton parameter appears,
 * its type matches that answer type. The interface holds no state and requires no call order.
 */
using System.Collections.Generic;
using System.Windows;

namespace Lanlavik.Windows.Host
{
  /// <summary>
  /// Service d'affichage des boîtes de message de l'application (confirmations, avertissements, erreurs...).
  /// <para>Les messages sont des textes ou des identifiants de ressource.</para>
  /// </summary>
  public interface IDialogBoxService
  {
    /// <summary>
    /// With no button argument, Confirm still returns a MessageBoxResult, so the button set is left
    /// to the implementation.
    /// </summary>
    MessageBoxResult Confirm(string messageOrResourceId);

    MessageBoxResult Confirm(string messageOrResourceId, params object[] args);

    /// <summary>
    /// With a DialogButtonDescription collection the answer becomes a DialogResult, and
    /// defaultButton, when given, has that same type.
    /// </summary>
    DialogResult Confirm(string messageOrResourceId, ICollection<DialogButtonDescription> buttons);

    DialogResult Confirm(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton);

    DialogResult Confirm(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton, params object[] args);

    /// <summary>
    /// ShowApplyUpdates, ShowDeletingWarning and ShowCancelingWarning each have a parameterless
    /// form and one taking a message or resource id; the parameterless form leaves the text to the
    /// implementation.
    /// </summary>
    MessageBoxResult ShowApplyUpdates();

    MessageBoxResult ShowApplyUpdates(string messageOrResourceId);

    MessageBoxResult ShowDeletingWarning();

    MessageBoxResult ShowDeletingWarning(string messageOrResourceId);

    MessageBoxResult ShowCancelingWarning();

    MessageBoxResult ShowCancelingWarning(string messageOrResourceId);

    /// <summary>
    /// ShowSaved takes no text and returns nothing, so the caller gets no answer back.
    /// </summary>
    void ShowSaved();

    void Warning(string messageOrResourceId);

    void Warning(string messageOrResourceId, params object[] args);

    /// <summary>
    /// From here Warning returns the pressed result; the two Warning overloads above return void.
    /// </summary>
    MessageBoxResult Warning(string messageOrResourceId, MessageBoxButton button);

    MessageBoxResult Warning(string messageOrResourceId, MessageBoxButton button, MessageBoxResult defaultButton);

    MessageBoxResult Warning(string messageOrResourceId, MessageBoxButton button, params object[] args);

    MessageBoxResult Warning(string messageOrResourceId, MessageBoxButton button, MessageBoxResult defaultButton, params object[] args);

    DialogResult Warning(string messageOrResourceId, ICollection<DialogButtonDescription> buttons);

    DialogResult Warning(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton);

    DialogResult Warning(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton, params object[] args);

    /// <summary>
    /// The Dispatched variants take only a message and return void, unlike Warning and Error.
    /// </summary>
    void WarningDispatched(string messageOrResourceId);

    void ErrorDispatched(string messageOrResourceId);

    /// <summary>
    /// Unlike Warning, every Error overload requires a button set or a button collection.
    /// </summary>
    MessageBoxResult Error(string messageOrResourceId, MessageBoxButton button, params object[] args);

    MessageBoxResult Error(string messageOrResourceId, MessageBoxButton button, MessageBoxResult defaultButton, params object[] args);

    DialogResult Error(string messageOrResourceId, ICollection<DialogButtonDescription> buttons);

    DialogResult Error(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton);

    DialogResult Error(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton, params object[] args);

    MessageBoxResult ShowMessage(string messageOrResourceId, MessageBoxButton button);

    MessageBoxResult ShowMessage(string messageOrResourceId, MessageBoxButton button, params object[] args);

    MessageBoxResult ShowMessage(string messageOrResourceId, MessageBoxButton button, MessageBoxResult defaultButton);

    MessageBoxResult ShowMessage(string messageOrResourceId, MessageBoxButton button, MessageBoxResult defaultButton, params object[] args);

    DialogResult ShowMessage(string messageOrResourceId, ICollection<DialogButtonDescription> buttons);

    DialogResult ShowMessage(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton);

    DialogResult ShowMessage(string messageOrResourceId, ICollection<DialogButtonDescription> buttons, DialogResult defaultButton, params object[] args);

    /// <summary>
    /// This is the only member whose parameter is named as an exception message rather than a
    /// message or resource id.
    /// </summary>
    void ShowCriticalError(string exceptionMessage);

    void ShowInformation(string messageOrResourceId);

    void ShowInformation(string messageOrResourceId, params object[] args);
  }
}
