/*
 * WCF streaming contract with standard faults for comments: the two load operations answer with a
 * StreamResponse, while delete and save answer with a plain ResponseBase.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common.StreamingSQL
{
    /// <summary>
    /// Contrat du service CommentaireStreamingService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICommentaireStreamingService : IServiceBase
    {
        /// <summary>
        /// Takes a single-comment parameter object, whereas the list load below takes a distinct
        /// list parameter type.
        /// </summary>
        [OperationContract]
        Lanlavik.ServiceModel.Streaming.StreamResponse ChargerCommentaire(Lanlavik.CFGIP.Common.CommentaireStreamParameters unCommentaireStreamParameters);

        [OperationContract]
        Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeCommentaire(Lanlavik.CFGIP.Common.CommentaireListeStreamParameters unCommentaireStreamParameters);

        /// <summary>
        /// Delete and save share the single-comment parameter type with the first load operation.
        /// </summary>
        [OperationContract]
        Lanlavik.ServiceModel.Streaming.ResponseBase SupprimerCommentaire(Lanlavik.CFGIP.Common.CommentaireStreamParameters unCommentaireStreamParameters);

        [OperationContract]
        Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerCommentaire(Lanlavik.CFGIP.Common.CommentaireStreamParameters unCommentaireStreamParameters);
    }
}
