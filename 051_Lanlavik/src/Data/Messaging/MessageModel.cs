using System;

namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Modèle de message électronique : titre et contenu réutilisables.
    /// </summary>
    [Serializable]
    public class MessageModel
    {
        [Key]
        public Guid Id { get; set; }

        public string Label { get; set; }

        public string Title { get; set; }

        public string Content { get; set; }

        /// <summary>
        /// Vrai si le contenu est en HTML.
        /// </summary>
        public bool IsHtml { get; set; }

        /// <summary>
        /// Vrai pour le modèle proposé par défaut.
        /// </summary>
        public bool IsDefault { get; set; }
    }
}
