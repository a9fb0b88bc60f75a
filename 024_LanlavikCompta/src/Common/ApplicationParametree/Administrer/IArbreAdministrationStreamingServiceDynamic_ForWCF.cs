/*
 * Defines a separate WCF contract that takes its branch query packed into one
 * ParametreObtenirParamBranche object. It answers with a StreamResponse instead of a
 * BusinessResult.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
    [System.ServiceModel.ServiceContractAttribute(Name="IArbreAdministrationStreamingService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IArbreAdministrationStreamingServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.ServiceModel.Streaming.StreamResponse ObtenirListeParamBranche(ParametreObtenirParamBranche parametres);
    }
}
