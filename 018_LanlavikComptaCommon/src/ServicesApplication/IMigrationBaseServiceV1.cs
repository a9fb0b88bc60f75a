using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ServicesApplication
{
    /// <summary>
    /// Service externe de migration de la base de gestion comptable
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IMigrationBaseServiceV1 : IServiceBase
    {
        /// <summary>
        /// Indique si la base de gestion comptable doit être moulinée
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<bool> DoitMoulinerGC(ExternalContextV1 contexte);
    }
}
