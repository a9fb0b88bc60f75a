using Lanlavik.ServiceModel.Streaming;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Représente une liste de compte avec pour chacun d'eux la liste des commentaires, et de visas 
    /// </summary>
    [MessageContract]
    public class CompteStreaming : ResponseBase
    {
        /// <summary>
        /// Contient le Guid du compte
        /// </summary>
        [MessageHeader]
        public Guid CompteId { get; set; }

        /// <summary>
        /// Contient la liste des document visé pour le compte 
        /// </summary>
        [MessageHeader]
        public List<string> ListeDocuments { get; set; }

        /// <summary>
        /// Contient la liste des commentaires de compte
        /// </summary>
        [MessageHeader]
        public List<CommentaireStreaming> ListeCommentaire { get; set; }
    }
}
