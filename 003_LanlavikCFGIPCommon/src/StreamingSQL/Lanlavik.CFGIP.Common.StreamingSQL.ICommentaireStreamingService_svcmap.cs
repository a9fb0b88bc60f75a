/*
 * Declares the WCF contract for comments, carried through streaming parameter types. The two load
 * operations return a StreamResponse, while delete and save return a ResponseBase. Single-comment
 * operations take CommentaireStreamParameters, and the list load takes
 * CommentaireListeStreamParameters.
 */
namespace Lanlavik.CFGIP.Common.StreamingSQL {
    using System.Web.Services;
    using System.Xml.Serialization;

    
    [System.ServiceModel.ServiceContractAttribute(Name="ICommentaireStreamingService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ICommentaireStreamingServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.ServiceModel.Streaming.StreamResponse ChargerCommentaire(Lanlavik.CFGIP.Common.CommentaireStreamParameters unCommentaireStreamParameters);
        
        /// <summary>
        /// Takes CommentaireListeStreamParameters under the same parameter name the single-comment
        /// operations use.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.ServiceModel.Streaming.StreamResponse ChargerListeCommentaire(Lanlavik.CFGIP.Common.CommentaireListeStreamParameters unCommentaireStreamParameters);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.ServiceModel.Streaming.ResponseBase SupprimerCommentaire(Lanlavik.CFGIP.Common.CommentaireStreamParameters unCommentaireStreamParameters);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerCommentaire(Lanlavik.CFGIP.Common.CommentaireStreamParameters unCommentaireStreamParameters);
    }
}
