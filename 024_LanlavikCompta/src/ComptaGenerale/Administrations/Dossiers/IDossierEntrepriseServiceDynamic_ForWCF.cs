/*
 * Declares the WCF contract, published as IDossierEntrepriseService rather than under the
 * interface's own name, through which clients save a company dossier and convert between a dossier
 * id and its linked accounting file id. Each operation except the save wraps its answer in a
 * BusinessResult, so the value and the outcome come back together in one reply.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    using System;

    [System.ServiceModel.ServiceContractAttribute(Name="IDossierEntrepriseService")]
    [Lanlavik.ServiceModel.StandardFaults()]
    public interface IDossierEntrepriseServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// The saved dossier is the return value, while its BusinessResult comes back through the
        /// out parameter, which WCF carries in the same reply message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierEntreprise EnregistrerDossierEntp(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierEntreprise dossierEntp, out Lanlavik.Data.BusinessResult businessResult);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ObtenirAccountingFileId(System.Guid dossierId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ObtenirDossierId(System.Guid accountingFileId);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterAccountingFileId(System.Guid dossierId, System.Guid accountingId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<string> ObtenirRepCpta(System.Guid dossierId);
    }
}
