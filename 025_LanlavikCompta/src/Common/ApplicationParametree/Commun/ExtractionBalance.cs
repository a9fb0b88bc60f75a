using Lanlavik.Compta.Common.DonneeParametrees;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe mappée avec les lignes de balance comptable
    /// </summary>
    [DataContract]
    public class ExtractionBalance
    {
        /// <summary>
        /// le Guid est seulement nécessaire pour le binding en ASP... Il pourra éventuellement disparaitre par la suite
        /// </summary>
        [DataMember]
        [Data.Key]
        public System.Guid Id { get; set; }

        /// <summary>
        /// Numéro de compte 
        /// </summary>
        [DataMember]
        [MappingName(Name = "Compte")]
        public string Compte { get; set; }

        /// <summary>
        /// Libellé du compte comptable
        /// </summary>
        [DataMember]
        [Lanlavik.Compta.Common.DonneeParametrees.MappingName(Name = "LibCompte")]
        public string LibCompte { get; set; }

        /// <summary>
        /// Montant débit à nouveau comptable
        /// </summary>
        [DataMember]
        [MappingName(Name = "ANouveauDeb")]
        public System.Nullable<decimal> ANouveauDeb { get; set; }

        /// <summary>
        /// Montant crédit à nouveau comptable
        /// </summary>
        [DataMember]
        [MappingName(Name = "ANouveauCred")]
        public System.Nullable<decimal> ANouveauCred { get; set; }

        /// <summary>
        /// Montant débit de la période comptable
        /// </summary>
        [DataMember]
        [MappingName(Name = "MvtDeb")]
        public System.Nullable<decimal> MvtDeb { get; set; }

        /// <summary>
        /// Montant crédit de la période comptable
        /// </summary>
        [DataMember]
        [MappingName(Name = "MvtCred")]
        public System.Nullable<decimal> MvtCred { get; set; }

        /// <summary>
        /// Montant débit cumulé
        /// </summary>
        [DataMember]
        [MappingName(Name = "CumDeb")]
        public System.Nullable<decimal> CumDeb { get; set; }

        /// <summary>
        /// Montant crédit cumulé
        /// </summary>
        [DataMember]
        [MappingName(Name = "CumCred")]
        public System.Nullable<decimal> CumCred { get; set; }

        /// <summary>
        /// Montant débit solde calculé à partir de solde débit et solde crédit
        /// Présent uniquement en mode solde (les autres paramètres seront alors null)
        /// </summary>
        [DataMember]
        [MappingName(Name = "SolDeb")]
        public System.Nullable<decimal> SolDeb { get; set; }

        /// <summary>
        /// Montant crédit solde calculé à partir de solde débit et solde crédit
        /// Présent uniquement en mode solde (les autres paramètres seront alors null)
        /// </summary>
        [DataMember]
        [MappingName(Name = "SolCred")]
        public System.Nullable<decimal> SolCred { get; set; }

        /// <summary>
        /// Montant solde
        /// Présent uniquement en mode solde (les autres paramètres seront alors null)
        /// </summary>
        [DataMember]
        [MappingName(Name = "Solde")]
        public System.Nullable<decimal> Solde { get; set; }

        /// <summary>
        /// Montant solde de l'exercice précédent
        /// </summary>
        [DataMember]
        [MappingName(Name = "SoldeN1")]
        public System.Nullable<decimal> SoldeN1 { get; set; }

        /// <summary>
        /// Montant débiteur quantité 1 ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "Qte1Deb")]
        public System.Nullable<decimal> Qte1Deb { get; set; }

        /// <summary>
        /// Montant crédit quantité 1 ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "Qte1Cred")]
        public System.Nullable<decimal> Qte1Cred { get; set; }

        /// <summary>
        /// Solde quantité 1 ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "Qte1")]
        public System.Nullable<decimal> Qte1 { get; set; }

        /// <summary>
        /// Unité de la quantité 1 de la ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "UniteQte1")]
        public string UniteQte1 { get; set; }

        /// <summary>
        /// Montant débiteur quantité 2 ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "Qte2Deb")]
        public System.Nullable<decimal> Qte2Deb { get; set; }

        /// <summary>
        /// Montant crédit quantité 2 ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "Qte2Cred")]
        public System.Nullable<decimal> Qte2Cred { get; set; }

        /// <summary>
        /// Solde quantité 2 ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "Qte2")]
        public System.Nullable<decimal> Qte2 { get; set; }

        /// <summary>
        /// Unité de la quantité 2 de la ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "UniteQte2")]
        public string UniteQte2 { get; set; }

        /// <summary>
        /// Commentaire de la ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "Commentaire")]
        public string Commentaire { get; set; }

        /// <summary>
        /// Champ spécifique aux balances mensuelles : présence d'un VISA
        /// </summary>
        [DataMember]
        [MappingName(Name = "Visa")]
        public bool Visa { get; set; }
    }
}
