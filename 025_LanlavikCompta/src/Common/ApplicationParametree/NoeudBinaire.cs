using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// Classe DTO d'échange d'un noeud binaire de formule.
    /// </summary>
    [DataContract, Serializable]
    public class NoeudBinaire : Noeud
    {
        /// <summary>
        /// Opérateur binaire du noeud.
        /// </summary>
        [DataMember]
        public EnumOperateurBinaire Operateur { get; set; }

        /// <summary>
        /// Noeud fils de gauche.
        /// </summary>
        [DataMember]
        public Noeud FilsGauche { get; set; }

        /// <summary>
        /// Noeud fils de droite.
        /// </summary>
        [DataMember]
        public Noeud FilsDroit { get; set; }
    }
}
