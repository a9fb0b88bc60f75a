using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire
{
    /// <summary>
    /// Service de l'archivage réglementaire en flux.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IArchivageReglementaireStreamingService : IServiceBase
    {
        /// <summary>
        /// Convertir en flux les données d'archivage réglementaire.
        /// </summary>
        [OperationContract]
        StreamResponse ConvertirFlux(ArchivageReglementaireParametersBase archivageReglementaireParametersBase);
    }
}
