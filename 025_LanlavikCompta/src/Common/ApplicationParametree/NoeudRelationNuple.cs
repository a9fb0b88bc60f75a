using System.Runtime.Serialization;
using Lanlavik.Data;
using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Noeud d'une relation vers un Nuple.
    /// </summary>
    [DataContract, Serializable]
    public class NoeudRelationNuple : NoeudRelationClasseOuNuple
    {
        /// <inheritdoc />
        public override EnumTypeDonnee TypeNoeud { get { return EnumTypeDonnee.InstanceNuple; } }
    }
}
