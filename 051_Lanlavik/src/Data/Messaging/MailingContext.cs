namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Contexte d'un envoi par le service d'envoi de messages en nombre : le canal et les identifiants du
    /// service web.
    /// </summary>
    public class MailingContext
    {
        /// <summary>
        /// Canal de l'envoi.
        /// </summary>
        public MailingChannels ChannelToUse { get; set; }

        /// <summary>
        /// Utilisateur du service web d'envoi.
        /// </summary>
        public string UserWebService { get; set; }

        /// <summary>
        /// Mot de passe du service web d'envoi.
        /// </summary>
        public string PwdWebService { get; set; }
    }
}
