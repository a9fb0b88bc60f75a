using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// DTO représentant une fonction métier.
    /// </summary>
    [DataContract, Serializable]
    public class NoeudFonctionComptable : Noeud
    {
        /// <summary>
        /// Opérateur de fonction.
        /// </summary>
        [DataMember]
        public EnumOperateurFonctionComptable Operateur { get; set; }

        /// <summary>
        /// Le compte début
        /// </summary>
        [DataMember]
        public Noeud CompteDebut { get; set; }

        /// <summary>
        /// Le compte fin
        /// </summary>
        [DataMember]
        public object CompteFin { get; set; }

        /// <summary>
        /// Le type de solde
        /// </summary>
        [DataMember]
        public EnumTypeDeSolde? TypeDeSolde { get; set; }

        /// <summary>
        /// L'argument de période 
        /// </summary>
        [DataMember]
        public object ArgumentPeriode { get; set; }

        /// <summary>
        /// Le type ou la classe de journaux
        /// </summary>
        [DataMember]
        public object TypeOuClasseJournal { get; set; }

        /// <summary>
        /// Vrai si le noeud peut être décomposé.
        /// </summary>
        public override bool EstDecomposable { get; set; }
    }
}
