using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data.Messaging;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Messaging;

namespace Lanlavik.Windows.Messaging
{
    internal class UIMessageView : EntityViewBase<UIMessage>
    {
        #region Membres

                        /// Map the property "MessageView"
        public static readonly EntityInstanceProperty<UIMessageView> UIMessageViewInstance = new EntityInstanceProperty<UIMessageView>();
        /// Map the property "MessageView.Message"
        public static readonly EntityReferenceProperty<UIMessageView, Message, MessageView> MessageProperty = new EntityReferenceProperty<UIMessageView, Message, MessageView>("Message");
        /// Map the property "MessageView.ContentFormat"
        public static readonly EntityValueProperty<UIMessageView, MessageContentFormat> ContentFormatProperty = new EntityValueProperty<UIMessageView, MessageContentFormat>("ContentFormat");
        /// Map the property "MessageView.LastMessageModelLabel"
        public static readonly EntityValueProperty<UIMessageView, string> LastMessageModelLabelProperty = new EntityValueProperty<UIMessageView, string>("LastMessageModelLabel");
        /// Map the property "MessageView.ToDisplayed"
        public static readonly EntityListPrimitiveProperty<UIMessage, UIMessageView, System.Guid> ToDisplayedProperty = new EntityListPrimitiveProperty<UIMessage, UIMessageView, System.Guid>("ToDisplayed");
        /// Map the property "MessageView.CarbonCopyDisplayed"
        public static readonly EntityListPrimitiveProperty<UIMessage, UIMessageView, System.Guid> CarbonCopyDisplayedProperty = new EntityListPrimitiveProperty<UIMessage, UIMessageView, System.Guid>("CarbonCopyDisplayed");
        /// Map the property "MessageView.BlindCarbonCopyDisplayed"
        public static readonly EntityListPrimitiveProperty<UIMessage, UIMessageView, System.Guid> BlindCarbonCopyDisplayedProperty = new EntityListPrimitiveProperty<UIMessage, UIMessageView, System.Guid>("BlindCarbonCopyDisplayed");
        /// Map the property "MessageView.IsContentEditing"
        public static readonly ViewValueProperty<UIMessageView, bool> IsContentEditingProperty = new ViewValueProperty<UIMessageView, bool>("IsContentEditing", ViewPropertyOptions.NeedEdit);
        /// Map the property "MessageView.MessageParameterId"
        public static readonly ViewValueProperty<UIMessageView, Guid> MessageParameterIdProperty = new ViewValueProperty<UIMessageView, Guid>("MessageParameterId");
        
        #endregion

        #region Proprietés

        #region Publique

        /// <summary>
        /// Message
        /// </summary>
        public MessageView Message
        {
            get { return GetValue(MessageProperty); }
        }

        /// <summary>
        /// Format du message (texte, HTML, étendu)
        /// </summary>
        public MessageContentFormat ContentFormat
        {
            get { return this.GetValue(ContentFormatProperty); }
            set { this.SetValue(ContentFormatProperty, value); }
        }

        /// <summary>
        /// Libellé du dernier modèle chargé
        /// </summary>
        public string LastMessageModelLabel
        {
            get { return this.GetValue(LastMessageModelLabelProperty); }
            set { this.SetValue(LastMessageModelLabelProperty, value); }
        }

        /// <summary>
        /// Liste des destinataires
        /// </summary>
        public IList<Guid> ToDisplayed
        {
            get { return GetValue(ToDisplayedProperty); }
            set { SetValue(ToDisplayedProperty, value); }
        }

        /// <summary>
        /// Liste des destinataires en copie
        /// </summary>
        public IList<Guid> CarbonCopyDisplayed
        {
            get { return GetValue(CarbonCopyDisplayedProperty); }
            set { SetValue(CarbonCopyDisplayedProperty, value); }
        }

        /// <summary>
        /// Liste des destinataires en copie cachée
        /// </summary>
        public IList<Guid> BlindCarbonCopyDisplayed
        {
            get { return GetValue(BlindCarbonCopyDisplayedProperty); }
            set { SetValue(BlindCarbonCopyDisplayedProperty, value); }
        }

        /// <summary>
        /// Contient les paramètres d'envoi du message.
        /// </summary>
        public MessagingParameter MessagingAccountParameter { get; set; }

        /// <summary>
        /// Indique si l'utilisateur est en cours d'édition du message
        /// NeedEdit = true, indique que la vue va chercher à passe dans un état d'édition lors de la recherche de certaines données.
        /// </summary>
        public bool IsContentEditing
        {
            get { return this.GetValue(IsContentEditingProperty); }
            set { this.SetValue(IsContentEditingProperty, value); }
        }

        /// <summary>
        /// Id du paramétre utilisé pour l'envoi du message
        /// </summary>
        public Guid MessageParameterId
        {
            get
            {
                return this.GetValue(MessageParameterIdProperty); 
            }
            set
            {
                this.SetValue(MessageParameterIdProperty, value);  
            }
        }
        #endregion

        #region Privée

        /// <summary>
        /// Indique si le titre du message doit être saisi.
        /// </summary>
        [Lanlavik.Data.DependOn("MessageParameterId")]
        public bool IsTitleRequired
        {
            get
            {
                // Le titre est éditable lorsque l'on envoi le message avec le compte Messagerie (Microsoft outlook ou Lotus Notes)
                bool returnValue = false;

                // Both an id and a loaded setting are required; otherwise the title is not
                // required. MessagingAccountParameter is a plain property outside the DependOn
                // tracking, so only a change to MessageParameterId refreshes this value.
                if (!MessageParameterId.IsNullOrEmpty() && this.MessagingAccountParameter != null)
                {
                    // Required for messaging-client accounts, or when the messaging window is not
                    // shown and the user cannot type a title there.
                    returnValue = (this.MessagingAccountParameter.AccountType == AccountType.MAPI)
                                  || (this.MessagingAccountParameter.DisplayMessagingWindows == false);
                }

                return returnValue;
            }
        }

        #region Edition de l'éditeur HTML.

        /// <summary>
        /// Permet l'inistialisation de l'apparence de l'éditeur de message HTML.
        /// </summary>
        [Lanlavik.Data.DependOn("MessageParameterId")]
        public RightType HtmlEditRight
        {
            get
            {
                RightType returnValue = RightType.ReadOnly;

                // Read-only until a setting is both chosen and loaded; otherwise the right comes
                // from the helper.
                if (!MessageParameterId.IsNullOrEmpty() && this.MessagingAccountParameter != null)
                {
                    returnValue = MessagingHelper.GetHtmlEditRight(this.MessagingAccountParameter);
                }

                return returnValue;
            }
        }
        #endregion

        #endregion

        #endregion

        #region Constructeur

        static UIMessageView()
        {
            // Registered once in the static constructor so every instance's validation runs the
            // receiver check.
            UIMessageViewInstance.Validating += UIMessageViewInstance_Validating;
        }

        #region méthodes événementielles

        private static void UIMessageViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<UIMessage, UIMessageView> e)
        {
            // At least one receiver across To, CC and BCC is required; one in any list is enough.
            // The lists are assumed non-null here.
            if (e.EntityView.ToDisplayed.Any() == false
                && e.EntityView.CarbonCopyDisplayed.Any() == false
                && e.EntityView.BlindCarbonCopyDisplayed.Any() == false)
            {
                e.BusinessResult.AddError(Lanlavik.Data.BusinessErrorKinds.Message.ReceiverRequired, Lanlavik.Data.Internal.ResourceTypes.Framework, "Messaging.MessageEditForm.ReceiverRequired");
            }
        }
        #endregion

        #endregion
    }
}
