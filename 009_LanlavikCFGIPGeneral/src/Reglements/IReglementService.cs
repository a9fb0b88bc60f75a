using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    /// Expose les services liés à la gestion des règlements
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IReglementService : IServiceBase
    {
        /// <summary>
        /// Enregistrer un règlement
        /// </summary>
        /// <param name="reglement">Information du règlement</param>
        /// <param name="fournisseurDonneesExternes"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Reglement> Enregistrer(Reglement reglement, IFournisseurDonneesExternesPourReglementsRules fournisseurDonneesExternes);

        /// <summary>
        /// Supprimer un règlement
        /// </summary>
        /// <param name="reglementId">Identifiant du reglement</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult SupprimerReglement(Guid reglementId);

        /// <summary>
        /// Renvoyer la liste de règlement depuis un filtre
        /// </summary>
        /// <param name="filtre">filtre pour les recherches de règlements</param>
        /// <returns>la liste des règlements</returns>
        [OperationContract]
        BusinessResult<List<Reglement>> LireListeReglements(ReglementFiltre filtre);

        /// <summary>
        /// Verrouiller un reglement
        /// </summary>
        /// <param name="reglementId">Identifiant du reglement</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult VerrouillerReglement(Guid reglementId);
    }
}
