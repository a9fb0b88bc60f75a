namespace Lanlavik
{
    /// <summary>
    /// Type de compte de messagerie utilisé pour l'envoi des courriels.
    /// </summary>
    public enum AccountType
    {
        /// <summary>
        /// Client de messagerie du poste (MAPI).
        /// </summary>
        MAPI,
        /// <summary>
        /// Serveur SMTP.
        /// </summary>
        SMTP,
        /// <summary>
        /// Compte POP3 (envoi par son serveur SMTP).
        /// </summary>
        POP3,
        /// <summary>
        /// Messagerie en ligne.
        /// </summary>
        Cloud,
        /// <summary>
        /// Adresse de messagerie libre accès.
        /// </summary>
        LibreAccess,
        /// <summary>
        /// Boîte aux lettres partagée.
        /// </summary>
        SharedMailBox,
        /// <summary>
        /// Compte de carte de crédit (relevés OFX).
        /// </summary>
        CC,
    }
}
