using System.Runtime.Serialization;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Classe DTO de noeud pour une instance de classe ou de Nuple qui passe par une relation.
    /// </summary>
    [DataContract, Serializable]
    public abstract class NoeudInstanceClasseOuNupleParRelation : NoeudInstanceClasseOuNuple
    {
        /// <summary>
        /// Noeud de formule représentant la relation utilisée pour aller chercher l'instance.
        /// </summary>
        [DataMember]
        public NoeudRelationClasseOuNuple NoeudRelation { get; set; }
    }
}
