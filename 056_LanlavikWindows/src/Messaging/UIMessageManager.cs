using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Messaging;
using Lanlavik.Rights;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Rights;
using RightsManager = Lanlavik.Windows.Rights.FunctionManager;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Gérer le processus d'édition / envoi / stockage des messages
    /// </summary>
    public class UIMessageManager
    {
        #region membres

        /// <summary>
        /// Size in Mb of each attachment
        /// </summary>
        public static readonly int AttachmentMaxSize = 20;

        /// <summary>
        /// Total size in Mb of all attachments in a mail
        /// </summary>
        public static readonly int AllAttachmentsMaxSize = 20;

        #region Fonctions
        // Pour gérer l'affichage des messages de droits, définition des fonctions paritaires pour la gestion des droits

        /// <summary>
        /// Fonction d'enregistrement de modèles
        /// </summary>
        private static Lanlavik.Rights.Function _rightSaveMessageModelFunction;
        /// <summary>
        /// Retourne la fonction d'enregistrement de modèles
        /// </summary>
        public static Lanlavik.Rights.Function RightSaveMessageModelFunction
        {
            // Built on first read and cached in the static field, so every caller and every
            // registration shares the same Function instance. The null check is not locked, so two
            // threads reading it together can each build one.
            get
            {
                if (UIMessageManager._rightSaveMessageModelFunction == null)
                {
                    UIMessageManager._rightSaveMessageModelFunction =
                        new Lanlavik.Rights.Function()
                        {
                            Id = UIMessageManager.RightSaveMessageModel,
                            Label = UIMessageManager.RightSaveMessageModelLabel,
                            RightType = Lanlavik.Rights.RightType.Update
                        };
                }
                // Once built, the Id and Label are fixed; changing RightSaveMessageModel or its
                // label later does not reach the cached instance.
                return UIMessageManager._rightSaveMessageModelFunction;
            }
        }

        /// <summary>
        /// Libellé de la fonction d'enregistrement de modèles
        /// </summary>
        private static string RightSaveMessageModelLabel = "Enregistrement de modèles";

        /// <summary>
        /// Code de la fonction d'enregistrement de modèles
        /// </summary>
        public static readonly string RightSaveMessageModel = "RightSaveMessageModel";

        /// <summary>
        /// Fonction de chargement de modèles
        /// </summary>
        private static Lanlavik.Rights.Function _rightLoadMessageModelFunction;
        /// <summary>
        /// Retourne la fonction de chargement de modèles
        /// </summary>
        public static Lanlavik.Rights.Function RightLoadMessageModelFunction
        {
            // Same lazy pattern as the save function: built once on first read, then the same
            // Function is returned every time.
            get
            {
                if (UIMessageManager._rightLoadMessageModelFunction == null)
                {
                    UIMessageManager._rightLoadMessageModelFunction =
                        new Lanlavik.Rights.Function()
                        {
                            Id = UIMessageManager.RightLoadMessageModel,
                            Label = UIMessageManager. RightLoadMessageModelLabel,
                            RightType = Lanlavik.Rights.RightType.Update
                        };
                }
                return UIMessageManager._rightLoadMessageModelFunction;
            }
        }

        /// <summary>
        /// Libellé de la fonction de chargement de modèles
        /// </summary>
        private static string RightLoadMessageModelLabel = "Chargement de modèles";


        /// <summary>
        /// Code de la fonction de chargement de modèles
        /// </summary>
        public static readonly string RightLoadMessageModel = "RightLoadMessageModel";

        /// <summary>
        /// Fonction de suppression de modèles
        /// </summary>
        private static Lanlavik.Rights.Function _rightDeleteMessageModelFunction;
        /// <summary>
        /// Retourne la fonction de suppression de modèles
        /// </summary>
        public static Lanlavik.Rights.Function RightDeleteMessageModelFunction
        {
            // Lazily built and cached like the other model functions, with an Input right type.
            get
            {
                if (UIMessageManager._rightDeleteMessageModelFunction == null)
                {
                    UIMessageManager._rightDeleteMessageModelFunction =
                        new Lanlavik.Rights.Function()
                        {
                            Id = UIMessageManager.RightDeleteMessageModel,
                            Label = UIMessageManager.RightDeleteMessageModelLabel,
                            RightType = Lanlavik.Rights.RightType.Update
                        };
                }
                return UIMessageManager._rightDeleteMessageModelFunction;
            }
        }

        /// <summary>
        /// Libellé de la fonction de suppression de modèles
        /// </summary>
        private static string RightDeleteMessageModelLabel = "Suppression de modèles";


        /// <summary>
        /// Code de la fonction de suppression de modèles
        /// </summary>
        public static readonly string RightDeleteMessageModel = "RightDeleteMessageModel";

        /// <summary>
        /// Fonction de Gestion des signatures
        /// </summary>
        private static Lanlavik.Rights.Function _rightManageMessageSignatureFunction;
        /// <summary>
        /// Retourne la fonction de Gestion des signatures
        /// </summary>
        public static Lanlavik.Rights.Function RightManageMessageSignatureFunction
        {
            // Lazily built and cached; the Function carries the Input right type.
            get
            {
                if (UIMessageManager._rightManageMessageSignatureFunction == null)
                {
                    UIMessageManager._rightManageMessageSignatureFunction =
                        new Lanlavik.Rights.Function()
                        {
                            Id = UIMessageManager.RightManageMessageSignature,
                            Label = UIMessageManager.RightManageMessageSignatureLabel,
                            RightType = Lanlavik.Rights.RightType.Update
                        };
                }
                return UIMessageManager._rightManageMessageSignatureFunction;
            }
        }

        /// <summary>
        /// Libellé de la fonction de Gestion des signatures
        /// </summary>
        private static string RightManageMessageSignatureLabel = "Gestion des signatures";


        /// <summary>
        /// Code de la fonction de Gestion des signatures
        /// </summary>
        public static readonly string RightManageMessageSignature = "RightManageMessageSignature";


        /// <summary>
        /// Fonction de Gestion des signatures
        /// </summary>
        private static Lanlavik.Rights.Function _rightCreateDeleteMessageSignatureFunction;
        /// <summary>
        /// Retourne la fonction de Gestion des signatures
        /// </summary>
        public static Lanlavik.Rights.Function RightCreateDeleteMessageSignatureFunction
        {
            // Same lazy pattern; its Id differs from the signature-management function, but its
            // label is identical, so the two cannot be told apart by label alone.
            get
            {
                if (UIMessageManager._rightCreateDeleteMessageSignatureFunction == null)
                {
                    UIMessageManager._rightCreateDeleteMessageSignatureFunction =
                        new Lanlavik.Rights.Function()
                        {
                            Id = UIMessageManager.RightCreateDeleteMessageSignature,
                            Label = UIMessageManager.RightCreateDeleteMessageSignatureLabel,
                            RightType = Lanlavik.Rights.RightType.Update
                        };
                }
                return UIMessageManager._rightCreateDeleteMessageSignatureFunction;
            }
        }

        /// <summary>
        /// Libellé de la fonction de Gestion des signatures
        /// </summary>
        private static string RightCreateDeleteMessageSignatureLabel = "Gestion des signatures";


        /// <summary>
        /// Code de la fonction de Gestion des signatures
        /// </summary>
        public static readonly string RightCreateDeleteMessageSignature = "RightCreateDeleteMessageSignature";

        /// <summary>
        /// Fonction d'ajout de piéces jointes
        /// </summary>
        private static Lanlavik.Rights.Function _rightAddAttachmentFunction;
        /// <summary>
        /// Retourne la fonction d'ajout de piéces jointes
        /// </summary>
        public static Lanlavik.Rights.Function RightAddAttachmentFunction
        {
            // Unlike the template and signature functions, this one is declared with the Initial
            // right type rather than Input.
            get
            {
                if (UIMessageManager._rightAddAttachmentFunction == null)
                {
                    UIMessageManager._rightAddAttachmentFunction =
                        new Lanlavik.Rights.Function()
                        {
                            Id = UIMessageManager.RightAddAttachment,
                            Label = UIMessageManager.RightAddAttachmentLabel,
                            RightType = Lanlavik.Rights.RightType.None
                        };
                }
                return UIMessageManager._rightAddAttachmentFunction;
            }
        }

        /// <summary>
        /// Libellé de la fonction d'ajout de piéces jointes
        /// </summary>
        private static string RightAddAttachmentLabel = "Ajout de pièce jointe";


        /// <summary>
        /// Code de la fonction d'ajout de piéces jointes
        /// </summary>
        public static readonly string RightAddAttachment = "RightAddAttachment";

        /// <summary>
        /// Fonction de modification des destinataire par défaut du message
        /// </summary>
        private static Lanlavik.Rights.Function _rightManageMessageReceiversFunction;

        /// <summary>
        /// Retourne la fonction de modification des destinataire par défaut du message
        /// </summary>
        public static Lanlavik.Rights.Function RightManageMessageReceiversFunction
        {
            // Built once and cached with the Initial right type, like the attachment function.
            get
            {
                if (_rightManageMessageReceiversFunction == null)
                {
                    _rightManageMessageReceiversFunction =
                        new Lanlavik.Rights.Function()
                        {
                            Id = RightManageMessageReceivers,
                            Label = RightManageMessageReceiversLabel,
                            RightType = Lanlavik.Rights.RightType.None
                        };
                }
                return _rightManageMessageReceiversFunction;
            }
        }

        /// <summary>
        /// Libellé de la fonction de modification des destinataire par défaut du message
        /// </summary>
        private static string RightManageMessageReceiversLabel = "Modification des destinataires du message";

        /// <summary>
        /// Code de la fonction de modification des destinataire par défaut du message
        /// </summary>
        public static readonly string RightManageMessageReceivers = "RightManageMessageReceivers";
        #endregion Fonctions


        /// <summary>
        /// Descriptif du composant fournissant les destinataires du message
        /// </summary>
        internal static Lanlavik.ComponentModel.RefObjectDescription<IMessageReceiverDataProviderBase> messageReceiverDataProviderDescriptionInternal =
            new Lanlavik.ComponentModel.RefObjectDescription<IMessageReceiverDataProviderBase>();

        /// <summary>
        /// Descriptif du composant fournissant les modèles de messages
        /// </summary>
        internal static Lanlavik.ComponentModel.RefObjectDescription<IMessageModelDataProviderBase> messageModelDataProviderDescriptionInternal =
            new Lanlavik.ComponentModel.RefObjectDescription<IMessageModelDataProviderBase>();

        /// <summary>
        /// Descriptif du composant fournissant les signatures
        /// </summary>
        internal static Lanlavik.ComponentModel.RefObjectDescription<IMessageSignatureDataProviderBase> messageSignatureDataProviderDescriptionInternal =
            new Lanlavik.ComponentModel.RefObjectDescription<IMessageSignatureDataProviderBase>();

        #endregion membres

        #region Properties

        /// <summary>
        /// Groupe d'actions personnalisé de la barre d'outils
        /// </summary>
        public ToolBarGroupAction ToolBarGroupActionCustom { get; set; }

        #endregion

        #region Constructor


        /// <summary>
        /// Instanciate <see cref="UIMessageManager"/>
        /// </summary>
        public UIMessageManager()
        {
            // Every new manager registers all seven functions again with the shared rights
            // manager. Each property returns its cached Function, so the same instances are passed
            // each time. Whether repeated registration is harmless depends on AddFunction.
            RightsManager.Instance.AddFunction(RightLoadMessageModelFunction);
            RightsManager.Instance.AddFunction(RightSaveMessageModelFunction);
            RightsManager.Instance.AddFunction(RightDeleteMessageModelFunction);
            RightsManager.Instance.AddFunction(RightManageMessageSignatureFunction);
            RightsManager.Instance.AddFunction(RightCreateDeleteMessageSignatureFunction);
            RightsManager.Instance.AddFunction(RightAddAttachmentFunction);
            RightsManager.Instance.AddFunction(RightManageMessageReceiversFunction);
        }
        #endregion

        #region static Methods

        /// <summary>
        /// Indiquer le composant des destinataires internes.
        /// </summary>
        /// <param name="messageReceiverDataProviderDescription">Descriptif du composant à mettre en place en tant que mécanisme des destinataires internes</param>
        public static void RegisterMessageReceiverDataProvider(Lanlavik.ComponentModel.IObjectDescription messageReceiverDataProviderDescription)
        {
            // Points the shared internal description at the given component. The description is
            // static, so the last registration applies to every manager.
            messageReceiverDataProviderDescriptionInternal.TranslateFor(messageReceiverDataProviderDescription);
        }

        /// <summary>
        /// Permet de déclarer un composant personnalisé en tant que fournisseur d'information pour les modéles de message.
        /// </summary>
        /// <param name="messageModelDataProviderDescription">Descriptif du composant à mettre en place en tant que mécanisme de fourniture d'information des modéles de message</param>
        public static void RegisterMessageModelDataProvider(Lanlavik.ComponentModel.IObjectDescription messageModelDataProviderDescription)
        {
            // Static and shared by every manager instance; a later call replaces the effect of an
            // earlier one.
            messageModelDataProviderDescriptionInternal.TranslateFor(messageModelDataProviderDescription);
        }

        /// <summary>
        /// Permet de déclarer un composant personnalisé en tant que fournisseur d'information pour les signatures de mail.
        /// </summary>
        /// <param name="messageSignatureDataProviderDescription">Descriptif du composant à mettre en place en tant que mécanisme de fourniture d'information des signatures de mail</param>
        public static void RegisterMessageSignatureDataProvider(Lanlavik.ComponentModel.IObjectDescription messageSignatureDataProviderDescription)
        {
            // Static and shared by every manager instance, like the other provider registrations.
            messageSignatureDataProviderDescriptionInternal.TranslateFor(messageSignatureDataProviderDescription);
        }

        /// <summary>
        /// Voir les signatures de message
        /// </summary>
        /// <param name="param">Paramètre</param>
        public static void OpenMessageSignature(object param = null)
        {
            // The form is shown with only the specific buttons, so the custom close button added
            // here is the sole button. It closes with a false dialog result.
            MessageSignaturesForm form = new MessageSignaturesForm();
            form.SpecificButtonDescriptions.Add(
                new Lanlavik.Windows.Host.DialogButtonDescription()
                {
                    Button = Lanlavik.Windows.Host.DialogHostFlags.Custom1,
                    Content = FrameworkResources.Instance.GetString("Messaging.MessageSignaturesForm.CloseButton"),
                    WindowDialogResult = false
                }
                );
            form.ShowDialog(param, Lanlavik.Windows.Host.DialogHostButton.Specific);
        }
        #endregion

        #region Methods

        #region Méthode d'ouverture de la fenêtre d'édition de messages

        /// <summary>
        /// Editer un message manuellement.
        /// </summary>
        /// <param name="message">Message à éditer</param>
        /// <param name="sendMode">Méthode d'envoi du message</param>
        /// <param name="defaultSignature">Permet d'indiquer si la signature doit être insérée dans le message dès son ouverture</param>
        /// <param name="isMailReply">Permet d'indiquer si le message est une réponse ou suivi d'un mail reçu</param>
        /// <returns><see cref="BusinessResult{Message}" /> contenant l'instance de message éditée</returns>
        public BusinessResult<Message> EditMessage(Message message, SendMode sendMode, bool defaultSignature, bool isMailReply = false)
        {
            // The overload without sending settings leaves both the default parameter id and the
            // allowed list unset. ValidateEditingContext therefore rejects it when SendMode is
            // MessagingAccount.
            MessageEditContext editingContext = new MessageEditContext()
            {
                SendMode = sendMode,
                DefaultSignature = defaultSignature,
                IsMailReply = isMailReply
            };
            
            return EditMessage(message, editingContext);
        }

        /// <summary>
        /// Editer un message manuellement.
        /// </summary>
        /// <param name="message">Message à éditer</param>
        /// <param name="sendMode">Méthode d'envoi du message</param>
        /// <param name="messageParamatersDefaultId">Paramétres d'envoi principal</param>
        /// <param name="messageParametersIds">Méthodes d'envoi pouvant être utilisées</param>
        /// <param name="defaultSignature">Permet d'indiquer si la signature doit être insérée dans le message dès son ouverture</param>
        /// <param name="isMailReply">Permet d'indiquer si le message est une réponse ou suivi d'un mail reçu</param>
        /// <returns><see cref="BusinessResult{Message}" /> contenant l'instance de message éditée</returns>
        public BusinessResult<Message> EditMessage(Message message, SendMode sendMode, Guid? messageParamatersDefaultId, Collection<Guid> messageParametersIds, bool defaultSignature, bool isMailReply = false)
        {
            MessageEditContext editingContext = new MessageEditContext()
            {
                SendMode = sendMode,
                DefaultSignature = defaultSignature,
                IsMailReply = isMailReply
            };

            // A null or empty id list adds nothing, which leaves every sending setting allowed as
            // far as the validation goes.
            editingContext.MessageParametersDefaultId = messageParamatersDefaultId;
            if (messageParametersIds != null
                && messageParametersIds.Any())
            {
                foreach (var id in messageParametersIds)
                {
                    editingContext.MessageParametersIds.Add(id);
                }
            }

            return EditMessage(message, editingContext);
        }

        /// <summary>
        /// Editer un message manuellement.
        /// </summary>
        /// <param name="message">Message à éditer</param>
        /// <param name="editingContext">Contexte de l'édition du message</param>
        /// <returns><see cref="BusinessResult{Message}" /> contenant l'instance de message éditée</returns>
        public BusinessResult<Message> EditMessage(Message message, MessageEditContext editingContext)
        {
            BusinessResult<Message> returnValue = new BusinessResult<Message>();

            // The context is checked before any window opens. On error the result carries no
            // message and the editor is never shown.
            BusinessResult contextValidationResult = ValidateEditingContext(editingContext);
            returnValue.Merge(contextValidationResult);

            if (!returnValue.IsSuccess)
            {
                return returnValue;
            }

            // The editor receives a deep copy, so cancelling leaves the caller's message
            // untouched; the edited version comes back only through the result.
            BusinessResult<Message> resultOpenEditForm = OpenMesageEditForm(new MessageEditParameters()
            {
                MessageManager = this,
                Message = message.DeepCopy(),
                EditingContext = editingContext
            });
            returnValue.Merge(resultOpenEditForm);

            returnValue.Value = resultOpenEditForm.Value;
            return returnValue;
        }
        
        /// <summary>
        /// Shows the editor, then sends if the form chose a messaging-client setting. When that
        /// send fails, the editor reopens on the edited copy and the failure is passed along. This
        /// repeats until the user cancels, the form chooses no send setting, or a send succeeds.
        /// </summary>
        private BusinessResult<Message> OpenMesageEditForm(MessageEditParameters messageEditFormParameter)
        {
            BusinessResult<Message> returnValue = new BusinessResult<Message>();
            MessageEditForm form = new MessageEditForm();
            
            DialogResult dialogResult = form.ShowDialog(messageEditFormParameter, Lanlavik.Windows.Host.DialogHostButton.None);

            // A cancelled dialog, or one that closed with no message, returns an empty result with
            // no error.
            if (dialogResult != DialogResult.OK || form.EditedMessage == null)
            {
                return returnValue;
            }

            // With no send setting chosen, the edited message is handed back to the caller, who
            // does the sending.
            if (form.MessagingClientOpeningSendParameter == null)
            {
                returnValue.Value = form.EditedMessage;
                return returnValue;
            }

            // The send errors are merged into the overall result and stay there unless a later
            // reopen yields a message.
            BusinessResult mailSendingResult = MessageManager.SendMail(form.EditedMessage, form.MessagingClientOpeningSendParameter, false);
            returnValue.Merge(mailSendingResult);

            if (mailSendingResult.IsSuccess)
            {
                returnValue.Value = form.EditedMessage;
                return returnValue;
            }

            // EditingContext
            MessageEditContext newMessageEditContext = messageEditFormParameter.EditingContext.DeepCopy();
            // The reopened editor starts on the setting that just failed, and it does not add a
            // reply header or signature again, since the copied message already holds them.
            newMessageEditContext.MessageParametersDefaultId = form.MessagingClientOpeningSendParameter.Id;
            newMessageEditContext.IsMailReply = false;
            newMessageEditContext.DefaultSignature = false;

            // Recursive call: each failed send adds one more stack frame. When the reopened editor
            // yields a message, its result is returned; otherwise its errors are merged.
            BusinessResult<Message> reopenResult = OpenMesageEditForm(new MessageEditParameters()
            {
                MessageManager = this,
                Message = form.EditedMessage.DeepCopy(),
                EditingContext = newMessageEditContext,
                InternalBusinessResult = mailSendingResult
            });
            if (reopenResult.Value != null)
            {
                return reopenResult;
            }
            returnValue.Merge(reopenResult);
            
            return returnValue;
        }

        /// <summary>
        /// Rules: MessagingAccount mode needs a default parameter id. A non-empty allowed list
        /// needs a default id that is in that list. An empty id counts as missing.
        /// </summary>
        private static BusinessResult ValidateEditingContext(MessageEditContext editingContext)
        {
            BusinessResult returnValue = new BusinessResult();

            if (editingContext.MessageParametersDefaultId == null
                || editingContext.MessageParametersDefaultId.Value.IsNullOrEmpty())
            {
                if (editingContext.SendMode == SendMode.MessagingAccount)
                {
                    returnValue.AddError(
                        BusinessErrorKinds.Message.ParametersIdRequired,
                        Lanlavik.Data.Internal.ResourceTypes.Framework,
                        "Messaging.MessageEditForm.ParametersIdRequired"
                    );
                }

                // A restricted list with no default is refused even in other send modes, so the
                // editor has a starting choice.
                if (editingContext.MessageParametersIds != null
                    && editingContext.MessageParametersIds.Any())
                {
                    returnValue.AddError(
                        BusinessErrorKinds.Message.ParametersIdInListRequired,
                        Lanlavik.Data.Internal.ResourceTypes.Framework,
                        "Messaging.MessageEditForm.ParametersIdInListRequired"
                    );
                }
            }
            else
            {
                // A null or empty list means no restriction, so any default id passes.
                if (editingContext.MessageParametersIds != null
                    && editingContext.MessageParametersIds.Any()
                    && !editingContext.MessageParametersIds.Contains(editingContext.MessageParametersDefaultId.Value))
                {
                    returnValue.AddError(
                        BusinessErrorKinds.Message.ParametersIdInListRequired,
                        Lanlavik.Data.Internal.ResourceTypes.Framework,
                        "Messaging.MessageEditForm.ParametersIdInListRequired"
                    );
                }
            }

            return returnValue;
        }

        #endregion Méthode d'ouverture de la fenêtre d'édition de messages

        #region Gestion des événements

        #region BeforeSend

        /// <summary>
        /// Evenement avant l'envoi du message.
        /// </summary>
        public event EventHandler<BeforeSendEventArgs> BeforeSend;

        /// <summary>
        /// call sender event
        /// </summary>
        /// <param name="sender"><see cref="object" />: The sender object</param>
        /// <param name="message"><see cref="Message" />: Message to send</param>
        /// <returns>Result</returns>
        public BusinessResult OnBeforeSend(object sender, Message message)
        {
            // With no subscribers, this returns a successful empty result. Each handler adds its
            // errors to the shared BusinessResult of the args, so one failing handler makes the
            // whole result fail.
            BusinessResult returnValue = new BusinessResult();

            // The field is read twice, so a handler removed between the check and the call could
            // leave it null.
            if (BeforeSend != null)
            {
                BeforeSendEventArgs e = new BeforeSendEventArgs(message);
                BeforeSend(sender, e);
                returnValue.Merge(e.BusinessResult);
            }
            
            return returnValue;
        }

        #endregion BeforeSend

        #region MessageReceiverEventHandler

        /// <summary>
        /// MessageReceivers event handling
        /// </summary>
        public event EventHandler<GetReceiversEventArgs> GetReceivers;

        /// <summary>
        /// Call GetReceivers event
        /// </summary>
        /// <param name="sender"><see cref="object" />: The UIMessageManager</param>
        /// <param name="to">Receivers in to</param>
        /// <param name="carbonCopy">Receivers in carbon copy</param>
        /// <param name="blindCarbonCopy">Receivers in blind carbon copy</param>
        /// <param name="receiverKind">Editing context receivers option</param>
        internal void OnGetReceivers(
            object sender,
            Collection<MessageUserBase> to,
            Collection<MessageUserBase> carbonCopy,
            Collection<MessageUserBase> blindCarbonCopy,
            ReceiverKind receiverKind)
        {
            // Handlers fill the collections they are given; the args wrap the caller's
            // collections, so the additions reach the caller. Nothing happens without subscribers.
            if (GetReceivers != null)
            {
                GetReceiversEventArgs e = new GetReceiversEventArgs(to, carbonCopy, blindCarbonCopy, receiverKind);
                GetReceivers(sender, e);
            }
        }

        #endregion MessageReceiverEventHandler

        #endregion Gestion des événements

        #endregion Methods
    }

    /// <summary>
    /// Handle message receivers event
    /// </summary>
    public class GetReceiversEventArgs : EventArgs
    {
        /// <summary>
        /// These empty collections are replaced by the constructor parameters, so a null argument
        /// reaches the properties as null.
        /// </summary>
        private readonly Collection<MessageUserBase> _to = new Collection<MessageUserBase>();
        private readonly Collection<MessageUserBase> _carbonCopy = new Collection<MessageUserBase>();
        private readonly Collection<MessageUserBase> _blindCarbonCopy = new Collection<MessageUserBase>();
        private readonly ReceiverKind _senderButtonReceiverKind;

        /// <summary>
        /// Instanciate <see cref="GetReceiversEventArgs"/>
        /// </summary>
        /// <param name="to">Receivers in to</param>
        /// <param name="carbonCopy">Receivers in carbon copy</param>
        /// <param name="blindCarbonCopy">Receivers in blind carbon copy</param>
        /// <param name="senderButtonReceiverKind">The kind of receivers, depending about button click which fire event</param>
        public GetReceiversEventArgs(
            Collection<MessageUserBase> to,
            Collection<MessageUserBase> carbonCopy,
            Collection<MessageUserBase> blindCarbonCopy,
            ReceiverKind senderButtonReceiverKind)
        {
            this._to = to;
            this._carbonCopy = carbonCopy;
            this._blindCarbonCopy = blindCarbonCopy;
            this._senderButtonReceiverKind = senderButtonReceiverKind;
        }

        /// <summary>
        /// Contient les destinataires dans destinataires
        /// </summary>
        public Collection<MessageUserBase> To
        {
            get { return this._to; }
        }

        /// <summary>
        /// Contient les destinataires en copie
        /// </summary>
        public Collection<MessageUserBase> CarbonCopy
        {
            get { return this._carbonCopy; }
        }

        /// <summary>
        /// Contient les destinataires en copie cachée
        /// </summary>
        public Collection<MessageUserBase> BlindCarbonCopy
        {
            get { return this._blindCarbonCopy; }
        }

        /// <summary>
        /// Sender button kind set
        /// </summary>
        public ReceiverKind SenderButtonReceiverKind
        {
            get { return this._senderButtonReceiverKind; }
        }
    }

    /// <summary>
    /// Envoyé pour gérer l'envoi du message
    /// </summary>
    public class BeforeSendEventArgs : EventArgs
    {
        private Message _message;
        /// <summary>
        /// Created once per event args and read-only; handlers add errors to it rather than
        /// replacing it.
        /// </summary>
        private readonly BusinessResult _businessResult = new BusinessResult();

        /// <summary>
        /// Instanciate <see cref="BeforeSendEventArgs"/>
        /// </summary>
        /// <param name="message">Message</param>
        public BeforeSendEventArgs(Message message)
        {
            this._message = message;
        }

        /// <summary>
        /// Get or set Message
        /// </summary>
        public Message Message
        {
            get { return _message; }
            // A handler can swap in a different message, but OnBeforeSend reads only
            // BusinessResult, so the swap does not reach its caller.
            set { _message = value; }
        }

        /// <summary>
        /// Contient le résultat de toutes les opérations exécutées lors de la gestion de l'envoi du message
        /// </summary>
        public BusinessResult BusinessResult
        {
            get { return this._businessResult; }
        }
    }
}
