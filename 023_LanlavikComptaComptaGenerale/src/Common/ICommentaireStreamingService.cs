using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// Streaming WCF contract for comments and their attached documents, filtered by account and
    /// period. It takes StreamParameters and returns a StreamResponse instead of a BusinessResult,
    /// so large result sets are streamed rather than sent as one message.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICommentaireStreamingService : IServiceBase
    {
        /// <summary>
        /// Charger la liste des commentaires rattachés au compte et à la période avec des documents liés au code commentaire
        /// </summary>
        /// <param name="parametreStreaming">Paramètres de filtre de l'extraction sur la base</param>
        /// <returns>Le stream de données renseigné</returns>
        [OperationContract]
        StreamResponse ChargerListeCommentaireEtDocComptePeriode(StreamParameters parametreStreaming);
    }
}
