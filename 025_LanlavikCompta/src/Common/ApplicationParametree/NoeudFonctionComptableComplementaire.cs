using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// DTO représentant une fonction métier portant sur une seconde plage de comptes.
    /// </summary>
    [DataContract, Serializable]
    public class NoeudFonctionComptableComplementaire : NoeudFonctionComptable
    {
        /// <summary>
        /// Le compte début de la seconde plage
        /// </summary>
        [DataMember]
        public Noeud CompteDebut2 { get; set; }

        /// <summary>
        /// Le compte fin de la seconde plage
        /// </summary>
        [DataMember]
        public Noeud CompteFin2 { get; set; }

        /// <summary>
        /// Le type de solde de la seconde plage
        /// </summary>
        [DataMember]
        public EnumTypeDeSolde? TypeDeSolde2 { get; set; }
    }
}
