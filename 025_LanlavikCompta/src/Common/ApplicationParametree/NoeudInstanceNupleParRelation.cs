using System.Runtime.Serialization;
using Lanlavik.Data;
using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// DTO d'instance de nuple par relation.
    /// </summary>
    [DataContract, Serializable]
    public class NoeudInstanceNupleParRelation : NoeudInstanceClasseOuNupleParRelation
    {
        /// <inheritdoc />
        public override EnumTypeDonnee TypeNoeud { get { return EnumTypeDonnee.InstanceNuple; } }
    }
}
