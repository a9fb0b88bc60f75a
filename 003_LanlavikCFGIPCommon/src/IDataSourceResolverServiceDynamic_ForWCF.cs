/*
 * Declares a WCF contract published as IDataSourceResolverService with three operations that each
 * return a bool. FindDataSource also hands back a string through its out parameter, which WCF
 * carries in the reply message.
 */
namespace Lanlavik.CFGIP.Common {
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    [System.ServiceModel.ServiceContractAttribute(Name = "IDataSourceResolverService")]
    public interface IDataSourceResolverServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        bool FindDataSource(string baseName, out string dataSource);

        [System.ServiceModel.OperationContractAttribute()]
        bool FindAndDefineDataSource(string baseName);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool IsMultiInstanceSQLServer();
    }
}
