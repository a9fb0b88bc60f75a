namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Message de la barre d'état d'un formulaire pour un groupe de messages.
    /// </summary>
    public class MessageBodyManager
    {
        /// <summary>
        /// Texte du message.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Groupe du message.
        /// </summary>
        public StatusMessageGroupEnum StatusMessageGroupEnum { get; set; }
    }
}
