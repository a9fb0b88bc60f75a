
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive
{
    /// <summary>
    /// Contrat des données nécessaire pour la communication avec la plateforme
    /// </summary>
    public interface IFournisseurDonneesMigrationLiveBase
    {
        /// <summary>
        /// Notifier la plateforme du résultat de l'envoi
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="etatFichier"></param>
        /// <param name="typeFichierMigrationLive"></param>
        /// <returns></returns>
        BusinessResult ModifierEtatFichier(int domaineId, EtatFichier etatFichier, TypeFichierMigrationLive typeFichierMigrationLive);

        /// <summary>
        /// Fournir l'Uri
        /// </summary>
        /// <returns></returns>
        string GetUri();
    }
}
