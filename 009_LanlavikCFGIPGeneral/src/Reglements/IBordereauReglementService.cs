using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    /// Expose les services liés à la gestion des règlements (Bordereaux)
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IBordereauReglementService : IServiceBase
    {
        /// <summary>
        /// Enregistrer un bordereau de règlement en base
        /// </summary>
        /// <param name="bordereau">Information de bordereau du réglement</param>
        /// <returns>Retourne l'image de la donnée en base "BordereauReglement"</returns>
        [OperationContract]
        BusinessResult<BordereauReglement> EnregistrerBordereauReglement(BordereauReglement bordereau, IFournisseurDonneesExternesPourReglementsRules fournisseurDonneesExternes);

        /// <summary>
        /// Supprimer un bordereau de règlement depuis le GUID
        /// </summary>
        /// <param name="id">Identifiant du bordereau de réglement</param>
        /// <returns>Résultat de suppression</returns>
        [OperationContract]
        BusinessResult SupprimerBordereauReglement(Guid id);

        /// <summary>
        /// Verrouiller un reglement
        /// </summary>
        /// <param name="id">Identifiant du reglement</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult VerrouillerBordereauReglement(Guid id);

        /// <summary>
        /// Obtenir la liste des bordereaux règlement d'un compte tiers/période des mouvements
        /// </summary>
        /// <param name="filtre">filtre pour les recherches de bordereau</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<BordereauReglement>> LireListeBordereaux(BordereauReglementFiltre filtre);
    }
}
