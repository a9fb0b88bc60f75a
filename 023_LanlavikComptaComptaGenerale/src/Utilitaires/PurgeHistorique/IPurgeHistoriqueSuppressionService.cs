using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique
{
    /// <summary>
    /// WCF contract for purging deletion history, either across every dossier in the domain's scope
    /// or for a single dossier. The single-dossier variant takes the purge type as a raw int, so
    /// its value must match the enumeration it represents.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IPurgeHistoriqueSuppressionService : IServiceBase
    {
        /// <summary>
        /// Purge les historiques de suppression pour tous les dossiers du périmètre
        /// </summary>
        /// <param name="domaineId">Entier correspondant au domaine de l'application appelante</param>
        /// <param name="filtrePurgeHistoriqueSuppression">Les différentes dates des filtres de purge</param>
        /// <returns>Retourne une erreur en cas d'échec</returns>
        [OperationContract]
        BusinessResult PurgerHistoriquesSuppression(int domaineId, FiltrePurgeHistoriqueSuppression filtrePurgeHistoriqueSuppression);

        /// <summary>
        /// Purge les historiques de suppression pour le dossier concerné
        /// </summary>
        /// <param name="domaineId">Entier correspondant au domaine de l'appelant</param>
        /// <param name="dossierId">Code du dossier concerné </param>
        /// <param name="datePurge">Date au format 10/10/2010 qui correspond à la date de suppresion</param>
        /// <param name="valeurTypePurge">entier correspondant à l'énumération Lanlavik.Compta.ComptaGenerale.Utilitaire.Type avec les filtres</param>
        /// <returns>Retourne une erreur en cas d'échec</returns>
        [OperationContract]
        BusinessResult PurgerHistoriquesSuppressionDossier(int domaineId, Guid dossierId, DateTime datePurge, int valeurTypePurge);
    }
}
