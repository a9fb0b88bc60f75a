/*
 * Defines the WCF contract that reads and saves a FiltreAutoInstanciation for a pair of screen and
 * user. Both ids are passed as strings rather than Guids.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    [System.ServiceModel.ServiceContractAttribute(Name="IFiltreAutoInstanciationService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IFiltreAutoInstanciationServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<FiltreAutoInstanciation> ObtenirDernierFiltre(string ecranId, string utilisateurId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerFiltre(string ecranId, string utilisateurId, FiltreAutoInstanciation filtre);
    }
}
