using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Eléments d'une écriture alimentés par la reconnaissance automatique d'un relevé bancaire.
    /// </summary>
    [DataContract]
    public class EcriInfosReconnaissanceReleveBancaire : IEcriInfosReconnaissanceReleveBancaire
    {
        /// <summary> Le libellé est alimenté. </summary>
        [DataMember]
        public bool EstLibelleAlimente { get; set; }

        /// <summary> Le numéro de pièce est alimenté. </summary>
        [DataMember]
        public bool EstNoPieceAlimente { get; set; }

        /// <summary> La catégorie est alimentée. </summary>
        [DataMember]
        public bool EstCategorieAlimentee { get; set; }

        /// <summary> Le commentaire est alimenté. </summary>
        [DataMember]
        public bool EstCommentaireAlimente { get; set; }
    }
}
