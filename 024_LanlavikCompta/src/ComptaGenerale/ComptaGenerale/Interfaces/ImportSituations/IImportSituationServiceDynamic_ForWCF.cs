/*
 * Declares a one-operation WCF contract that adds a situation, given as a Periode, to a dossier
 * together with its list of balances, and returns a plain BusinessResult.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations {
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IImportSituationService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IImportSituationServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AjouterSituation(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Periodes.Periode situation, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Balance> listeBalanceSituation);
    }
}
