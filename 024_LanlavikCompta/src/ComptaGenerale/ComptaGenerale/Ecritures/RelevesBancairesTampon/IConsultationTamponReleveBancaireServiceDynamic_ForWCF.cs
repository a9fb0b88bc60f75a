/*
 * Declares a WCF service contract for consulting and clearing buffered bank statements: two paged
 * queries, a count, a filtered delete and a purge by domain and date. Each operation wraps its
 * answer in a BusinessResult, and the paged ones take a nullable long pagination key.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon {
    
    
    /// <summary>
    /// The contract is exposed as IConsultationTamponReleveBancaireService, so renaming the
    /// interface leaves clients bound, while changing this Name breaks them.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="IConsultationTamponReleveBancaireService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IConsultationTamponReleveBancaireServiceDynamic_ForWCF {
        
        /// <summary>
        /// The pagination key passed in has the same nullable long type as the result's first type
        /// argument, and null is a valid value on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.PaginatedBusinessResult<System.Nullable<long>, System.Collections.Generic.List<ReleveBancaireTamponConsultation>> ChargerListeReleveBancaireEnAttente(FiltreReleveBancaireTampon filtreReleveBancaireTampon, System.Nullable<long> clePagination);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.PaginatedBusinessResult<System.Nullable<long>, System.Collections.Generic.List<ReleveBancaireOperationTamponConsultation>> ChargerListeOperationReleveBancaireTampon(System.Guid compteBancaireId, FiltreReleveBancaireTampon filtreReleveBancaireTampon, System.Nullable<long> clePagination);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<NombreLignesTamponOperationReleveBancaire> CompterOperationReleveBancaireTampon();
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerListeReleveBancaireTampon(System.Collections.Generic.List<System.Guid> listeCompteBancaireId, FiltreReleveBancaireTampon filtre);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EpurerTamponOperationReleveBancaire(int domaineId, System.DateTime dateReference);
    }
}
