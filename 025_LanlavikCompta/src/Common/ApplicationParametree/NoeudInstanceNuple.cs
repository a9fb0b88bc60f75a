using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// DTO représentant un noeud d'instance de nuple.
    /// </summary>
    [DataContract, Serializable]
    public class NoeudInstanceNuple : NoeudInstanceClasseOuNuple
    {
        /// <inheritdoc />
        public override EnumTypeDonnee TypeNoeud { get { return EnumTypeDonnee.InstanceNuple; } }
    }
}
