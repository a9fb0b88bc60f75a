using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient
{
    /// <summary>
    /// Contrat du service InformationClientServiceV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IInformationClientServiceV1 : IServiceBase
    {
        /// <inheritdoc />
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2 MettreAJourInformationsClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient.InformationClientV1 informationClient);
    }
}
