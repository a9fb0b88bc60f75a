using System;

namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Pièce jointe d'un message : le fichier et son libellé.
    /// </summary>
    [Serializable]
    public class MessageAttachment
    {
        public string Label { get; set; }

        /// <summary>
        /// Chemin complet du fichier joint.
        /// </summary>
        public string Path { get; set; }
    }
}
