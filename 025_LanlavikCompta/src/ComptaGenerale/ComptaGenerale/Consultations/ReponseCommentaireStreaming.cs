using Lanlavik.ServiceModel.Streaming;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Réponse pour le Streaming des commentaires
    /// </summary>
    [MessageContract]
    public class ReponseCommentaireStreaming : ResponseBase
    {
        /// <summary>
        /// Liste des comptes (liste de commentaires + liste de visas)
        /// </summary>
        [MessageHeader]
        public List<CompteStreaming> ListeCompte { get; set; }
    }
}
