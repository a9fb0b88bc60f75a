using System;

namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Personne d'un message (expéditeur ou destinataire) : son adresse et son libellé.
    /// </summary>
    [Serializable]
    public class MessageUserBase
    {
        [Key]
        public Guid Id { get; set; }

        public string Label { get; set; }

        public string EMail { get; set; }

        /// <summary>
        /// Copie profonde de la personne.
        /// </summary>
        public MessageUserBase DeepCopy()
        {
            return CloneableManager.DeepCopy(this);
        }
    }
}
