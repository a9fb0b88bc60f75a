using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Noeud d'une relation entre deux classe métier.
    /// </summary>
    [DataContract, Serializable]
    public class NoeudRelationClasseMetier : NoeudRelationClasseOuNuple
    {
        /// <inheritdoc />
        public override EnumTypeDonnee TypeNoeud { get { return EnumTypeDonnee.InstanceClasseMetier; } }

        /// <summary>
        /// Indique si la relation est une relation inverse.
        /// </summary>
        [DataMember]
        public bool EstRelationInverse { get; set; }

        /// <summary>
        /// Indique si la relation est filtrée.
        /// </summary>
        [DataMember]
        public bool EstRelationFiltree { get; set; }

        /// <summary>
        /// Période relative du noeud de relation.
        /// </summary>
        [DataMember]
        public int PeriodeRelative { get; set; }
    }
}
