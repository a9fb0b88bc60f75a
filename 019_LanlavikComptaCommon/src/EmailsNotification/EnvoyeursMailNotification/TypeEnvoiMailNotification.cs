namespace Lanlavik.Compta.Common.EmailsNotification.EnvoyeursMailNotification
{
   /// <summary>
   /// Chooses the sender: SMTP or the ServeurTalsavex web service.
   /// </summary>
   public enum TypeEnvoiMailNotification
    {
        SMTP,
        ServeurTalsavex
    }

    /// <summary>
    /// Type de contenu pour l'email
    /// </summary>
    public enum TypeFormatCorpsEmail
    {
        TexteBrut,
        HTML
    }
}
