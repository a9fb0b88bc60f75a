/*
 * Declares a WCF contract, published as IApplicationInitializationService, whose single
 * request-reply operation takes an application description, instance names and a copy flag and
 * returns a BusinessResult.
 */
namespace Lanlavik.CFGIP.Common {
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    [System.ServiceModel.ServiceContractAttribute(Name = "IApplicationInitializationService")]
    public interface IApplicationInitializationServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult BeforeDomaininitialization(Lanlavik.Data.ApplicationDescription applicationInfo, string[] oldInstances, string newInstance, bool copyDatabaseFiles);
    }
}
