using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Administrations.Licence
{
    /// <summary>
    /// Service externe d'accès aux informations de licence
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ILicenceStreamingServiceV1 : IServiceBase
    {
        /// <summary>
        /// Récupère le flux de la licence secondaire du poste
        /// </summary>
        [OperationContract]
        SimpleStreamResponse ObtientLicenceSecondaire(LicenceSecondaireParametres param);
    }
}
