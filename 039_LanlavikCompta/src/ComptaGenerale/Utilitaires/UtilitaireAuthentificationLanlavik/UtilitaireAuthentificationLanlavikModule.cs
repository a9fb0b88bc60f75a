/*
 * Backs a single-item WPF form that turns a typed password into the value returned by
 * PasswordHelper.CryptPassword and offers it, with context identifiers, for copying. The module
 * opens on a newly added item. The encrypt command validates that item, then fills
 * EncryptedPassword together with DomainId, ClientId, DataSetLabel and UserLogin from
 * ClientContext.Current. Each copy command reads one of those fields, or the whole UpdatingEntity
 * as JSON, and hands the text to CopyTextToClipboard, which skips null or empty text. Commands are
 * registered through static ViewCommandProperty fields that pair a name with an executed handler
 * and, for every command except the encrypt one, a can-execute handler.
 */
using System;
using System.Text.Json;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Security;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik
{
    public class UtilitaireAuthentificationLanlavikModule : UIItemModule<InformationsAuthentificationLanlavik, InformationsAuthentificationLanlavikView>
    {
        /// <summary>
        /// Manager.Add runs at construction, so the view starts with a new item to fill in. No data
        /// is fetched from a service here, and the encrypt and copy handlers work on that current
        /// item.
        /// </summary>
        public UtilitaireAuthentificationLanlavikModule()
            : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            Manager.Add();
        }

        #region Commande
        public ViewCommand EncryptPasswordCommand => GetValue(EncryptPasswordCommandProperty);

		/// <summary>
		/// Action effectuée lors du déclenchement de la commande EncryptPasswordCommand.
		/// </summary>
        private static void EncryptPasswordCommandExecuted(object sender, ViewCommandExecutedEventArgs<UtilitaireAuthentificationLanlavikModule> e)
        {
            // Nothing is written unless ControlerDonnees passes, so an empty password leaves any
            // earlier results on the item in place.
            if (ControlerDonnees(e.EntityView.CurrentItem))
            {
                // With PasswordToEncrypt set, EncryptedPassword receives the CryptPassword result.
                // A second run with another password overwrites it and refreshes the four context
                // fields below.
                e.EntityView.CurrentItem.EncryptedPassword = PasswordHelper.CryptPassword(e.EntityView.CurrentItem.PasswordToEncrypt);
                // DomainId is stored as text through ToString, which is what the string check in
                // DomainIdToClipboardCommandCanExecute reads.
                e.EntityView.CurrentItem.DomainId = ClientContext.Current.DomainId.ToString();
                e.EntityView.CurrentItem.ClientId = ClientContext.Current.ClientId;
                e.EntityView.CurrentItem.DataSetLabel = ClientContext.Current.DataSetLabel;
                e.EntityView.CurrentItem.UserLogin = ClientContext.Current.AuthenticatedUser.Login;
            }
        }

        /// <summary>
        /// Effectue les contrôles de données
        /// </summary>
        private static bool ControlerDonnees(InformationsAuthentificationLanlavikView currentItem)
        {
            // Pushes the focused control's pending value into its binding source first, so a
            // password still being typed is the one checked and used. If that update fails,
            // validation stops and returns false.
            if (!BindingHelper.UpdateSourceFromFocusedElement())
                return false;

            if (!string.IsNullOrEmpty(currentItem.PasswordToEncrypt))
                return true;

            // For null or empty input, a business error of kind DonneeObligatoire is attached to
            // PasswordToEncrypt with this resource key as its message. False is then returned, so
            // the caller writes nothing.
            currentItem.CheckBusinessError(() => currentItem.PasswordToEncrypt, BusinessErrorKindsCompta.Common.DonneeObligatoire,
                "ComptaGenerale.Utilitaires.UtilitaireAuthentificationLanlavik.UtilitaireAuthentificationLanlavikForm.PasswordEmpty");
            return false;
        }

        private static void CopyTextToClipboard(string textToCopy)
        {
            // Null or empty text returns early, leaving the clipboard content unchanged.
            if (string.IsNullOrEmpty(textToCopy))
                return;

            System.Windows.Clipboard.SetText(textToCopy);
        }

        /// <summary>
        /// DependOn links this command to CurrentItem.EncryptedPassword, the property its
        /// can-execute handler reads.
        /// </summary>
        [DependOn(nameof(CurrentItem) + "." + nameof(InformationsAuthentificationLanlavik.EncryptedPassword))]
        public ViewCommand EncryptedPasswordToClipboardCommand => GetValue(EncryptedPasswordToClipboardCommandProperty);

        private static void EncryptedPasswordToClipboardCommandCanExecute(object sender, ViewCommandCanExecuteEventArgs<UtilitaireAuthentificationLanlavikModule> e)
        {
            // When there is no current item, CanExecute is not assigned here and keeps whatever
            // value the event arguments already carry.
            if (e.EntityView.CurrentItem != null)
                e.CanExecute = !string.IsNullOrEmpty(e.EntityView.CurrentItem.EncryptedPassword);
        }

        private static void EncryptedPasswordToClipboardCommandExecuted(object sender, ViewCommandExecutedEventArgs<UtilitaireAuthentificationLanlavikModule> e)
        {
            // CopyTextToClipboard ignores an empty EncryptedPassword in any case.
            CopyTextToClipboard(e.EntityView.CurrentItem.EncryptedPassword);
        }

        [DependOn(nameof(CurrentItem) + "." + nameof(InformationsAuthentificationLanlavik.DomainId))]
        public ViewCommand DomainIdToClipboardCommand => GetValue(DomainIdToClipboardCommandProperty);

        private static void DomainIdToClipboardCommandCanExecute(object sender, ViewCommandCanExecuteEventArgs<UtilitaireAuthentificationLanlavikModule> e)
        {
            var currentItem = e.EntityView?.CurrentItem;
            if (currentItem is not null)
            {
                // Enabled only while DomainId holds text, which the encrypt command fills. A
                // missing view or item disables the command through the else branch.
                e.CanExecute = !string.IsNullOrEmpty(currentItem.DomainId);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private static void DomainIdToClipboardCommandExecuted(object sender, ViewCommandExecutedEventArgs<UtilitaireAuthentificationLanlavikModule> e)
        {
            var currentItem = e.EntityView?.CurrentItem;
            if (currentItem is not null)
            {
                // The null check repeats the can-execute test, so the handler does nothing if
                // invoked without a current item.
                CopyTextToClipboard(currentItem.DomainId);
            }
        }

        [DependOn(nameof(CurrentItem) + "." + nameof(InformationsAuthentificationLanlavik.ClientId))]
        public ViewCommand ClientIdToClipboardCommand => GetValue(ClientIdToClipboardCommandProperty);

        private static void ClientIdToClipboardCommandCanExecute(object sender, ViewCommandCanExecuteEventArgs<UtilitaireAuthentificationLanlavikModule> e)
        {
            var currentItem = e.EntityView?.CurrentItem;
            if (currentItem is not null)
            {
                // Same rule as the DomainId command, applied to ClientId, which is copied as is
                // from ClientContext.Current.ClientId.
                e.CanExecute = !string.IsNullOrEmpty(currentItem.ClientId);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private static void ClientIdToClipboardCommandExecuted(object sender, ViewCommandExecutedEventArgs<UtilitaireAuthentificationLanlavikModule> e)
        {
            var currentItem = e.EntityView?.CurrentItem;
            if (currentItem is not null)
            {
                CopyTextToClipboard(currentItem.ClientId);
            }
        }

        [DependOn(nameof(CurrentItem) + "." + nameof(InformationsAuthentificationLanlavik.DataSetLabel))]
        public ViewCommand DataSetLabelToClipboardCommand => GetValue(DataSetLabelToClipboardCommandProperty);

        private static void DataSetLabelToClipboardCommandCanExecute(object sender, ViewCommandCanExecuteEventArgs<UtilitaireAuthentificationLanlavikModule> e)
        {
            var currentItem = e.EntityView?.CurrentItem;
            if (currentItem is not null)
            {
                // DataSetLabel follows the same pattern: the command is enabled once the field
                // holds text.
                e.CanExecute = !string.IsNullOrEmpty(currentItem.DataSetLabel);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private static void DataSetLabelToClipboardCommandExecuted(object sender, ViewCommandExecutedEventArgs<UtilitaireAuthentificationLanlavikModule> e)
        {
            var currentItem = e.EntityView?.CurrentItem;
            if (currentItem is not null)
            {
                CopyTextToClipboard(currentItem.DataSetLabel);
            }
        }

        [DependOn(nameof(CurrentItem) + "." + nameof(InformationsAuthentificationLanlavik.UserLogin))]
        public ViewCommand UserLoginToClipboardCommand => GetValue(UserLoginToClipboardCommandProperty);

        private static void UserLoginToClipboardCommandCanExecute(object sender, ViewCommandCanExecuteEventArgs<UtilitaireAuthentificationLanlavikModule> e)
        {
            var currentItem = e.EntityView?.CurrentItem;
            if (currentItem is not null)
            {
                // UserLogin comes from the authenticated user's Login at encryption time, and an
                // empty login keeps the command disabled.
                e.CanExecute = !string.IsNullOrEmpty(currentItem.UserLogin);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private static void UserLoginToClipboardCommandExecuted(object sender, ViewCommandExecutedEventArgs<UtilitaireAuthentificationLanlavikModule> e)
        {
            var currentItem = e.EntityView?.CurrentItem;
            if (currentItem is not null)
            {
                CopyTextToClipboard(currentItem.UserLogin);
            }
        }

        /// <summary>
        /// Unlike the field copy commands, this command has no DependOn attribute, and its
        /// availability rests on UpdatingEntity rather than on one property.
        /// </summary>
        public ViewCommand JsonToClipboardCommand => GetValue(JsonToClipboardCommandProperty);

        private static void JsonToClipboardCommandCanExecute(object sender, ViewCommandCanExecuteEventArgs<UtilitaireAuthentificationLanlavikModule> e)
        {
            // The null-conditional chain yields false when the view, the current item or
            // UpdatingEntity is null, and true only when all three are present.
            e.CanExecute = e.EntityView?.CurrentItem?.UpdatingEntity != null;
        }

        private static void JsonToClipboardCommandExecuted(object sender, ViewCommandExecutedEventArgs<UtilitaireAuthentificationLanlavikModule> e)
        {
            if (e.EntityView?.CurrentItem?.UpdatingEntity != null)
            {
                // Serializes the whole UpdatingEntity with System.Text.Json, indented so each
                // property of the output starts on its own line. Public properties are written
                // under their C# names since no naming policy is set, and the text then goes
                // through the same empty-text guard.
                CopyTextToClipboard(JsonSerializer.Serialize(e.EntityView.CurrentItem.UpdatingEntity, new JsonSerializerOptions{WriteIndented = true}));
            }
        }

        #endregion


        /// <summary>
        /// Registers the encrypt command with an executed handler only. With no can-execute handler
        /// given, the check against empty input happens inside EncryptPasswordCommandExecuted
        /// through ControlerDonnees.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<InformationsAuthentificationLanlavik>>.ViewCommandProperty<UtilitaireAuthentificationLanlavikModule> EncryptPasswordCommandProperty =
            new ViewBase<ItemOfEntity<InformationsAuthentificationLanlavik>>.ViewCommandProperty<UtilitaireAuthentificationLanlavikModule>(
                nameof(EncryptPasswordCommand),
                EncryptPasswordCommandExecuted);

        /// <summary>
        /// Each name comes from nameof of the property that reads this field through GetValue, so
        /// renaming a property keeps the registration in step.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<InformationsAuthentificationLanlavik>>.ViewCommandProperty<UtilitaireAuthentificationLanlavikModule> EncryptedPasswordToClipboardCommandProperty =
            new ViewBase<ItemOfEntity<InformationsAuthentificationLanlavik>>.ViewCommandProperty<UtilitaireAuthentificationLanlavikModule>(
                nameof(EncryptedPasswordToClipboardCommand),
                EncryptedPasswordToClipboardCommandExecuted,
                EncryptedPasswordToClipboardCommandCanExecute);

        public static readonly ViewBase<ItemOfEntity<InformationsAuthentificationLanlavik>>.ViewCommandProperty<UtilitaireAuthentificationLanlavikModule> DomainIdToClipboardCommandProperty =
            new ViewBase<ItemOfEntity<InformationsAuthentificationLanlavik>>.ViewCommandProperty<UtilitaireAuthentificationLanlavikModule>(
                nameof(DomainIdToClipboardCommand),
                DomainIdToClipboardCommandExecuted,
                DomainIdToClipboardCommandCanExecute);

        public static readonly ViewBase<ItemOfEntity<InformationsAuthentificationLanlavik>>.ViewCommandProperty<UtilitaireAuthentificationLanlavikModule> ClientIdToClipboardCommandProperty =
            new ViewBase<ItemOfEntity<InformationsAuthentificationLanlavik>>.ViewCommandProperty<UtilitaireAuthentificationLanlavikModule>(
                nameof(ClientIdToClipboardCommand),
                ClientIdToClipboardCommandExecuted,
                ClientIdToClipboardCommandCanExecute);

        public static readonly ViewBase<ItemOfEntity<InformationsAuthentificationLanlavik>>.ViewCommandProperty<UtilitaireAuthentificationLanlavikModule> DataSetLabelToClipboardCommandProperty =
            new ViewBase<ItemOfEntity<InformationsAuthentificationLanlavik>>.ViewCommandProperty<UtilitaireAuthentificationLanlavikModule>(
                nameof(DataSetLabelToClipboardCommand),
                DataSetLabelToClipboardCommandExecuted,
                DataSetLabelToClipboardCommandCanExecute);

        public static readonly ViewBase<ItemOfEntity<InformationsAuthentificationLanlavik>>.ViewCommandProperty<UtilitaireAuthentificationLanlavikModule> UserLoginToClipboardCommandProperty =
            new ViewBase<ItemOfEntity<InformationsAuthentificationLanlavik>>.ViewCommandProperty<UtilitaireAuthentificationLanlavikModule>(
                nameof(UserLoginToClipboardCommand),
                UserLoginToClipboardCommandExecuted,
                UserLoginToClipboardCommandCanExecute);

        /// <summary>
        /// Pairs the JSON copy handler with its can-execute handler, both of which test
        /// UpdatingEntity for null.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<InformationsAuthentificationLanlavik>>.ViewCommandProperty<UtilitaireAuthentificationLanlavikModule> JsonToClipboardCommandProperty =
            new ViewBase<ItemOfEntity<InformationsAuthentificationLanlavik>>.ViewCommandProperty<UtilitaireAuthentificationLanlavikModule>(
                nameof(JsonToClipboardCommand),
                JsonToClipboardCommandExecuted,
                JsonToClipboardCommandCanExecute);
    }
}
