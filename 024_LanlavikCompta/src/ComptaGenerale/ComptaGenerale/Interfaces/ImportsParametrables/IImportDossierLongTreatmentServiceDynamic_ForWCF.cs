/*
 * Declares the WCF contract for the long-running parts of a parametrable import: generating
 * accounting entries, deleting entries produced by an import, and creating chart-of-accounts
 * accounts. Two operations take the ParamCollaboratif also used by the column contract, while the
 * deletion takes its own parameter type from the External namespace.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IImportDossierLongTreatmentService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IImportDossierLongTreatmentServiceDynamic_ForWCF {
        
        /// <summary>
        /// The return type comes from the External namespace and carries a V1 suffix, as do the
        /// deletion's parameter and result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportEcrituresRetourV1> GenererEcritureComptable(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.SuppressionEcrituresRetourV1> SupprimerEcrituresSuivantImport(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.SuppressionEcrituresParamV1 ecritureSuppressionParam);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentReport> CreerComptesPlanComptable(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramImportsDossiers);
    }
}
