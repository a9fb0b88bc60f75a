using Lanlavik.Data;

namespace Lanlavik.ServiceModel.Configuration
{
    /// <summary>
    /// Informations de déploiement de l'application en cours d'exécution.
    /// </summary>
    public static class ConfigDeployment
    {
        /// <summary>
        /// Description de l'application en cours d'exécution (nom, radical, emplacement, versions) ;
        /// renseignée par l'application à son démarrage, null tant qu'elle ne l'a pas été.
        /// </summary>
        public static ApplicationDescription ApplicationInformations { get; set; }
    }
}
