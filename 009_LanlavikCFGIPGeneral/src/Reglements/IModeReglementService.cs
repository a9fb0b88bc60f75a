using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    /// Interface des services sur les modes de règlement. 
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IModeReglementService : IServiceBase
    {
        /// <summary>
        /// Ajouter une liste de mode de réglement
        /// </summary>
        /// <param name="listeModeReglementAjoutes">Liste des modes de réglements à ajouter</param>
        /// <returns>retourne si operationOk = false un message d'erreur associé</returns>
        [OperationContract]
        BusinessResult AjouterListeModeReglement(List<ModeReglement> listeModeReglementAjoutes);

        /// <summary>
        /// Mettre à jour des modes de réglements
        /// </summary>
        /// <param name="listeModeReglementModifies"></param>
        /// <returns>retourne si operationOk = false un message d'erreur associé</returns>
        [OperationContract]
        BusinessResult ModifierListeModeReglement(List<ModeReglement> listeModeReglementModifies);

        /// <summary>
        /// Supprimer liste des modes de réglements
        /// </summary>
        /// <param name="listeModeReglement"></param>
        /// <returns>retourne si operationOk = false un message d'erreur associé</returns>
        [OperationContract]
        BusinessResult SupprimerListeModeReglement(List<ModeReglement> listeModeReglement);

        /// <summary>
        /// Obtenir l'identifiant du mode de réglement de l'élément passé en paramètre
        /// </summary>
        /// <param name="typeReglement"></param>
        /// <param name="perimetreId"></param>
        /// <param name="domainId"></param>
        /// <returns>retourne un BusinessResult<Guid> si OperationOk = false un message d'erreur associé</returns>
        [OperationContract]
        BusinessResult<Guid> LireIdentifiantModeReglement(TypeReglement typeReglement, Guid perimetreId, int domainId);

        /// <summary>
        /// Ramener les modes de réglements disponibles sur un périmètre
        /// </summary>
        /// <param name="perimetreId"></param>
        /// <param name="domainId"></param>
        /// <returns>Retourne un BusinessResult<List<Models.ModeReglement>> si OperationOk = false un message d'erreur associé</returns>
        [OperationContract]
        BusinessResult<List<ModeReglement>> LireModeReglementPerimetre(Guid perimetreId, int domainId);

        /// <summary>
        /// Ramener les modes de réglements depuis leurs identifiants
        /// </summary>
        /// <param name="listeModeReglementId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<ModeReglement>> LireModeReglementParId(List<Guid> listeModeReglementId);
    }
}
