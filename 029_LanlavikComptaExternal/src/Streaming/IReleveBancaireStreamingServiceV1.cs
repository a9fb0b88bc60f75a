using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Streaming
{
    /// <summary>
    /// Service externe en flux des imports de relevés bancaires - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IReleveBancaireStreamingServiceV1 : IServiceBase
    {
        /// <summary>
        /// Importe un relevé bancaire pour le dossier demandé.
        /// </summary>
        [OperationContract]
        RetourImportReleveBancaireV1 ImporterReleveBancaire(ParamImportReleveBancaireV1 paramImportManuelReleveBancaireV1);
    }
}
