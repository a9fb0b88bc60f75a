namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    /// <summary>
    /// Service pour récupérer les modes de règlement
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface IModeReglementService : IServiceBase
    {
        ///<summary>
        /// Charger les modes de règlement
        /// </summary>
        /// <param name="dossierId">Le dossier</param>
        /// <returns><see cref="BusinessResult"/> liste des modes de règlement</returns>
        [OperationContract]
        BusinessResult<List<ModeReglementCO>> ChargerListeModeReglement(Guid dossierId);

        /// <summary>
        /// Charger le mode de règlement
        /// </summary>
        /// <param name="dossierId">Le dossier</param>
        /// <param name="modeReglementId">Le mode de règlement</param>
        /// <returns><see cref="BusinessResult"/> le mode de règlement</returns>
        [OperationContract]
        BusinessResult<ModeReglementCO> ChargerModeReglementParId(Guid dossierId, Guid modeReglementId);
    }
}
