/*
 * WCF contract that saves a DossierEntreprise, maps a dossier Guid to an accounting file Guid in
 * both directions, links the two and reads a dossier's RepCpta string.
 */
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    [ServiceContract]
    [StandardFaults]
    public interface IDossierEntrepriseService : IServiceBase
    {
        /// <summary>
        /// Returns the saved entity directly and reports status through the out BusinessResult,
        /// which WCF sends back in the same reply.
        /// </summary>
        [OperationContract]
        DossierEntreprise EnregistrerDossierEntp(DossierEntreprise dossierEntp, out BusinessResult businessResult);

        /// <summary>
        /// Both lookups return Guid?, so callers must handle a null value.
        /// </summary>
        [OperationContract]
        BusinessResult<Guid?> ObtenirAccountingFileId(Guid dossierId);

        [OperationContract]
        BusinessResult<Guid?> ObtenirDossierId(Guid accountingFileId);

        [OperationContract]
        BusinessResult AjouterAccountingFileId(Guid dossierId, Guid accountingId);

        [OperationContract]
        BusinessResult<string> ObtenirRepCpta(Guid dossierId);

    }

}
