using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Contient la description d'un compte avec également les commentaires attachés 
    /// </summary>
    [DataContract]
    public class CompteCommentairePeriode : ICommentaireRevision
    {
        /// <summary>
        /// Compte id
        /// </summary>
        [DataMember]
        public Guid CompteId { get; set; }

        /// <summary>
        /// Un commentaire client à le flag supervision
        /// </summary>
        [DataMember]
        public bool? EstCommentaireSupervision { get; set; }

        /// <summary>
        /// Periode identifiant
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Compte visible suite a application du filtre des commentaires de révision (à "Oui" si un commentaire au moins du compte répond au filtre)
        /// </summary>
        [DataMember]
        public bool EstVisibleFiltreRevision { get; set; }

        /// <summary>
        /// Commentaire révision 
        /// </summary>
        [DataMember]
        public CommentaireRevision Commentaire { get; set; }

    }
}
