namespace Lanlavik.Progiciel.ClientLayerInitializationModule.Helper
{
    /// <summary>
    /// Étape courante de la mise à jour de la licence.
    /// </summary>
    public enum ProtectionStep
    {
        /// <summary>
        /// Pas d'étape en cours : la licence n'est pas verrouillée.
        /// </summary>
        DoNotLock,

        /// <summary>
        /// Acceptation des conditions d'utilisation en cours.
        /// </summary>
        AcceptTermsOfUse
    }
}
