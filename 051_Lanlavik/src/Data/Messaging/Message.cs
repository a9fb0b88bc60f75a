using System;
using System.Collections.Generic;

namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Message électronique : expéditeur, destinataires, titre, contenu texte ou HTML et pièces jointes.
    /// </summary>
    [Serializable]
    public class Message
    {
        public Message()
        {
            To = new ReceiverCollection();
            CarbonCopy = new ReceiverCollection();
            BlindCarbonCopy = new ReceiverCollection();
            Attachment = new List<MessageAttachment>();
        }

        public Message(Sender sender)
            : this()
        {
            Sender = sender;
        }

        public Sender Sender { get; set; }

        public ReceiverCollection To { get; private set; }

        public ReceiverCollection CarbonCopy { get; private set; }

        public ReceiverCollection BlindCarbonCopy { get; private set; }

        public string Title { get; set; }

        public string ContentText { get; set; }

        public string ContentHtml { get; set; }

        public List<MessageAttachment> Attachment { get; private set; }

        /// <summary>
        /// Copie profonde du message, destinataires et pièces jointes compris.
        /// </summary>
        public Message DeepCopy()
        {
            return CloneableManager.DeepCopy(this);
        }
    }
}
