namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// Suite donnée par l'utilisateur à une mise à jour proposée.
    /// </summary>
    public enum SetupAction
    {
        /// <summary>
        /// La mise à jour n'est pas installée maintenant.
        /// </summary>
        None,

        /// <summary>
        /// La mise à jour est installée.
        /// </summary>
        PerformSetup
    }
}
