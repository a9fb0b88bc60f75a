using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// DTO représentant un noeud ternaire.
    /// </summary>
    [DataContract, Serializable]
    public class NoeudTernaire : Noeud
    {
        /// <summary>
        /// Opérateur du noeud ternaire.
        /// </summary>
        [DataMember]
        public EnumOperateurTernaire Operateur { get; set; }

        /// <summary>
        /// Premier fils du noeud.
        /// </summary>
        [DataMember]
        public Noeud FilsUn { get; set; }

        /// <summary>
        /// Second fils du noeud.
        /// </summary>
        [DataMember]
        public Noeud FilsDeux { get; set; }

        /// <summary>
        /// Troisième fils du noeud.
        /// </summary>
        [DataMember]
        public Noeud FilsTrois { get; set; }
    }
}
