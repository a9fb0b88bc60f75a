using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// DTO représentant un noeud si...alors..sinon...
    /// </summary>
    [DataContract, Serializable]
    public class NoeudSiAlorsSinon : Noeud
    {
        /// <summary>
        /// Fils représentant la condition.
        /// </summary>
        [DataMember]
        public Noeud FilsSi { get; set; }

        /// <summary>
        /// Fils représentant le retour dans la condition est vrai.
        /// </summary>
        [DataMember]
        public Noeud FilsAlors { get; set; }

        /// <summary>
        /// Fils représentant le retour dans la condition est fausse.
        /// </summary>
        [DataMember]
        public Noeud FilsSinon { get; set; }
    }
}
