namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Catégorie de destinataires d'un message (celle dont le bouton a été cliqué).
    /// </summary>
    public enum ReceiverKind
    {
        /// <summary>
        /// Destinataires « À ».
        /// </summary>
        To,

        /// <summary>
        /// Destinataires en copie.
        /// </summary>
        CarbonCopy,

        /// <summary>
        /// Destinataires en copie cachée.
        /// </summary>
        BlindCarbonCopy
    }
}
