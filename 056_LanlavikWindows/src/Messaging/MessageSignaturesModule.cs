/*
 * Drives a list-editing form for message signatures: signatures are loaded from a signature data
 * provider, the editor's HTML or text is copied into the current item during validation, and
 * changes are sent back to the same provider when the manager saves. A save handles only the first
 * pending change, and a deletion takes priority over additions and modifications.
 * DefaultSignatureGuid is shared state kept in step on load, save and delete, with Guid.Empty
 * meaning no default. Saving over a signature with the same label sets a flag that the next delete
 * branch reads and clears. EditingDocument must be assigned before validation or a format change
 * runs, since both handlers read it.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.Messaging;
using Lanlavik.Messaging;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;

namespace Lanlavik.Windows.Messaging
{
    internal class MessageSignaturesModule : UIListModule<UIMessageSignature, UIMessageSignatureView>
    {
        /// <summary>
        /// Guid.Empty is the "no default signature" value checked throughout this class.
        /// </summary>
        public static readonly ViewValueProperty<MessageSignaturesModule, Guid> DefaultSignatureGuidProperty = new("DefaultSignatureGuid", Guid.Empty);

        public static readonly ViewValueProperty<MessageSignaturesModule, MessageContentFormat> EditingContentFormatProperty = new("EditingContentFormat", MessageContentFormat.Html);

        /// <summary>
        /// Resolved once per type from framework resources and shown when no default signature is
        /// set.
        /// </summary>
        private static readonly string MessageSignatureNoneValue = FrameworkResources.Instance.GetString("Messaging.MessageSignaturesForm.NoneSignature");

        public Guid DefaultSignatureGuid
        {
            get => GetValue(DefaultSignatureGuidProperty);
            set => SetValue(DefaultSignatureGuidProperty, value);
        }

        public MessageContentFormat EditingContentFormat
        {
            get => GetValue(EditingContentFormatProperty);
            set => SetValue(EditingContentFormatProperty, value);
        }

        /// <summary>
        /// Editor holding the content being typed; its InnerHtml or InnerText is copied into the
        /// current signature during validation, so it must be set before those handlers run.
        /// </summary>
        public Controls.HtmlEditor.HtmlEditorDocument EditingDocument { get; set; }

        [DependOn(nameof(DefaultSignatureGuid))]
        [DependOn("CurrentItems[AnyItems].MessageSignature.Label")]
        public string DefaultSignatureLib
        {
            get
            {
                // With DefaultSignatureGuid empty the text shown is the "none" resource; otherwise
                // the matching item's label is returned, so a non-empty Id must belong to an item
                // in CurrentItems or First throws.
                var result = MessageSignatureNoneValue;

                if (!Equals(DefaultSignatureGuid, Guid.Empty))
                {
                    result = CurrentItems.First(x => Equals(x.MessageSignature.Id, DefaultSignatureGuid)).MessageSignature.Label;
                }

                return result;
            }
        }

        /// <summary>
        /// Set after a save that replaced a same-label signature and removed the duplicate from
        /// CurrentItems; the delete branch of a later save reads it to pick the Id to delete, then
        /// clears it.
        /// </summary>
        private bool _isDeletingExistingSignatureWithSameName = false;

        public MessageSignaturesModule() : base(UIListModuleOptions.ItemSaveMode, UIListModuleOptions.ItemSaveConfirm)
        {
            // Handlers for the manager's save events and the static property events are attached
            // once per module instance in the constructor.
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;

            UIMessageSignatureView.ContentFormatProperty.Changing += ContentFormatProperty_Changing;
            UIMessageSignatureView.ContentFormatProperty.Changed += ContentFormatProperty_Changed;

            UIMessageSignatureView.UIMessageSignatureViewInstance.Validating += UIMessageSignatureViewInstance_Validating;
        }

        public override void OnInitialized()
        {
            base.OnInitialized();
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Update the edit with focus to set the value of ContentHtml or ContentText.
            if (!BindingHelper.UpdateSourceFromFocusedElement())
            {
                // If pushing the focused edit to its source fails, the save stops here and
                // e.Success is left as it came in.
                return;
            }

            if (DeletedEntities.Any())
            {
                // Only the first deleted entity is processed per save.
                var signatureToDelete = DeletedEntities.First().MessageSignature;

                if (_isDeletingExistingSignatureWithSameName)
                {
                    // In this case, the user wants to save a signature under the same name as an existing one.
                    // The signature to delete is retrieved via its label.
                    signatureToDelete = CurrentItems.First(x => string.Equals(x.MessageSignature.Label, signatureToDelete.Label, StringComparison.Ordinal)
                        && !Equals(x.MessageSignature.Id, signatureToDelete.Id)).MessageSignature.Entity;

                    _isDeletingExistingSignatureWithSameName = false;
                }

                // Deleting the default clears DefaultSignatureGuid before the server call, whether
                // or not that call succeeds.
                if (Equals(signatureToDelete.Id, DefaultSignatureGuid))
                {
                    DefaultSignatureGuid = Guid.Empty;
                }


                var deletedSignatures = InstanceFor<IMessageSignatureDataProviderBase>(UIMessageManager.messageSignatureDataProviderDescriptionInternal).DeleteMessageSignature(signatureToDelete.Id);
                e.Success = CheckBusinessResult(deletedSignatures);
            }
            else if (AddedEntities.Any() || ModifiedEntities.Any())
            {
                var messageToAddOrUpdateList = new List<MessageSignature>();

                // Added entities come before modified ones in the concatenation, so a new
                // signature wins over an edited one when both are pending.
                var messageToAddOrUpdate = AddedEntities.Concat(ModifiedEntities).First().MessageSignature;

                messageToAddOrUpdateList.Add(messageToAddOrUpdate);

                // This case occurs when the user has created a new signature or renamed an existing one.
                UIMessageSignatureView duplicateName = CurrentItems.FirstOrDefault(x => string.Equals(x.MessageSignature.Label, messageToAddOrUpdate.Label, StringComparison.Ordinal)
                    && !Equals(x.MessageSignature.Id, messageToAddOrUpdate.Id));

                if (duplicateName != null)
                {
                    var confirmResult = DialogBox.Confirm(ApplicationResources.Instance.GetString("Messaging.MessageSignaturesForm.OverrideExistingSignature"));

                    // Only Cancel aborts the save; any other dialog result goes on and overwrites
                    // the same-label signature.
                    if (confirmResult == MessageBoxResult.Cancel)
                    {
                        e.Success = false;

                        return;
                    }
                }

                // Example: A is the default and B is saved with IsDefault set, so
                // DefaultSignatureGuid becomes B, A's IsDefault is cleared without opening an
                // edit, and A and B go to the server in one AddMessageSignatures call.
                if (messageToAddOrUpdate.IsDefault && !Equals(DefaultSignatureGuid, messageToAddOrUpdate.Id))
                {
                    // The signature added or modified as the default signature.
                    var oldDefaultSignatureGuid = DefaultSignatureGuid;
                    DefaultSignatureGuid = messageToAddOrUpdate.Id;

                    if (!Equals(oldDefaultSignatureGuid, Guid.Empty))
                    {
                        var currentMessageSignature = CurrentItems.First(x => Equals(x.MessageSignature.Id, oldDefaultSignatureGuid));

                        currentMessageSignature.MessageSignature.SetValueWithoutEdit(MessageSignatureView.IsDefaultProperty, false);

                        // Prepare mass update on server.
                        messageToAddOrUpdateList.Add(currentMessageSignature.MessageSignature.Entity);
                    }
                }
                else if (!messageToAddOrUpdate.IsDefault && Equals(DefaultSignatureGuid, messageToAddOrUpdate.Id))
                {
                    // Update DefaultSignatureGuid but the signature itself will not be updated on the server because it has not been modified.
                    DefaultSignatureGuid = Guid.Empty;
                }

                // The list holds the saved signature and, when the default moved, the previous
                // default as well.
                var result = InstanceFor<IMessageSignatureDataProviderBase>(UIMessageManager.messageSignatureDataProviderDescriptionInternal).AddMessageSignatures(new ReadOnlyCollection<MessageSignature>(messageToAddOrUpdateList));

                e.Success = CheckBusinessResult(result);

                if (e.Success)
                {
                    // The duplicate is removed only after a successful server call, and the flag
                    // makes the next delete look up the Id by label.
                    if (duplicateName != null)
                    {
                        _isDeletingExistingSignatureWithSameName = true;
                        CurrentItems.Remove(duplicateName);
                    }
                }
            }
        }

        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // A blank item is queued when the list is empty, or when exactly one deletion is
            // pending and one item remains.
            if (CurrentItems.Count == 0 || (DeletedEntities.Count == 1 && CurrentItems.Count == 1))
            {
                CurrentItems.AddDispatched();
            }
        }

        private void ContentFormatProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<UIMessageSignature, UIMessageSignatureView, MessageContentFormat> e)
        {
            // Only a switch to Text made from the UI is checked; if MessageHelper rejects the
            // editor's current HTML, the new value is cancelled.
            if (e.ProposedValue == MessageContentFormat.Text && e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                e.CancelValue = !MessageHelper.ValidateContentFormatChange(EditingDocument.InnerHtml);
            }
        }

        private void ContentFormatProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<UIMessageSignature, UIMessageSignatureView, MessageContentFormat> e)
        {
            // Mirrors the accepted format into the module-level property bound by the editor.
            EditingContentFormat = e.CurrentValue;
        }

        private void UIMessageSignatureViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<UIMessageSignature, UIMessageSignatureView> e)
        {
            // Only the field for the active format keeps content and the other is cleared, which
            // matches how LoadMessageSignatures later infers the format from which field is empty.
            if (CurrentItems.CurrentItem.ContentFormat == MessageContentFormat.Html)
            {
                if (!((string.Equals(CurrentItems.CurrentItem.MessageSignature.ContentHtml, EditingDocument.InnerHtml))))
                {
                    ((OwnedEditableObjectBase)CurrentItems.CurrentItem.MessageSignature).BeginEdit();

                    CurrentItems.CurrentItem.MessageSignature.ContentHtml = EditingDocument.InnerHtml;
                    CurrentItems.CurrentItem.MessageSignature.ContentText = string.Empty;
                }
            }
            else if (CurrentItems.CurrentItem.ContentFormat == MessageContentFormat.Text)
            {
                if (!((string.Equals(CurrentItems.CurrentItem.MessageSignature.ContentText, EditingDocument.InnerText))))
                {
                    ((OwnedEditableObjectBase)CurrentItems.CurrentItem.MessageSignature).BeginEdit();

                    CurrentItems.CurrentItem.MessageSignature.ContentHtml = string.Empty;
                    CurrentItems.CurrentItem.MessageSignature.ContentText = EditingDocument.InnerText;
                }
            }

            // Errors are checked on e.EntityView, while the content sync above uses
            // CurrentItems.CurrentItem.
            if (string.IsNullOrWhiteSpace(e.EntityView.MessageSignature.Label))
            {
                e.BusinessResult.AddError(BusinessErrorKinds.Message.SignatureNameRequired, ResourceTypes.Framework, "Messaging.MessageSignaturesForm.SignatureNameRequired");
            }

            // Content is missing only when both the HTML and the text are blank or whitespace.
            if (string.IsNullOrWhiteSpace(e.EntityView.MessageSignature.ContentHtml)
                && string.IsNullOrWhiteSpace(e.EntityView.MessageSignature.ContentText))
            {
                e.BusinessResult.AddError(BusinessErrorKinds.Message.SignatureContentRequired, ResourceTypes.Framework,
                    "Messaging.MessageSignaturesForm.SignatureContentRequired");
            }

            if (e.BusinessResult.IsSuccess)
            {
                // Content editing ends only when validation produced no errors.
                CurrentItems.CurrentItem.IsContentEditing = false;
            }
        }

        public ViewCommand DeleteMessageSignatureCommand => GetValue(DeleteMessageSignatureCommandProperty);

        public static readonly ViewCommandProperty<MessageSignaturesModule> DeleteMessageSignatureCommandProperty = new("DeleteMessageSignatureCommand", DeleteMessageSignatureCommandProperty_Execute);

        private static void DeleteMessageSignatureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<MessageSignaturesModule> e)
        {
            if (DialogBox.ShowDeletingWarning() == MessageBoxResult.Yes)
            {
                // The command parameter must be a boxed Guid, or the cast throws.
                var messageSignatureId = (Guid)e.Parameter;

                ((OwnedEditableObjectBase)e.EntityView.CurrentItems).BeginEdit();

                var signatureToDelete = e.EntityView.CurrentItems.FirstOrDefault(x => Equals(x.MessageSignature.Id, messageSignatureId));

                if (signatureToDelete != null)
                {
                    //Removes the current signature.
                    e.EntityView.CurrentItems.Remove(signatureToDelete);

                    //If it is the last signature, the user cannot delete but empty it,
                    //so it is necessary to re-create a new one so that the form does not remain blank.
                    if (e.EntityView.CurrentItems.IsEmpty)
                    {
                        // Adding a blank item right away keeps at least one signature in the form
                        // after the last one is removed.
                        e.EntityView.CurrentItems.Add();
                    }
                }
            }
        }

        public void LoadMessageSignatures()
        {
            var loadMessageSignaturesResult = InstanceFor<IMessageSignatureDataProviderBase>(UIMessageManager.messageSignatureDataProviderDescriptionInternal).GetMessageSignatures();

            if (CheckBusinessResult(loadMessageSignaturesResult) && !loadMessageSignaturesResult.Value.IsNullOrEmpty())
            {
                var entities = new List<UIMessageSignature>();

                // Every loaded signature is wrapped with Html as its format unless the check below
                // switches it to Text.
                foreach (var msgSign in loadMessageSignaturesResult.Value)
                {
                    var msgSignEntity = new UIMessageSignature();
                    msgSignEntity.MessageSignature = msgSign;
                    msgSignEntity.ContentFormat = MessageContentFormat.Html;

                    //We are in Text if ContentHtml is empty and ContentText is not empty.
                    if (string.IsNullOrEmpty(msgSign.ContentHtml) && !string.IsNullOrEmpty(msgSign.ContentText))
                    {
                        msgSignEntity.ContentFormat = MessageContentFormat.Text;
                    }

                    entities.Add(msgSignEntity);
                }

                CurrentEntities.LoadFrom(entities);

                //The identifier of the signature by default is in DefaultMessageSignature
                //because the combobox uses a dependency with it.
                var defaultMessageSignatureEntity = CurrentItems.FirstOrDefault(x => x.MessageSignature.IsDefault);

                if (defaultMessageSignatureEntity != null)
                {
                    DefaultSignatureGuid = defaultMessageSignatureEntity.MessageSignature.Id;
                }

                CurrentItems.MoveCurrentToFirst();
            }
            else
            {
                // A failed or empty load leaves the list with one blank item to edit.
                CurrentItems.AddDispatched();
            }
        }
    }
}
