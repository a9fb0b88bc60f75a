using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
    /// <summary>
    /// Service d'extraction et d'intégration côté serveur
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IExtractionIntegrationService : IServiceBase
    {
        /// <summary>
        /// Supprime le répertoire de travail du traitement sur le serveur
        /// </summary>
        [OperationContract]
        BusinessResult SupprimerRepertoireTravail(Guid identifiantTraitement);
    }
}
