using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// DTO entrant sortant de noeud donnée.
    /// </summary>
    [DataContract, Serializable]
    public abstract class NoeudDonnee : Noeud
    {
        /// <summary>
        /// Guid de la donnée.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Noeud d'instance contient la classe de cette donnée.
        /// </summary>
        [DataMember]
        public NoeudInstanceClasseOuNuple InstancePorteuseAbsolue { get; set; }
    }
}
