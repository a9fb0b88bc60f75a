using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.CollecteEcriture
{
    /// <summary>
    /// Ecriture échangée par le service externe d'écritures
    /// </summary>
    [DataContract]
    public class EcritureV1
    {
        /// <summary>
        /// Identifiant de l'écriture
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Informations de base de l'écriture
        /// </summary>
        [DataMember]
        public EcritureInfosBaseV1 EcritureInfosBase { get; set; }

        /// <summary>
        /// Informations complémentaires de l'écriture
        /// </summary>
        [DataMember]
        public EcritureInfosComplementaireV1 EcritureInfosComplementaire { get; set; }

        /// <summary>
        /// Informations de saisie de l'écriture
        /// </summary>
        [DataMember]
        public EcritureInfosSaisieV1 EcritureInfosSaisie { get; set; }

        /// <summary>
        /// Commentaire de l'écriture
        /// </summary>
        [DataMember]
        public EcritureCommentaireV1 EcritureCommentaire { get; set; }

        /// <summary>
        /// Mouvements de l'écriture
        /// </summary>
        [DataMember]
        public List<MouvementV1> ListeMouvement { get; set; }
    }
}
