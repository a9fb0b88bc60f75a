namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Canal d'envoi d'un service d'envoi de messages en nombre.
    /// </summary>
    public enum MailingChannels
    {
        /// <summary>
        /// Courrier électronique.
        /// </summary>
        Email
    }
}
