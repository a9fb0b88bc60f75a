using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Classe DTO representant d'un noeud de type opérateur unaire.
    /// </summary>
    [DataContract, Serializable]
    public class NoeudUnaire : Noeud
    {
        /// <summary>
        /// Opérateur du noeud unaire.
        /// </summary>
        [DataMember]
        public EnumOperateurUnaire Operateur { get; set; }

        /// <summary>
        /// Fils du noeud unaire.
        /// </summary>
        [DataMember]
        public Noeud Fils { get; set; }
    }
}
