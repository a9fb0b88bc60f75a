namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Issue du démarrage du progiciel.
    /// </summary>
    public enum StartedResult
    {
        /// <summary>
        /// Le démarrage s'arrête sur les violations rencontrées : l'application se ferme.
        /// </summary>
        CloseForViolations,

        /// <summary>
        /// L'application doit être relancée (mise à jour à installer, démarrage annulé).
        /// </summary>
        Restart,

        /// <summary>
        /// Démarré, l'utilisateur authentifié.
        /// </summary>
        OkWithAuthentication,

        /// <summary>
        /// Démarré sans authentification.
        /// </summary>
        OkWithoutAuthentication,

        /// <summary>
        /// Connexion par code réussie.
        /// </summary>
        Logged,

        /// <summary>
        /// Connexion par code refusée sur une erreur des données de l'utilisateur.
        /// </summary>
        FailedByUserDataError,

        /// <summary>
        /// Connexion par code refusée : identification inconnue ou invalide.
        /// </summary>
        FailedUnknownOrInvalidIdentification
    }
}
