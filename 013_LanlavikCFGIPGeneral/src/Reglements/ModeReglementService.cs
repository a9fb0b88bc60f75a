/*
 * Exposes payment-mode management as a WCF service by forwarding every call unchanged to the
 * matching static method of ModeReglementDalSql. It adds no checks or logic of its own, so
 * validation, session handling and the choice of domain all happen in the data-access layer.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    /// Implémentation du service WCF de gestion des modes de règlements.
    /// </summary>
    public class ModeReglementService : Lanlavik.ServiceModel.ServiceBase, IModeReglementService
    {
        #region IModeReglementService Membres

        /// <summary>
        /// Null or empty lists are passed on as they are. The data layer then returns without
        /// touching the database.
        /// </summary>
        public BusinessResult AjouterListeModeReglement(List<ModeReglement> listeModeReglementAjoutes)
        {
            return ModeReglementDalSql.AjouterListeModeReglement(listeModeReglementAjoutes);
        }

        public BusinessResult ModifierListeModeReglement(List<ModeReglement> listeModeReglementModifies)
        {
            return ModeReglementDalSql.ModifierListeModeReglement(listeModeReglementModifies);
        }

        public BusinessResult SupprimerListeModeReglement(List<ModeReglement> listeModeReglement)
        {
            return ModeReglementDalSql.SupprimerListeModeReglement(listeModeReglement);
        }

        /// <summary>
        /// The caller's domainId is used as given for this lookup, instead of the service context's
        /// domain.
        /// </summary>
        public BusinessResult<Guid> LireIdentifiantModeReglement(TypeReglement typeReglement, Guid perimetreId, int domainId)
        {
            return ModeReglementDalSql.LireIdentifiantModeReglement(typeReglement, perimetreId, domainId);
        }

        public BusinessResult<List<ModeReglement>> LireModeReglementPerimetre(Guid perimetreId, int domainId)
        {
            return ModeReglementDalSql.LireModeReglementPerimetre(perimetreId, domainId);
        }

        /// <summary>
        /// Unlike the two reads above, this one takes no domain argument. The data layer uses the
        /// service context's domain instead.
        /// </summary>
        public BusinessResult<List<ModeReglement>> LireModeReglementParId(System.Collections.Generic.List<System.Guid> listeModeReglementId)
        {
            return ModeReglementDalSql.LireModeReglementParId(listeModeReglementId);
        }

        #endregion
    }
}
