using System.IO;


using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive
{
    /// <summary>
    /// Contrat des données nécessaire pour la communication avec la plateforme en réception
    /// </summary>
    public interface IFournisseurDonneesMigrationLiveReception : IFournisseurDonneesMigrationLiveBase
    {
        /// <summary>
        /// Fournir le fichier Migration Live venant de la plateforme
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="domaineId"></param>
        /// <returns></returns>
        BusinessResult<StreamReader> ObtenirFichierMigrationLive(string uri, int domaineId);

        /// <summary>
        /// Traiter le fichier Migration Live
        /// </summary>
        /// <param name="file"></param>
        /// <param name="domaineId"></param>
        BusinessResult TraiterFichier(StreamReader file, int domaineId);
    }
}
