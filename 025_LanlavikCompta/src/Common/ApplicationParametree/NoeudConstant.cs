using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Classe DTO d'échange d'un noeud constante.
    /// </summary>
    [DataContract, Serializable]
    public class NoeudConstant : Noeud
    {
        /// <summary>
        /// Valeur de la constante.
        /// </summary>
        [DataMember]
        public object Valeur { get; set; }
    }
}
