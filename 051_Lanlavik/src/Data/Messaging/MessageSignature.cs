using System;

namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Signature ajoutée aux messages électroniques, en texte et en HTML.
    /// </summary>
    [Serializable]
    public class MessageSignature
    {
        [Key]
        public Guid Id { get; set; }

        public string Label { get; set; }

        /// <summary>
        /// Vrai pour la signature proposée par défaut.
        /// </summary>
        public bool IsDefault { get; set; }

        public string ContentText { get; set; }

        public string ContentHtml { get; set; }
    }
}
