using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.Messaging;
using Lanlavik.Messaging;
using Lanlavik.Windows.Controls.HtmlEditor;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups;
using Lanlavik.Rights;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Représente le module d'édition d'un message dans le but de l'envoyer via le gestionnaire de messagerie
    /// </summary>
    /// <title>MessageEditModule</title>
    /// <date>30/07/2014</date>
    internal class MessageEditModule : UIItemModule<UIMessage, UIMessageView>
    {
        #region propriétés

        #region DisplayMaskTo

        /// <summary>Gère l'état de l'affichage du container BlindCarbonCopy dans la fenêtre d'accueil de la messagerie</summary>
		public static readonly Data.Internal.ViewBase<ItemOfEntity<UIMessage>>.ViewValueProperty<MessageEditModule, bool> DisplayMaskToProperty =
			new Data.Internal.ViewBase<ItemOfEntity<UIMessage>>.ViewValueProperty<MessageEditModule, bool>("DisplayMaskTo");
        /// <summary>Obtient ou définit l'état de l'affichage du container BlindCarbonCopy dans la fenêtre d'accueil de la messagerie</summary>
        public bool DisplayMaskTo
        {
            get { return GetValue(DisplayMaskToProperty); }
            set { SetValue(DisplayMaskToProperty, value); }
        }

        #endregion
        
        #region EditingContentFormat
        
        /// <summary>Gère le modèle de filtrage du message pour l'édition</summary>
		public static readonly Data.Internal.ViewBase<ItemOfEntity<UIMessage>>.ViewValueProperty<MessageEditModule, MessageContentFormat> EditingContentFormatProperty =
			new Data.Internal.ViewBase<ItemOfEntity<UIMessage>>.ViewValueProperty<MessageEditModule, MessageContentFormat>("EditingContentFormat",
                                                                                        /* IMPORTANT : Le format d'édition par défaut doit être en accord avec
                                                                                         * 1) la valeur de la propriété ContentFormat de la classe UIMessage (cf. constructeur UIMessageView de la classe UIMessage)
                                                                                         * 2) la valeur de la propriété Message.MessageParameterId de la classe UIMessage (cf. constructeur UIMessageView de la classe UIMessage) => Profil WebMail classic
                                                                                         */
                                                                                        MessageContentFormat.Html /* Format d'édition par défaut */);
        /// <summary>Obtient ou définit le modèle de filtrage du message pour l'édition</summary>
        public MessageContentFormat EditingContentFormat
        {
            get { return GetValue(EditingContentFormatProperty); }
            set { SetValue(EditingContentFormatProperty, value); }
        }

        #endregion
        
        #region EditingContext

        /// <summary>Obtient ou définit le contexte de l'édition</summary>
        /// <remarks>Le module est dépendant de sa classe d'affichage.</remarks>
        public MessageEditContext EditingContext { get; set; }

        #endregion EditingContext

        #region EditingDocument

        /// <summary>Obtient ou définit le document d'édition</summary>
        public HtmlEditorDocument EditingDocument { get; set; }

        #endregion EditingDocument

        #region SpecicifContentHelper

        /// <summary>Obtient ou définit le helper pour la gestion des contenus spécifiques (signature, signet, mention finale, citation)</summary>
        private MessageSpecificContentHelper SpecificContentHelper { get; set; }

        #endregion SpecicifContentHelper

        #region Affichage

        /// <summary>Obtient une valeur indiquant si les zones de sélection des destinataires sont affichées</summary>
        public bool DisplayReceiversSelectAreas
        {
            get
            {
                // The receiver areas are hidden only when the receivers are Calculated and a mode
                // message exists to show in their place. Without an EditingContext they are always
                // hidden.
                return EditingContext != null
                    && (EditingContext.ReceiversSelectMode != ReceiversSelectMode.Calculated || string.IsNullOrEmpty(EditingContext.ReceiversSelectModeMessage));
            }
        }

        /// <summary>Obtient le droit appliqué aux zones de sélection des destinataires</summary>
        public RightType ReceiversSelectAreasRightType
        {
            get { return DisplayReceiversSelectAreas ? UIMessageManager.RightManageMessageReceiversFunction.RightType : RightType.None; }
        }

        /// <summary>Obtient la visibilité de la sélection des paramètres de messagerie</summary>
        [DependOn("EditingContext.MessageParametersIds.Count")]
        public Visibility SelectMessagingParameterVisibility
        {
            // Account selection is only offered when the context authorises more than one
            // messaging parameter.
            get { return BoolToVisibility(EditingContext != null && EditingContext.MessageParametersIds.Count > 1); }
        }

        /// <summary>Obtient la visibilité de la zone des pièces jointes</summary>
        [DependOn("CurrentItem.Message.Attachment.IsEmpty")]
        public Visibility AttachmentZoneVisibility
        {
            get { return BoolToVisibility(CurrentItem != null && CurrentItem.Message.Attachment.Any()); }
        }

        #endregion Affichage
        #endregion

        #region Action et Func

        /// <summary>Obtient ou définit l'action permettant de fermer la fenêtre d'édition de message</summary>
        public System.Action<Lanlavik.Data.Messaging.Message, MessagingParameter> CloseMessageEditFormAction { get; set; }

        /// <summary>Obtient ou définit l'action locale pour la récupération des destinataires</summary>
        public System.Action<object /* expéditeur */,
                             Collection<MessageUserBase> /* Destinataires À */, Collection<MessageUserBase> /* Destinataires Copie Visible */,
                             Collection<MessageUserBase> /* BlindCarbonCopy */, ReceiverKind /* Type des destinataires à récupérer */> OnGetReceiversAction { get; set; }

        /// <summary>Obtient ou définit la fonction permettant de contrôler l'envoi du message en cours de création</summary>
        /// <remarks>Le Message en cours d'envoi ne peut pas être null.</remarks>
        public System.Func<object /* expéditeur */, Lanlavik.Data.Messaging.Message /* message en cours d'envoi */, BusinessResult> OnBeforeSendFunction { get; set; }
        #endregion Action et Func

        #region Constructeur

        /// <summary>Initialise les descriptions statiques du module</summary>
        static MessageEditModule()
        {
            // The limit is set once in the static constructor and applies to the message title
            // description for every instance.
            MessageView.TitleProperty.MaxLength = 255;
        }

        /// <summary>Crée une instance de la classe <see cref="Lanlavik.Windows.Messaging.MessageEditModule" /></summary>
        public MessageEditModule()
            : base(UIModuleBaseOptions.NotNotifyEditing)  /* Option sans notification des modifications -> vue UIMessage ne disposant pas deIModuleEntityUpdatableView */
        {
            // These handlers are attached to shared property descriptions, and each new module
            // instance attaches its own set. None are detached in this class.
            MessagingParametersLookupModule.LookupEvents[UIMessageView.MessageParameterIdProperty].Initialize
                += new EventHandler<InitializeLookupModuleEventArgs<MessageParametersLookupParam>>(MessagingParametersLookupModule_Initialize);

            UIMessageView.MessageParameterIdProperty.Changing += new EventHandler<Data.PropertyDescription.UpdatablePropertyChangingEventArgs<UIMessage, UIMessageView, Guid>>(MessageParameterIdProperty_Changing);
            UIMessageView.MessageParameterIdProperty.Changed += new EventHandler<Data.PropertyDescription.UpdatablePropertyChangedEventArgs<UIMessage, UIMessageView, Guid>>(MessageParameterIdProperty_Changed);

            UIMessageView.ContentFormatProperty.Changing += new EventHandler<Data.PropertyDescription.UpdatablePropertyChangingEventArgs<UIMessage, UIMessageView, MessageContentFormat>>(ContentFormatProperty_Changing);
            UIMessageView.ContentFormatProperty.Changed += new EventHandler<Data.PropertyDescription.UpdatablePropertyChangedEventArgs<UIMessage, UIMessageView, MessageContentFormat>>(ContentFormatProperty_Changed);
        }

        /// <summary>
        /// Evénement Initialize du lookup des comptes et service de messagerie
        /// Remplit les paramètres du lookup avec la liste des identifiants qui lui sont autorisés (dans le cadre d'un paramétrage spécifique)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Paramètres du lookup <see cref="Lanlavik.Windows.Messaging.MessagingParametersLookupModule"/></param>
        private void MessagingParametersLookupModule_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<MessageParametersLookupParam> e)
        {
            // EditingContext must already be set when the lookup initializes, because its
            // MessageParametersIds restrict the accounts the lookup offers.
            foreach (var messagingParameterId in EditingContext.MessageParametersIds)
            {
                e.Params.ParameterIdList.Add(messagingParameterId);
            }
        }
        #region Événement UIMessageView

        #region ContentFormat

        /// <summary>
        /// Evénement de pré-changement de format, dans le but de gérer le passage d'un format HTML à un format Texte
        /// </summary>
        void ContentFormatProperty_Changing(object sender, Data.PropertyDescription.UpdatablePropertyChangingEventArgs<UIMessage, UIMessageView, MessageContentFormat> e)
        {
            // Only a switch to Text that comes from the UI asks for confirmation, and the change
            // is cancelled if the user refuses the loss of formatting. Changes made by code with
            // other triggers pass without this check. This includes the forced switch in
            // MessageParameterIdProperty_Changed.
            if (e.ProposedValue == MessageContentFormat.Text)
            {
                switch (e.PropertyChangeTrigger)
                {
                    case Data.PropertyDescription.PropertyChangeTrigger.ByUI:
                        e.CancelValue = !MessageHelper.ValidateContentFormatChange(this.EditingDocument.InnerHtml);
                        break;
                }
            }
        }

        /// <summary>
        /// Evénement post-changement de format, dans le but de gérer le passage d'un format HTML à un format Texte
        /// </summary>
        private void ContentFormatProperty_Changed(object sender, Data.PropertyDescription.UpdatablePropertyChangedEventArgs<UIMessage, UIMessageView, MessageContentFormat> e)
        {
            // An empty document and a change towards HTML need no conversion, so only the editing
            // format follows. The same holds for a change to text when there is no signature,
            // bookmark, mention or quotation.
            if (string.IsNullOrEmpty(EditingDocument.InnerHtml))
            {
                this.EditingContentFormat = e.CurrentValue;
            }
            else if (e.CurrentValue == MessageContentFormat.Html || !SpecificContentHelper.HasSpecificContent)
            {
                this.EditingContentFormat = e.CurrentValue;
            }
            else
            {
                // The replacement content is computed before EditingContentFormat changes. It is
                // therefore derived from the document while that document still holds the HTML
                // layout with its specific contents (signature, bookmark, final mention,
                // quotation). It is written back only after the format has been switched.
                var newContent = SpecificContentHelper.GetNewHtmlContentForHtmlToTextFormatChange();
                EditingContentFormat = e.CurrentValue;
                EditingDocument.InnerHtml = newContent;
            }
        }
        #endregion ContentFormat

        #region MessageParameterIdProperty

        /// <summary>
        /// Evénement de pré-changement des paramètres de messagerie, dans le but de s'assurer de leurs validité
        /// </summary>
		void MessageParameterIdProperty_Changing(object sender,
            Data.PropertyDescription.UpdatablePropertyChangingEventArgs<UIMessage, UIMessageView, Guid> e)
		{
            // An empty account id is accepted and simply clears the account parameter. No lookup
            // or HTML check is done in that case.
            if (e.ProposedValue.IsNullOrEmpty())
            {
                e.EntityView.MessagingAccountParameter = null;
                return;
            }

            MessagingParameter messagingParameter;
            CheckBusinessResult(MessagingHelper.GetMessagingParameterByMessagingParameterId(e.ProposedValue, out messagingParameter));

            // Si le paramètre de bal ou de service n'apparaît pas dans la liste on met fin à l'opération.
            if (messagingParameter == null)
            {
                // An id that does not resolve to a messaging parameter cancels the change, so the
                // previous account stays selected.
                e.CancelValue = true;
                return;
            }

            // Changing account while editing in HTML towards an account whose HTML right is
            // NoAllow asks the user to accept losing the formatting. A refusal cancels the account
            // change as a whole.
            if (e.EntityView != null && e.EntityView.ContentFormat == MessageContentFormat.Html /* changement de compte et/ou service en mode html */)
            {
                var htmlEditRight = MessagingHelper.GetHtmlEditRight(messagingParameter);

                if (htmlEditRight == RightType.Hidden) // interdiction de display de l'html
                {
                    e.CancelValue = !MessageHelper.ValidateContentFormatChange(this.EditingDocument.InnerHtml);
                }
            }

            // The account parameter on the view is only replaced when the change goes through.
            // After a cancel, the view keeps both the old id and the old account.
            if (!e.CancelValue)
            {
                e.EntityView.MessagingAccountParameter = messagingParameter;
            }
        }
	

        /// <summary>
        /// Evénement post-changement des paramètres de messagerie, dans le but de s'assurer de la valeur du format de contenu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Valeurs actuelles et proposées du format du contenu</param>
        void MessageParameterIdProperty_Changed(object sender,
            Data.PropertyDescription.UpdatablePropertyChangedEventArgs<UIMessage, UIMessageView, Guid> e)
        {
            // After an accepted account change, HTML content under an account without the Allow
            // right is switched to Text. BeginEdit has to come first so that the assignment is
            // part of an edit.
            if (e.EntityView != null && e.EntityView.ContentFormat == MessageContentFormat.Html && e.EntityView.HtmlEditRight != RightType.Update)
            {
                // Modification du contenue du format dés que l'html est interdit
                e.EntityView.BeginEdit();
                e.EntityView.ContentFormat = MessageContentFormat.Text;
            }
        }

        #endregion MessageParameterIdProperty

        #endregion Événement UIMessageView

        #endregion

        #region Méthodes
        #region Commandes

        #region AddSignatureCommand

        /// <summary>Obtient la commande permettant d'ajouter la signature</summary>
        public ViewCommand AddSignatureCommand
        {
            get { return GetValue(AddSignatureCommandProperty); }
        }

/// <summary>Identifie la commande <see cref="Lanlavik.Windows.Messaging.MessageEditModule.AddSignatureCommand"/></summary>
		public static readonly Data.Internal.ViewBase<ItemOfEntity<UIMessage>>.ViewCommandProperty<MessageEditModule> AddSignatureCommandProperty =
			new Data.Internal.ViewBase<ItemOfEntity<UIMessage>>.ViewCommandProperty<MessageEditModule>("AddSignatureCommand",
			delegate(object sender, ViewCommandExecutedEventArgs<MessageEditModule> e)
			                                                           {
                                                                           e.EntityView.CurrentItem.Message.BeginEdit();
			                                                               MessageSignature messageSignature = e.Parameter as MessageSignature;

                                                                           string signature = null;
																		  
                                                                           if (messageSignature == null)
                                                                           {
                                                                               // BeginEdit has already been called on the message
                                                                               // when this exception is raised for a parameter that
                                                                               // is not a MessageSignature.
                                                                               throw new InvalidOperationException("Le paramètre communiqué pour l'ajout d'une signature est d'un type différent de celui attendu, MessageSignature : " + e.Parameter.GetType().FullName);
                                                                           }
			
                                                                           e.EntityView.SpecificContentHelper.AddMessageSignature(messageSignature, e.EntityView.CurrentItem.ContentFormat);
                                                                           signature = e.EntityView.EditingDocument.ParsingHelper.GetHtmlContentFollowingContentFormat(messageSignature, e.EntityView.CurrentItem.ContentFormat);
			                                                           });
        #endregion AddSignatureCommand

        #region AddFileCommand
        /// <summary>Obtient la commande permettant d'ajouter un fichier</summary>
        public ViewCommand AddFileCommand
        {
            get { return GetValue(AddFileCommandProperty); }
        }

/// <summary>Identifie la commande <see cref="Lanlavik.Windows.Messaging.MessageEditModule.AddFileCommand"/></summary>
		public static readonly Data.Internal.ViewBase<ItemOfEntity<UIMessage>>.ViewCommandProperty<MessageEditModule> AddFileCommandProperty =
			new Data.Internal.ViewBase<ItemOfEntity<UIMessage>>.ViewCommandProperty<MessageEditModule>("AddFileCommand",
			delegate(object sender, ViewCommandExecutedEventArgs<MessageEditModule> e)
			                                                                            {	
                                                                                            e.EntityView.CurrentItem.Message.Attachment.BeginEdit();
                                                                                            var dlgResult = FileDialog.SelectFile("", true, "IO.FileDialog.SelectFileTitle");
			                                                                                // When the dialog is cancelled or no file is chosen,
			                                                                                // the result is still checked so that any error is
			                                                                                // reported, and nothing is added.
			                                                                                if (!dlgResult.IsSuccess || dlgResult.Value.IsNullOrEmpty())
                                                                                            {
                                                                                                e.EntityView.CheckBusinessResult(dlgResult);
			                                                                                    return;
			                                                                                }
			
                                                                                            // Calcul la taille de l'ensemble des fichiers attachés
                                                                                            float totalSize = 0;
                                                                                            
                                                                                            foreach (MessageAttachmentView attachment in e.EntityView.CurrentItem.Message.Attachment)
			                                                                                {
			                                                                                    System.IO.FileInfo info = new System.IO.FileInfo(attachment.Path);
                                                                                                // The size is kept in megabytes as a float. For
                                                                                                // example, 5,242,880 bytes / 1,048,576 gives 5.0.
                                                                                                // Each existing attachment is re-read from disk, and
                                                                                                // a file that no longer exists is not counted.
                                                                                                if (!info.Exists)
                                                                                                    continue;
                                                                                                var value = info.Length / (1024f * 1024f);
			                                                                                    totalSize += value;
			                                                                                }
			
                                                                                            // A single file reports its own error directly.
                                                                                            // Several files go through the aggregated path
                                                                                            // below, so that one summary message can name every
                                                                                            // rejected file.
                                                                                            if (dlgResult.Value.Count() == 1) // traitement simple d'un seul fichier
			                                                                                {
			                                                                                    BusinessResult result = e.EntityView.AddSingleFile(dlgResult.Value.ElementAt(0), ref totalSize);
			                                                                                    
			                                                                                    e.EntityView.CheckBusinessResult(result);
			                                                                                }
			                                                                                else
			                                                                                {
									                                                                List<string> tooLargeFiles = new List<string>();
			                                                                                    BusinessResult result = new BusinessResult();
			
			                                                                                    foreach (string file in dlgResult.Value)
			                                                                                    {
			                                                                                        // totalSize is passed by reference, so each accepted
			                                                                                        // file raises the running total that the next file
			                                                                                        // is checked against. Rejected files leave the total
			                                                                                        // unchanged.
			                                                                                        BusinessResult itemResult = e.EntityView.AddSingleFile(file, ref totalSize);
			                                                                                        if (!itemResult.IsSuccess)
			                                                                                        {
			                                                                                            tooLargeFiles.Add(Path.GetFileName(file));
			                                                                                            result.Merge(itemResult);
			                                                                                        }
			                                                                                    }
			                                                                                    if (!result.IsSuccess)
			                                                                                    {
                                                                                                    // The per-file size errors are dropped from the
                                                                                                    // result because a single summary error naming the
                                                                                                    // rejected files replaces them. Errors of any other
                                                                                                    // kind are kept. ToList takes a copy so that
                                                                                                    // removing items inside the loop is allowed.
                                                                                                    foreach (var error in result.Violations.ToList())
                                                                                                    {
                                                                                                        //Suppression des erreurs qui ne seront jamais affichées au profit des erreurs s'appliquant à la liste complète 
                                                                                                        //des fichiers
                                                                                                        if (error.ErrorKind == BusinessErrorKinds.Message.SizeFileTooLarge
                                                                                                            || error.ErrorKind == BusinessErrorKinds.Message.TotalSizeFilesTooLarge)
                                                                                                        result.Violations.Remove(error);
                                                                                                    }

			                                                                                        // Il faut construire un message d'erreur spécifique en plus de l'erreur déjà constituée
			                                                                                        if (tooLargeFiles.Count == 1)
			                                                                                        {
			                                                                                            string fileName = tooLargeFiles.ElementAt(0);
			                                                                                            result.AddError(BusinessErrorKinds.Message.SizeFileTooLarge,
			                                                                                                ResourceTypes.Framework,
			                                                                                                "Messaging.MessageEditForm.SimpleMailAttachmentError",
			                                                                                                fileName);
                                                                                            } 
			                                                                                        else if (tooLargeFiles.Count > 1) {
			                                                                                            // The names are joined into one quoted list. For
			                                                                                            // example, a.pdf and b.zip give "a.pdf, b.zip", with
			                                                                                            // the opening quote before the first name and the
			                                                                                            // closing quote added after the loop.
			                                                                                            string fileList = string.Empty;
                                                                                                        foreach (string file in tooLargeFiles.ToList())
			                                                                                            {
			                                                                                                if (string.IsNullOrEmpty(fileList))
			                                                                                                {
			                                                                                                    fileList += "\"" + file;
			                                                                                                }
			                                                                                                else
			                                                                                                {
			                                                                                                    fileList += ", " + file;
			                                                                                                }
			                                                                                            }
			                                                                                            fileList += "\"";
			                                                                                            result.AddError(BusinessErrorKinds.Message.SizeFileTooLarge,
			                                                                                                ResourceTypes.Framework,
			                                                                                                "Messaging.MessageEditForm.MailAttachmentError", fileList);
			                                                                                        }
			                                                                                    }
			                                                                                    e.EntityView.CheckBusinessResult(result);
			                                                                                }
			                                                                            });
        #endregion AddFileCommand

        #region DeleteFileCommand
        /// <summary>Obtient la commande permettant de retirer un fichier</summary>
        public ViewCommand DeleteFileCommand
        {
            get { return GetValue(DeleteFileCommandProperty); }
        }

/// <summary>Identifie la commande <see cref="Lanlavik.Windows.Messaging.MessageEditModule.DeleteFileCommand"/></summary>
		public static readonly Data.Internal.ViewBase<ItemOfEntity<UIMessage>>.ViewCommandProperty<MessageEditModule> DeleteFileCommandProperty =
			new Data.Internal.ViewBase<ItemOfEntity<UIMessage>>.ViewCommandProperty<MessageEditModule>("DeleteFileCommand",
			delegate(object sender, ViewCommandExecutedEventArgs<MessageEditModule> e)
			                                                                              {
			                                                                                  string fileToDelete = e.Parameter as string;

                                                                                              e.EntityView.CurrentItem.Message.Attachment.BeginEdit();
                                                                                           if (!fileToDelete.IsNullOrEmpty())
																							{
                                                                                                // Attachments are matched by exact path, and only
                                                                                                // the first match is removed.
                                                                                                MessageAttachmentView item = e.EntityView.CurrentItem.Message.Attachment.FirstOrDefault(x => object.Equals(x.Path, fileToDelete));
																								if (item != null)
                                                                                                { 
																									e.EntityView.CurrentItem.Message.Attachment.Remove(item);
																								}
																							}
			                                                                              });
        #endregion DeleteFileCommand

        #region OpenFileCommand

        /// <summary>Obtient la commande permettant d'ouvrir le fichier sélectionné</summary>
        public ViewCommand OpenFileCommand { get { return GetValue(OpenFileCommandProperty); } }

/// <summary>Identifie la commande <see cref="Lanlavik.Windows.Messaging.MessageEditModule.OpenFileCommand"/></summary>
		public static readonly Data.Internal.ViewBase<ItemOfEntity<UIMessage>>.ViewCommandProperty<MessageEditModule> OpenFileCommandProperty =
			new Data.Internal.ViewBase<ItemOfEntity<UIMessage>>.ViewCommandProperty<MessageEditModule>("OpenFileCommand", 
					                     delegate(object sender, ViewCommandExecutedEventArgs<MessageEditModule> e)
			                         {
			                           string file = e.Parameter as string;
			                           // Only a path that exists is opened. Process.Start hands it
			                           // to the shell, which opens it with its associated
			                           // application.
			                           if (!string.IsNullOrEmpty(file) && System.IO.File.Exists(file))
						Process.Start(file);
			                         });

        #endregion OpenFileCommandProperty

        #region Enregistrer le modéle

        /// <summary>Obtient la commande permettant d'enregistrer le modèle</summary>
        public ViewCommand SaveMessageModelCommand { get { return GetValue(SaveMessageModelCommandProperty); } }

/// <summary>Identifie la commande <see cref="Lanlavik.Windows.Messaging.MessageEditModule.SaveMessageModelCommand"/></summary>
		public static readonly Data.Internal.ViewBase<Data.ItemOfEntity<UIMessage>>.ViewCommandProperty<MessageEditModule> SaveMessageModelCommandProperty =
			new Data.Internal.ViewBase<Data.ItemOfEntity<UIMessage>>.ViewCommandProperty<MessageEditModule>("SaveMessageModelCommand",
					                    delegate(object sender, ViewCommandExecutedEventArgs<MessageEditModule> e)
			{
                                // Pushes the value of the focused control into its source first,
                                // so that an unfinished edit of the title or body is included in
                                // the model.
                                BindingHelper.UpdateSourceFromFocusedElement();
			                    MessageModelSaveForm messageModelSaveForm = new MessageModelSaveForm();
                                messageModelSaveForm.SpecificButtonDescriptions.Add(new DialogButtonDescription() { Button = DialogHostFlags.Custom1,
                                Content = FrameworkResources.Instance.GetString("Messaging.MessageModelForm.SaveButton"), WindowDialogResult = true});

                                messageModelSaveForm.SpecificButtonDescriptions.Add(new DialogButtonDescription() { Button = DialogHostFlags.Cancel });
			                    
                                messageModelSaveForm.MessageModelLabel = e.EntityView.CurrentItem.LastMessageModelLabel;

                                DialogResult result = messageModelSaveForm.ShowDialog(DialogHostButton.Specific);
                                if (result == DialogResult.Custom1)
                                {
									// A separate message is finalized so that the content
									// extracted from the editor, with specific content removed,
									// does not alter the message being edited.
									var tempMessage = new Lanlavik.Data.Messaging.Message() { Title = e.EntityView.CurrentItem.Message.Title };
									e.EntityView.FinalizeMessageEditingProcess(ref tempMessage);

									Guid modelId = Guid.Empty;
									var getDataResult = e.EntityView.InstanceFor<Lanlavik.Messaging.IMessageModelDataProviderBase>(UIMessageManager.messageModelDataProviderDescriptionInternal).GetMessageModel(messageModelSaveForm.MessageModelLabel);

									if (e.EntityView.CheckBusinessResult(getDataResult))
									{
										// If no model has this label, a new id is created. If a
										// non-default model has the label, it is overwritten with
										// its own id, but only after confirmation. A default model
										// cannot be replaced and produces an error instead.
										if (getDataResult.Value == null)
										{
                                            modelId = Guid.NewGuid();
										}
										else if (!getDataResult.Value.IsDefault)
										{
                                            var confirmMessageResult = DialogBox.Confirm(ApplicationResources.Instance.GetString("Messaging.MessageModelForm.OverwriteModelConfirm"));
                                            if (confirmMessageResult == MessageBoxResult.OK)
											{
                                                modelId = getDataResult.Value.Id;
											}
                                        }
										else
										{
                                        e.EntityView.CheckBusinessError(BusinessErrorKinds.Message.DeleteModelNotPossible,
                                        ResourceTypes.Framework,
                                        "Messaging.MessageModelForm.DeleteModelNotPossible");
                                    }
									}

									// modelId stays Guid.Empty when the overwrite is refused, when
									// the model is a default one, or when the lookup fails. In
									// those cases nothing is saved.
									if (!modelId.IsNullOrEmpty())
									{
										var dataProvider = e.EntityView.InstanceFor<Lanlavik.Messaging.IMessageModelDataProviderBase>(UIMessageManager.messageModelDataProviderDescriptionInternal);
                                        var modelToAdd = new MessageModel
										{
											Id = modelId,
											Label = messageModelSaveForm.MessageModelLabel,
											Title = tempMessage.Title,
                                            Content = e.EntityView.CurrentItem.ContentFormat == MessageContentFormat.Html ? tempMessage.ContentHtml : tempMessage.ContentText,
                                            IsDefault = false
										};
										modelToAdd.IsHtml = e.EntityView.CurrentItem.ContentFormat != MessageContentFormat.Html ? false : true;
                                        var result2 = dataProvider.AddMessageModel(modelToAdd);

                                        if (e.EntityView.CheckBusinessResult(result2))
										{
											// BeginEdit is only opened when no edit is already in
											// progress before the label is recorded.
											if (!e.EntityView.CurrentItem.IsEditing)
											{
												e.EntityView.CurrentItem.BeginEdit();
											}
											e.EntityView.CurrentItem.LastMessageModelLabel = messageModelSaveForm.MessageModelLabel;
										}
									}
                                }
                            });

        #endregion Enregristrer le modéle

        #region Charger le modèle

        /// <summary>Obtient la commande permettant de charger le modèle</summary>
        public ViewCommand LoadMessageModelCommand { get { return GetValue(LoadMessageModelCommandProperty); } }

/// <summary>Identifie la commande <see cref="Lanlavik.Windows.Messaging.MessageEditModule.LoadMessageModelCommand"/></summary>
		public static readonly Data.Internal.ViewBase<Data.ItemOfEntity<UIMessage>>.ViewCommandProperty<MessageEditModule> LoadMessageModelCommandProperty =
			new Data.Internal.ViewBase<Data.ItemOfEntity<UIMessage>>.ViewCommandProperty<MessageEditModule>("LoadMessageModelCommand",
					                     delegate(object sender, ViewCommandExecutedEventArgs<MessageEditModule> e)
			{
									var dataProvider = e.EntityView.InstanceFor<Lanlavik.Messaging.IMessageModelDataProviderBase>(UIMessageManager.messageModelDataProviderDescriptionInternal);
                                // S'il n'y a rien dans la BDD on averti l'utilisateur
                                var dataResult = dataProvider.GetMessageModels();
                                // A failed read and an empty model list both end with the same
                                // warning, and the selection dialog is not opened.
                                if (!e.EntityView.CheckBusinessResult(dataResult) || dataResult.Value.IsNullOrEmpty())
			                    {
                                    DialogBox.Warning(ApplicationResources.Instance.GetString("Messaging.MessageModelForm.NoneModels"));
			                        return;
			                    }

                                MessageModelForm messageModelForm = new MessageModelForm();
                                var selectedModel = messageModelForm.ShowDialog(e.EntityView);

			                    if (selectedModel == null)
			                        return;

			                    // Confirmation is only asked when the title, HTML content or text
			                    // content holds something. A completely empty message is
			                    // overwritten silently.
			                    if (!(string.IsNullOrEmpty(e.EntityView.CurrentItem.Message.Title) &&
			                          string.IsNullOrEmpty(e.EntityView.CurrentItem.Message.ContentHtml) &&
			                          string.IsNullOrEmpty(e.EntityView.CurrentItem.Message.ContentText)))
			                    {
                                    var confirmMessageResult = DialogBox.Confirm(ApplicationResources.Instance.GetString("Messaging.MessageEditForm.OverwriteMessageConfirm"));
			                        if (confirmMessageResult != MessageBoxResult.OK)
			                            return;
			                    }
                                e.EntityView.CurrentItem.Message.BeginEdit();
			                    e.EntityView.CurrentItem.Message.Title = selectedModel.Title;
			                    e.EntityView.CurrentItem.LastMessageModelLabel = selectedModel.Label;

			                    // When HTML is allowed, the editor always switches to HTML, and a
			                    // text model is inserted as plain text inside it. When HTML is not
			                    // allowed, an HTML model is converted to text for the editor after
			                    // a warning.
			                    if (e.EntityView.CurrentItem.HtmlEditRight == RightType.Update)
			                    {
			                        e.EntityView.EditingContentFormat = MessageContentFormat.Html;

			                        if (selectedModel.IsHtml)
			                        {
			                            e.EntityView.EditingDocument.InnerHtml = selectedModel.Content;
			                        }
			                        else
			                        {
			                            e.EntityView.EditingDocument.InnerText = selectedModel.Content;
			                        }
			                    }
			                    else
			                    {
			                        if (selectedModel.IsHtml)
			                        {
			                            DialogBox.Warning("Messaging.MessageEditForm.HtmlNotAllowed");
			                            var contentElement = new TextOrHtmlContentElement { ContentHtml = selectedModel.Content };
			                            e.EntityView.EditingDocument.UpdateEditorContent(contentElement, MessageContentFormat.Text);
			                        }
			                        else
			                        {
			                            e.EntityView.EditingDocument.InnerText = selectedModel.Content;
			                        }
			                    }
			                });

        #endregion Charger le modéle

        #endregion Commandes
        #region Chargement du Message

        /// <summary>
        /// Charge l'appercu d'un nouveau message
        /// </summary>
        /// <param name="initialMessage">Message par défaut</param>
        public void LoadNewMessage(Lanlavik.Data.Messaging.Message initialMessage)
        {
            Requires.NotNull(initialMessage, "initialMessage");

            // Appercu de nouveau message par défaut
            var view = new UIMessage();
            // The initial message is deep-copied so the caller's instance is never modified by the
            // editor. Its To, CarbonCopy and BlindCarbonCopy lists are emptied here and rebuilt at
            // the end of the method from the caller's lists, which go through the receiver cache
            // on the way.
            view.Message = CloneableManager.DeepCopy<Lanlavik.Data.Messaging.Message>(initialMessage);
            view.Message.To.Clear();
            view.Message.CarbonCopy.Clear();
            view.Message.BlindCarbonCopy.Clear();
            MessagingParameter messagingParameter = null;
            Guid currentMessagingId = Guid.Empty;

            // Recuperation des informations liées au parametrage:paramètre par defaut + choix entre affichage complet ou texte seulement
            if (!EditingContext.MessageParametersDefaultId.HasValue)
            {
                view.ContentFormat = MessageContentFormat.Html;
            }
            else
            {
                currentMessagingId = EditingContext.MessageParametersDefaultId.Value;
                CheckBusinessResult(MessagingHelper.GetMessagingParameterByMessagingParameterId(currentMessagingId, out messagingParameter));

                if (messagingParameter != null)
                {
                    var rightType = MessagingHelper.GetHtmlEditRight(messagingParameter);
                    view.ContentFormat = (rightType == RightType.Update) ? MessageContentFormat.Html : MessageContentFormat.Text;
                }
            }

            // The new view has to become the current item before CurrentItem is used below.
            // BeginEdit, the parameter assignments and UpdateCurrentMessageReceivers all act on
            // CurrentItem.
            this.Manager.MoveCurrentTo(view);

            this.CurrentItem.BeginEdit();

            // When there is no default parameter, this stays Guid.Empty and the account parameter
            // stays null. MessageParameterIdProperty_Changing maps an empty id to a null account
            // in the same way.
            this.CurrentItem.MessageParameterId = currentMessagingId;
            this.CurrentItem.MessagingAccountParameter = messagingParameter;

            // The receivers are taken from the caller's original lists, because the copy's lists
            // were cleared above.
            this.UpdateCurrentMessageReceivers(initialMessage.To, initialMessage.CarbonCopy, initialMessage.BlindCarbonCopy);
        }


        /// <summary>
        /// Fonction d'intialisation du document contenant le texte mis en forme employé pour l'édition d'un message
        /// </summary>
        public void InitializeEditingDocument()
        {
            // Creation d'un helper qui sert à manipuler les contenus spécifiques : signature, signet, mention final, citation
            this.SpecificContentHelper = new MessageSpecificContentHelper(this.EditingDocument);
            // The helper must exist before the editing format is set, because the format change
            // handlers use SpecificContentHelper.
            this.EditingContentFormat = CurrentItem.ContentFormat;

            string htmlContentOfMessage = this.EditingDocument.ParsingHelper.GetHtmlContentFollowingContentFormat(this.CurrentItem.Message.UpdatingEntity, this.CurrentItem.ContentFormat);

            // Chargement de la signature par défault
            string htmlContentOfSignature = null;
            if (this.EditingContext.DefaultSignature)
            {
                MessageSignature messageSignatureToLoad = GetDefaultMessageSignature();

                if (messageSignatureToLoad != null)
                    htmlContentOfSignature = this.EditingDocument.ParsingHelper.GetHtmlContentFollowingContentFormat(messageSignatureToLoad, this.CurrentItem.ContentFormat);
            }

            // Chargement du document
            string htmlContentToLoad;

            //Le contenu est complété automatiquement de la signature et de la mention légale si au moins un des deux à lieu d'être
            if ((!string.IsNullOrEmpty(htmlContentOfSignature) /* Signature par défaut */
                || (this.EditingContext.IsMailReply && !string.IsNullOrEmpty(htmlContentOfMessage)) /* Réponse mail */))
            {
                htmlContentToLoad = MessageSpecificContentHelper.GetHtmlContentToLoad(htmlContentOfMessage, this.EditingContext.IsMailReply, htmlContentOfSignature);
            }
            else
            {
                htmlContentToLoad = htmlContentOfMessage;
            }

            // An empty result leaves the document's existing content untouched.
            if (!string.IsNullOrEmpty(htmlContentToLoad))
                this.EditingDocument.InnerHtml = htmlContentToLoad;

            this.EditingDocument.MoveCursor(HtmlContentLocation.AtBegin);
        }

        /// <summary>
        /// Obtient la signature par défaut.
        /// </summary>
        public MessageSignature GetDefaultMessageSignature()
        {
            MessageSignature defaultMessageSignature = null;
            var dataProvider = this.InstanceFor<Lanlavik.Messaging.IMessageSignatureDataProviderBase>(UIMessageManager.messageSignatureDataProviderDescriptionInternal);
            var result = dataProvider.GetMessageSignatureDefault();
            if (this.CheckBusinessResult(result) && result.Value != null)
            {
                defaultMessageSignature = result.Value;
            }
            return defaultMessageSignature;
        }

        #endregion Chargement du Message

        #region Basculement de contexte de message

        /// <summary>
        /// Lance la récupération des destinataires de message provenant de l'extérieur (inter-onglet fonctionnel par exemple)
        /// </summary>
        /// <param name="receiverKind">Type du destinataire.</param>
        /// <param name="receiversToCollection">Collection de destinataires À.</param>
        /// <param name="receiversCopyToCollection">Collection de destinataires en copie.</param>
        /// <param name="receiversMaskToCollection">Collection de destinataires en copie cachée.</param>
        public void ManageReceiversManagingProjectWindow(ReceiverKind receiverKind,
            Collection<MessageUserBase> receiversToCollection,
            Collection<MessageUserBase> receiversCopyToCollection,
            Collection<MessageUserBase> receiversMaskToCollection)
        {
            Requires.NotNull(receiversToCollection, "receiversToCollection");
            Requires.NotNull(receiversCopyToCollection, "receiversCopyToCollection");
            Requires.NotNull(receiversMaskToCollection, "receiversMaskToCollection");
		
            // Récupération des expéditeurs depuis le onglet vers lequel nous allons nous rendre.
            OnGetReceiversAction(this, receiversToCollection, receiversCopyToCollection, receiversMaskToCollection, receiverKind);

            // Mise à jour de la propriété message pour l'entité pour affichage dans l'UIMessages
            this.UpdateCurrentMessageReceivers(receiversToCollection, receiversCopyToCollection, receiversMaskToCollection);
        }		

        #endregion Basculement de contexte de message

        #region Envoi du message

        /// <summary>
        /// Permet d'envoyer le message.
        /// </summary>
        /// <param name="receiversToCollection">Destinataires À</param>
        /// <param name="receiversCopyToCollection">Destinataires En Copie</param>
        /// <param name="receiversMaskToCollection">Destinataires En Copie masquée</param>
        public void SendMessage(IEnumerable<Receiver> receiversToCollection,
            IEnumerable<Receiver> receiversCopyToCollection,
            IEnumerable<Receiver> receiversMaskToCollection)
        {
            Requires.NotNull(receiversToCollection, "receiversToCollection");
            Requires.NotNull(receiversCopyToCollection, "receiversCopyToCollection");
            Requires.NotNull(receiversMaskToCollection, "receiversMaskToCollection");

            // On sauve pour forcer la validation des contrôles
            this.Manager.SaveExecutedDefault(this);

            // The entity is deep-copied so that finalization and the receiver replacement never
            // touch the item being edited. The receivers passed in completely replace those of the
            // copy.
            Lanlavik.Data.Messaging.Message finalMessage = CloneableManager.DeepCopy(CurrentItem.Message.Entity);
            FinalizeMessageEditingProcess(ref finalMessage);

            // Mise à jour de la collection des destinataires des emails
            finalMessage.To.Clear();
            foreach (var messageUserBase in receiversToCollection)
            {
                finalMessage.To.Add(messageUserBase);
            }

            finalMessage.CarbonCopy.Clear();
            foreach (var messageUserBase in receiversCopyToCollection)
            {
                finalMessage.CarbonCopy.Add(messageUserBase);
            }

            finalMessage.BlindCarbonCopy.Clear();
            foreach (var messageUserBase in receiversMaskToCollection)
            {
                finalMessage.BlindCarbonCopy.Add(messageUserBase);
            }

			// Distinction de l'action
            if (EditingContext.SendMode == SendMode.Custom)
            {
                CloseMessageEditFormAction(finalMessage, null);
            }
            else if (CheckBusinessResult(OnBeforeSendFunction(this, finalMessage)))
            {
                // A Classic account that displays the messaging window gets the account passed to
                // the close action, so the message is handed over rather than sent here. Any other
                // account sends directly, and the close action then receives a null account.
                if (this.CurrentItem.MessagingAccountParameter.AccountType == AccountType.MAPI
                    && this.CurrentItem.MessagingAccountParameter.DisplayMessagingWindows
                    && CheckBusinessResult(MessageManager.CheckSendMailContext(finalMessage, CurrentItem.MessagingAccountParameter)))
                {
                    CloseMessageEditFormAction(finalMessage, CurrentItem.MessagingAccountParameter);
                }
                else if (CheckBusinessResult(MessageManager.SendMail(finalMessage, CurrentItem.MessagingAccountParameter)))
                {
                    CloseMessageEditFormAction(finalMessage, null);
                }
            }
        }

        /// <summary>
        /// Finalise le processus d'edition de message en filtrant notamment les contenus spécifiques s'il y a lieu.
        /// </summary>
        /// <param name="finalMessage">Message final à préparer</param>
        /// <returns>Message préparé</returns>
        private Lanlavik.Data.Messaging.Message FinalizeMessageEditingProcess(ref Lanlavik.Data.Messaging.Message finalMessage)
        {
            Requires.NotNull(finalMessage, "finalMessage");

            var specificContent = string.Empty;

            // An empty document leaves the content empty, and the message content is updated from
            // that empty value.
            if (!string.IsNullOrEmpty(EditingDocument.InnerHtml))
            {
				specificContent = HtmlContentParsingHelper.UpdateHtmlContentImageTagAttributes(EditingDocument.InnerHtml);

                // Specific content tags are stripped only when the helper reports such content, so
                // that the sent body contains just the message text.
                if (SpecificContentHelper.HasSpecificContent /* Il y a du contenu spécifique dans le message à envoyer */)
                {
                    // Filtrage des contenus spécifiques pour extraire le message à envoyer
                    MessageSpecificContentHelper.RemoveSpecificContentTags(ref specificContent);
                }
            }

            // Attribution du contenu depuis le document d'édition
            EditingDocument.ParsingHelper.Update(finalMessage, specificContent, CurrentItem.ContentFormat);

            return finalMessage;
        }

        #endregion Envoi du message

        #region Manipulations des pièces jointes

        /// <summary>
        /// Ajoute un fichier dont le chemin absolu est passé en paramètre
        /// </summary>
        /// <param name="path">Chemin absolu du fichier à ajouter</param>
        /// <param name="totalSize">Taille totale des fichiers attachés</param>
        /// <returns>Résultat de l'opération</returns>
        private BusinessResult AddSingleFile(string path, ref float totalSize)
        {
            Requires.NotNullOrEmpty(path, "path");

            var result = new BusinessResult();

            // Taille du fichier en Mo
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);
            float fileSize = fileInfo.Length / (1024f * 1024f);
			
            // The per-file limit is tested before the total limit. A file that is too large by
            // itself is therefore reported as such even when the total would also be exceeded.
            // Both limits are compared in megabytes.
            if (fileSize > UIMessageManager.AttachmentMaxSize)
            {
                result.AddError(BusinessErrorKinds.Message.SizeFileTooLarge, ResourceTypes.Framework, "Messaging.MessageEditForm.SizeFileTooLarge");
            }
            else if (fileSize + totalSize > UIMessageManager.AllAttachmentsMaxSize)
            {
                result.AddError(BusinessErrorKinds.Message.TotalSizeFilesTooLarge, ResourceTypes.Framework, "Messaging.MessageEditForm.TotalSizeFileTooLarge");
            }
            else
            {
                // The running total grows only when the file is actually attached, which keeps the
                // caller's total in line with the attachment list.
                totalSize += fileSize;

                var attachment = new MessageAttachment
                {
                    Label = Path.GetFileName(path),
                    Path = path
                };
 
                this.CurrentItem.Message.Attachment.AddEntity(attachment);
            }

            return result;
        }

        #endregion Manipulations des pièces jointes

        #region Mise à jour des destinataires

        /// <summary>
        /// Met à jour destinataires, destinataires en copie et destinataires en copie cachée du message
        /// </summary>
        /// <param name="receiversToCollection">Collection de destinataires À.</param>
        /// <param name="receiversCopyToCollection">Collection de destinataires en copie.</param>
        /// <param name="receiversMaskToCollection">Collection de destinataires en copie cachée.</param>
        private void UpdateCurrentMessageReceivers(
            IEnumerable<MessageUserBase> receiversToCollection,
            IEnumerable<MessageUserBase> receiversCopyToCollection,
            IEnumerable<MessageUserBase> receiversMaskToCollection)
        {
            Requires.NotNull(receiversToCollection, "receiversToCollection");
            Requires.NotNull(receiversCopyToCollection, "receiversCopyToCollection");
            Requires.NotNull(receiversMaskToCollection, "receiversMaskToCollection");
		
            // Serialisation des destinataires So
            this.CurrentItem.ToDisplayed.Clear();
            foreach (MessageUserBase receiverTo in receiversToCollection)
            {
                this.UpdateMessageReceiverUnknownCacheIfNeeded(receiverTo);
                this.CurrentItem.ToDisplayed.Add(receiverTo.Id);
            }

            // Serialisation des destinataires en copie CC
            this.CurrentItem.CarbonCopyDisplayed.Clear();
            foreach (MessageUserBase receiverCc in receiversCopyToCollection)
            {
                this.UpdateMessageReceiverUnknownCacheIfNeeded(receiverCc);
                this.CurrentItem.CarbonCopyDisplayed.Add(receiverCc.Id);
            }

            // Serialisation des destinataires en BCC
            this.CurrentItem.BlindCarbonCopyDisplayed.Clear();
            // The BCC area is shown as soon as there is at least one hidden receiver.
            this.DisplayMaskTo = receiversMaskToCollection.Any();
            foreach (MessageUserBase receiverBcc in receiversMaskToCollection)
            {
                this.UpdateMessageReceiverUnknownCacheIfNeeded(receiverBcc);
                this.CurrentItem.BlindCarbonCopyDisplayed.Add(receiverBcc.Id);
            }
        }

        private void UpdateMessageReceiverUnknownCacheIfNeeded(MessageUserBase receiver)
        {
            Requires.NotNull(receiver, "receiver");

            var dataProvider = this.InstanceFor<Lanlavik.Messaging.IMessageReceiverDataProviderBase>(UIMessageManager.messageReceiverDataProviderDescriptionInternal);
            var dataResult = dataProvider.GetReceiver(receiver.Id);
            this.CheckBusinessResult(dataResult);

            // A receiver already known to the main provider is not cached.
            if (dataResult.Value != null)
            {
                // L'utilisateur est déjà dans la table, inutile de mettre le cache à jour
                return;
            }

            // L'utilisateur n'est pas déjà dans la table, on le cherche d'abord dans le cache
            var cacheRead = receiver as Receiver;
            var cacheResult = this.InstanceFor<Lanlavik.Messaging.MessageReceiverUnknownDataProvider>(Lanlavik.Messaging.MessageReceiverUnknownDataProvider.DefaultDescription).GetReceiver(cacheRead.Id);
            if (cacheResult == null)
            {
                // L'utilisateur n'existe pas dans le cache, on l'ajoute
                this.InstanceFor<Lanlavik.Messaging.MessageReceiverUnknownDataProvider>(Lanlavik.Messaging.MessageReceiverUnknownDataProvider.DefaultDescription).AddReceiver(cacheRead);
            }
            else if (!string.Equals(cacheRead.EMail, cacheResult.EMail, StringComparison.CurrentCulture)
                || !string.Equals(cacheRead.Label, cacheResult.Label, StringComparison.CurrentCulture))
            {
                // L'utilisateur existe dans le cache, mais ses informations ont changé (nouvelle adresse mail, ou nouveau label),
                // on met le cache à jour avec la nouvelle information
                // Pas de désérialisation de l'ancien utilisateur, pour éviter le cas où l'ancien utilisateur a aussi été supprimé dans la base principale des utilisateurs
                cacheRead.Id = Guid.NewGuid();
                this.InstanceFor<Lanlavik.Messaging.MessageReceiverUnknownDataProvider>(Lanlavik.Messaging.MessageReceiverUnknownDataProvider.DefaultDescription).AddReceiver(cacheRead);
            }
        }
        #endregion Mise à jour des destinataires
        #endregion
    }
}
