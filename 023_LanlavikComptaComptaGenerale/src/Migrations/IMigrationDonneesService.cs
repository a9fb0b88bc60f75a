namespace Lanlavik.Compta.ComptaGenerale.Migrations
{
    /// <summary>
    /// Interface du service IMigrationDonneesService
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IMigrationDonneesService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Métode principal de migration des données sur un dossier existant (migration depuis le paramétrage du fichier de configuration)
        /// </summary>
        /// <remarks>
        /// On considère la migration réussie s'il y a 0 message rouge dans le résultat d'affichage de la migration
        /// </remarks>
        /// <param name="domaineId">Le domaine à traiter</param>
        /// <param name="dossierId">Le dossier à traiter</param>
        /// <param name="versionMajeureAttendue">Version pour la migration des données dossiers</param>
        /// <param name="versionsDossier">Versions exigées par l'application pour cette migration</param>
        /// <returns>Retourne la version de dossier atteinte ou erreur (dont l'exception IntervalleExceptionException avec le message complet à afficher dans le fichier erreur</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<VersionsDossier> MigrerDonneesDossier(int domaineId, System.Guid dossierId, System.Version versionMajeureAttendue, VersionsDossier versionsDossier);

        /// <summary>
        /// Métode principal de migration des données hors dossier (migration depuis le paramétrage du fichier de configuration)
        /// </summary>
        /// <remarks>
        /// On considère la migration réussie s'il y a 0 message rouge dans le résultat d'affichage de la migration
        /// </remarks>
        /// <param name="domaineId">Le domaine à traiter</param>
        /// <param name="versionDonneesActuelle">La version de données actuelle</param>
        /// <returns>Retourne la version de dossier atteinte ou erreur (dont l'exception IntervalleExceptionException avec le message complet à afficher dans le fichier erreur</returns>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Version> MigrerDonneesHorsDossier(int domaineId, System.Version versionDonneesActuelle);
    }
}
