using System;
using System.Collections.ObjectModel;
using Lanlavik.Windows.Messaging;

namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Contexte d'édition d'un message : mode d'envoi, paramètres d'envoi permis et paramètre par défaut,
    /// signature par défaut, réponse à un mail reçu et choix des destinataires.
    /// </summary>
    [Serializable]
    public class MessageEditContext
    {
        public MessageEditContext()
        {
            MessageParametersIds = new Collection<Guid>();
        }

        public SendMode SendMode { get; set; }

        /// <summary>
        /// Paramètres d'envoi pouvant être utilisés ; vide, tous le sont.
        /// </summary>
        public Collection<Guid> MessageParametersIds { get; private set; }

        /// <summary>
        /// Paramètres d'envoi principal.
        /// </summary>
        public Guid? MessageParametersDefaultId { get; set; }

        /// <summary>
        /// Vrai si la signature est insérée dans le message dès son ouverture.
        /// </summary>
        public bool DefaultSignature { get; set; }

        /// <summary>
        /// Vrai si le message est une réponse ou le suivi d'un mail reçu.
        /// </summary>
        public bool IsMailReply { get; set; }

        public ReceiversSelectMode ReceiversSelectMode { get; set; }

        /// <summary>
        /// Libellé affiché pour le choix des destinataires.
        /// </summary>
        public string ReceiversSelectModeMessage { get; set; }

        /// <summary>
        /// Copie profonde du contexte, liste des paramètres d'envoi comprise.
        /// </summary>
        public MessageEditContext DeepCopy()
        {
            return CloneableManager.DeepCopy(this);
        }
    }
}
