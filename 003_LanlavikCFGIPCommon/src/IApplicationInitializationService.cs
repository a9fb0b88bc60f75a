using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Contrat du service ApplicationInitializationService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IApplicationInitializationService : IServiceBase
    {
        ///<summary>
        ///Prépare l'initialisation du domaine de l'application : passage des anciennes instances SQL Server à la nouvelle
        ///</summary>
        [OperationContract]
        BusinessResult BeforeDomaininitialization(ApplicationDescription applicationInfo, string[] oldInstances, string newInstance, bool copyDatabaseFiles);
    }
}
