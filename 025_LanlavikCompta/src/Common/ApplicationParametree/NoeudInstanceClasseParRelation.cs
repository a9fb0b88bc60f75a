using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Classe DTO représentant un noeud d'instance de classe métier par relation.
    /// </summary>
    [DataContract, Serializable]
    public class NoeudInstanceClasseParRelation : NoeudInstanceClasseOuNupleParRelation
    {
        /// <inheritdoc />
        public override EnumTypeDonnee TypeNoeud { get { return EnumTypeDonnee.InstanceClasseMetier; } }
    }
}
