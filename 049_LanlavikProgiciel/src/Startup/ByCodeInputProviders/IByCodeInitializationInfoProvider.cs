namespace Lanlavik.Progiciel.Startup.ByCodeInputProviders
{
    /// <summary>
    /// Interface representant un gestionnaire des informations d'initialisation de l'application
    /// </summary>
    public interface IByCodeInitializationInfoProvider
    {
        /// <summary>
        /// Gets the specific initialization infos needed by startup.
        /// </summary>
        ByCodeInitializationInfo GetInitializationInfo();
    }
}
