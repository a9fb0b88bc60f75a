namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Paramétrage d'envoi de mails, qui porte les paramètres de messagerie utilisés pour l'envoi.
    /// </summary>
    public interface IParametrageEnvoiMailBase
    {
        MessagingParameter ParametrageOutils { get; set; }
    }
}
