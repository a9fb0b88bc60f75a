using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Messaging;
using Lanlavik.Windows.Controls.HtmlEditor;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Fenêtre d'édition d'un message : destinataires, objet, contenu (par le document d'édition du module),
    /// pièces jointes, signatures et modèles ; l'envoi la ferme avec le message édité.
    /// </summary>
    internal partial class MessageEditForm : UIFormBase
    {
        #region Fields

        /// <summary>
        /// Séparateurs des adresses saisies dans les zones de destinataires.
        /// </summary>
        private static readonly char[] ReceiversSeparators = new[] { ';', ',' };

        /// <summary>
        /// Vrai pendant que la zone de contenu est remise à jour depuis le document.
        /// </summary>
        private bool _isUpdatingContent;

        /// <summary>
        /// Destinataires connus du message, par identifiant.
        /// </summary>
        private readonly Dictionary<Guid, MessageUserBase> _knownReceivers = new Dictionary<Guid, MessageUserBase>();

        #endregion

        #region Constructor

        public MessageEditForm()
        {
            InitializeComponent();
            InternalModule = UIModuleFactory.CreateModule<MessageEditModule>();
            Module.CloseMessageEditFormAction = CloseMessageEditForm;
            Module.EditingDocument = new HtmlEditorDocument();
            Module.EditingDocument.ContentChanged += EditingDocument_ContentChanged;
            ((INotifyPropertyChanged)Module).PropertyChanged += Module_PropertyChanged;
            PrepareParamChanged += MessageEditForm_PrepareParamChanged;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Module d'édition du message
        /// </summary>
        public MessageEditModule Module
        {
            get
            {
                return (MessageEditModule)InternalModule;
            }
        }

        /// <summary>
        /// Message édité, à la fermeture par l'envoi ; null sinon.
        /// </summary>
        public Message EditedMessage { get; private set; }

        /// <summary>
        /// Paramétrage de messagerie par lequel le message doit être envoyé après la fermeture (client de messagerie
        /// ouvert pour l'envoi) ; null quand le message a été envoyé ou qu'il est rendu à l'appelant.
        /// </summary>
        public MessagingParameter MessagingClientOpeningSendParameter { get; private set; }

        #endregion

        #region Functions

        /// <summary>
        /// Les paramètres donnent le message, le contexte d'édition et le gestionnaire dont les événements sont levés.
        /// </summary>
        private void MessageEditForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            MessageEditParameters parameters = (MessageEditParameters)e.Param;

            EditedMessage = null;
            MessagingClientOpeningSendParameter = null;

            Module.EditingContext = parameters.EditingContext;
            Module.OnBeforeSendFunction = parameters.MessageManager.OnBeforeSend;
            Module.OnGetReceiversAction = parameters.MessageManager.OnGetReceivers;

            Module.LoadNewMessage(parameters.Message);
            Module.InitializeEditingDocument();
            ShowEditingDocument();

            _knownReceivers.Clear();
            xETBTo.Text = ReceiversToText(Module.CurrentItem.ToDisplayed);
            xETBCarbonCopy.Text = ReceiversToText(Module.CurrentItem.CarbonCopyDisplayed);
            xETBBlindCarbonCopy.Text = ReceiversToText(Module.CurrentItem.BlindCarbonCopyDisplayed);

            var signatures = Module.InstanceFor<IMessageSignatureDataProviderBase>(UIMessageManager.messageSignatureDataProviderDescriptionInternal).GetMessageSignatures();
            if (Module.CheckBusinessResult(signatures))
            {
                xComboBoxSignatures.ItemsSource = signatures.Value;
            }

            // Les erreurs d'un envoi précédent qui a échoué sont montrées à la réouverture.
            Module.CheckBusinessResult(parameters.InternalBusinessResult);
        }

        /// <summary>
        /// Adresses des destinataires d'identifiants donnés, séparées par des points-virgules.
        /// </summary>
        private string ReceiversToText(IEnumerable<Guid> receiverIds)
        {
            var emails = new List<string>();
            foreach (Guid receiverId in receiverIds)
            {
                MessageUserBase receiver = GetReceiver(receiverId);
                if (receiver != null)
                {
                    _knownReceivers[receiverId] = receiver;
                    emails.Add(receiver.EMail);
                }
            }
            return string.Join("; ", emails);
        }

        /// <summary>
        /// Destinataire d'identifiant donné : celui du fournisseur des destinataires, sinon celui du cache des destinataires inconnus.
        /// </summary>
        private MessageUserBase GetReceiver(Guid receiverId)
        {
            var receiverResult = Module.InstanceFor<IMessageReceiverDataProviderBase>(UIMessageManager.messageReceiverDataProviderDescriptionInternal).GetReceiver(receiverId);
            if (Module.CheckBusinessResult(receiverResult) && receiverResult.Value != null)
            {
                return receiverResult.Value;
            }
            return Module.InstanceFor<MessageReceiverUnknownDataProvider>(MessageReceiverUnknownDataProvider.DefaultDescription).GetReceiver(receiverId);
        }

        /// <summary>
        /// Adresses saisies dans une zone de destinataires.
        /// </summary>
        private static List<string> TextToEmails(string text)
        {
            return (text ?? string.Empty).Split(ReceiversSeparators, StringSplitOptions.RemoveEmptyEntries)
                .Select(email => email.Trim())
                .Where(email => email.Length > 0)
                .ToList();
        }

        /// <summary>
        /// Destinataires des adresses données : le destinataire connu de même adresse, sinon un nouveau destinataire.
        /// </summary>
        private List<Receiver> EmailsToReceivers(IEnumerable<string> emails)
        {
            var receivers = new List<Receiver>();
            foreach (string email in emails)
            {
                MessageUserBase known = _knownReceivers.Values.FirstOrDefault(receiver => string.Equals(receiver.EMail, email, StringComparison.OrdinalIgnoreCase));
                Receiver receiverToSend = known as Receiver;
                if (receiverToSend == null)
                {
                    receiverToSend = new Receiver
                    {
                        Id = known != null ? known.Id : Guid.NewGuid(),
                        Label = known != null ? known.Label : email,
                        EMail = email
                    };
                }
                receivers.Add(receiverToSend);
            }
            return receivers;
        }

        /// <summary>
        /// Envoie le message aux destinataires saisis, après le contrôle de leurs adresses.
        /// </summary>
        private void SendButton_Click(object sender, RoutedEventArgs e)
        {
            List<string> to = TextToEmails(xETBTo.Text);
            List<string> carbonCopy = TextToEmails(xETBCarbonCopy.Text);
            List<string> blindCarbonCopy = Module.DisplayMaskTo ? TextToEmails(xETBBlindCarbonCopy.Text) : new List<string>();

            List<string> emailInErrors;
            if (!Module.CheckBusinessResult(MessageHelper.CheckEmailsFormat(to.Concat(carbonCopy).Concat(blindCarbonCopy), out emailInErrors)))
            {
                return;
            }

            Module.SendMessage(EmailsToReceivers(to), EmailsToReceivers(carbonCopy), EmailsToReceivers(blindCarbonCopy));
        }

        /// <summary>
        /// Ferme la fenêtre avec le message envoyé (ou à envoyer par le paramétrage donné).
        /// </summary>
        private void CloseMessageEditForm(Message message, MessagingParameter messagingParameter)
        {
            EditedMessage = message;
            MessagingClientOpeningSendParameter = messagingParameter;
            this.Focus();
            UICommands.Ok.Execute(null, this);
        }

        /// <summary>
        /// Affiche le contenu du document dans le format d'édition.
        /// </summary>
        private void ShowEditingDocument()
        {
            _isUpdatingContent = true;
            try
            {
                xETBContent.Text = Module.EditingContentFormat == MessageContentFormat.Html ? Module.EditingDocument.InnerHtml : Module.EditingDocument.InnerText;
            }
            finally
            {
                _isUpdatingContent = false;
            }
        }

        private void Module_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "EditingContentFormat")
            {
                ShowEditingDocument();
            }
        }

        private void EditingDocument_ContentChanged(object sender, EventArgs e)
        {
            if (!_isUpdatingContent)
            {
                ShowEditingDocument();
            }
        }

        /// <summary>
        /// La saisie du contenu passe dans le document et met le message en édition.
        /// </summary>
        private void ContentTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_isUpdatingContent || Module.CurrentItem == null)
            {
                return;
            }

            _isUpdatingContent = true;
            try
            {
                if (Module.EditingContentFormat == MessageContentFormat.Html)
                {
                    Module.EditingDocument.InnerHtml = xETBContent.Text;
                }
                else
                {
                    Module.EditingDocument.InnerText = xETBContent.Text;
                }
            }
            finally
            {
                _isUpdatingContent = false;
            }
            Module.CurrentItem.IsContentEditing = true;
        }

        #endregion
    }
}
