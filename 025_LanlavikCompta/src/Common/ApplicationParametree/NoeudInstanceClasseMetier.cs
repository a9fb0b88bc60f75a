using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Classe DTO d'échange d'un noeud de classe métier.
    /// </summary>
    [DataContract, Serializable]
    public class NoeudInstanceClasseMetier : NoeudInstanceClasseOuNuple
    {
        /// <inheritdoc />
        public override EnumTypeDonnee TypeNoeud { get { return EnumTypeDonnee.InstanceClasseMetier; } }

        /// <summary>
        /// Période relative de la classe métier.
        /// </summary>
        [DataMember]
        public int PeriodeRelative { get; set; }
    }
}
