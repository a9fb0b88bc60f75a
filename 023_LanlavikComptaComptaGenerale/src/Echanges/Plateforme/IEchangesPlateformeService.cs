using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme
{
    /// <summary>
    /// Interface du service métier des échanges avec la plateforme
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEchangesPlateformeService : IServiceBase
    {
        /// <summary>
        /// Obtient la liste des opérations d'un dossier plateforme.
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="dossier">Dossier plateforme</param>
        /// <param name="dateDebut">Date de début facultative</param>
        /// <param name="dateFin">Date de fin facultative</param>
        /// <returns>BusinessResult contenant un StreamReader</returns>
        [OperationContract]
        BusinessResult<System.IO.StreamReader> ObtenirListeOperation(int domaineId, DossierPlateforme dossier,
            DateTime? dateDebut = null, DateTime? dateFin = null);

        /// <summary>
        /// Supprimer liste operation pour échange.
        /// </summary>
        /// <param name="echangeId">Guid</param>
        /// <param name="statut"></param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult SupprimerListeOperation(int domaineId, DossierPlateforme dossier, Guid echangeId, string statut);

        /// <summary>
        /// Charger dossier plateforme.
        /// </summary>
        /// <param name="codeDossier">string, code du dossier</param>
        /// <returns>BusinessResult<DossierPlateforme></returns>
        [OperationContract]
        BusinessResult<DossierPlateforme> ChargerDossierPlateforme(string codeDossier);

        /// <summary>
        /// Charger liste dossier plateforme.
        /// </summary>
        /// <param name="idsDossiers">List<Guid>, ids des dossiers</param>
        /// <returns>BusinessResult<List<DossierPlateforme>></returns>
        [OperationContract]
        BusinessResult<List<DossierPlateforme>> ChargerListeDossierPlateforme(List<Guid> idsDossiers);

        /// <summary>
        /// Lists reference files matching the given parameters.
        /// </summary>
        [OperationContract]
        BusinessResult<List<Fichier>> ListerFichiersEtalon(ParamListeFichierEtalon param);
        /// <summary>
        /// Takes no arguments and returns only a success or failure result.
        /// </summary>
        [OperationContract]
        BusinessResult InitialiserCommunication();
    }
}
