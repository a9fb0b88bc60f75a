using System.ServiceModel;

namespace Lanlavik.MaintenanceService.CopiedServiceModel
{
    /// <summary>
    /// Contrat du service de maintenance qui démarre et arrête les services Windows du poste.
    /// </summary>
    [ServiceContract(Name = "IWindowsServicesControllerServiceV1", Namespace = "Lanlavik.MaintenanceService")]
    public interface IWindowsServicesControllerServiceV1
    {
        /// <summary>
        /// Démarre le service Windows <paramref name="name"/>.
        /// </summary>
        [OperationContract]
        void StartService(string name);

        /// <summary>
        /// Arrête le service Windows <paramref name="name"/>.
        /// </summary>
        [OperationContract]
        void StopService(string name);
    }
}
