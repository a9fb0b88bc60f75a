using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Classe DTO d'échange d'un noeud de classe ou nuple.
    /// </summary>
    [DataContract, Serializable]
    public abstract class NoeudInstanceClasseOuNuple : Noeud
    {
        /// <summary>
        /// Guid de la classe métier.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Noeud de formule représentant le critère de sélection d'instance.
        /// </summary>
        [DataMember]
        public Noeud CritereSelectionInstance { get; set; }

        /// <summary>
        /// Indique si la classe doit être évaluée sur le moi meme.
        /// </summary>
        [DataMember]
        public bool EstMoiMeme { get; set; }

        /// <summary>
        /// la liste des manipulations d'instance.
        /// </summary>
        [DataMember]
        public List<Noeud> ListeManipulationInstances { get; set; } = new List<Noeud>();
    }
}
