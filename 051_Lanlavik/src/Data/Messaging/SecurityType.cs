namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Protocole de sécurité de la connexion au serveur d'envoi des courriels.
    /// </summary>
    public enum SecurityType
    {
        /// <summary>
        /// Connexion non chiffrée.
        /// </summary>
        None,
        /// <summary>
        /// Connexion chiffrée dès l'ouverture (SSL).
        /// </summary>
        SSL,
        /// <summary>
        /// Connexion chiffrée après négociation (TLS, STARTTLS).
        /// </summary>
        TLS,
    }
}
