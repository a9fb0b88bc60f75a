/*
 * Declares a WCF contract published as IDomaineOneWayService whose only operation is one-way, so
 * callers send it without awaiting any reply.
 */
namespace Lanlavik.CFGIP.Common {
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    [System.ServiceModel.ServiceContractAttribute(Name = "IDomaineOneWayService")]
    public interface IDomaineOneWayServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay = true)]
        void InitialiserDomaine();
    }
}
