using Isaservice = Lanlavik.ServiceModel;
using Isadata = Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// Interface de service pour les Éditions.
    /// </summary>
    [ServiceContract]
    [Isaservice.StandardFaults]
    public interface IEditionsService : Isaservice.IServiceBase
    {
        #region Méthodes métier

        /// <summary>
        /// Vider les tables temporaires (CMC_TMP_LOGS_BRANCHES, CMC_TMP_BRANCHES) depuis la date donnée. 
        /// </summary>
        /// <param name="dossierId">identifiant unique du dossier</param>
        /// <param name="editionId">identifiant unique de l'édition</param>
        /// <returns>En cas d'échec le message remonté par l'exception ou null</returns>
        [OperationContract]
        Isadata.BusinessResult SupprimerTablesTemporaires(Guid dossierId, Guid editionId);

        /// <summary>
        /// Charger la liste des informations relatives aux branches pour le dossier en cours
        /// </summary>
        /// <param name="dossierId">Identifiant unique du dossier</param>
        /// <param name="depuisDomaine">vrai si chargement depuis les travaux d'assistance</param>
        /// <returns>Succès : liste des Log de branche chargé, échec : null </returns>
        [OperationContract]
        Isadata.BusinessResult<List<InfoLogTableBranche>> ChargerListeInfoLogTableBranche(Guid? dossierId, bool depuisDomaine);
        #endregion
    }
}
