namespace Lanlavik.Progiciel.Startup
{
    /// <summary>
    /// Interface utilisée pour spécifier les paramètres d'authentification avec le mode OnlyByCode
    /// </summary>
    public interface IByCodeAuthenticationInfoProvider
    {
        /// <summary>
        /// Obtenir les paramètres d'authentification
        /// </summary>
        /// <returns>Paramètres d'authentification</returns>
        ByCodeAuthenticationInfo GetAuthenticationInfo();
    }
}
