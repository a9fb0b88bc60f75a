using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Ligne de résultat d'export balance
    /// </summary>
    [DataContract()]
    public class ExportBalanceLigne
    {
        #region Properties

        /// <summary>
        /// Numéro du compte
        /// </summary>
        [DataMember()]
        public string Compte { get; set; }

        /// <summary>
        /// Libellé du compte
        /// </summary>
        [DataMember()]
        public string Libelle { get; set; }

        /// <summary>
        /// Montant de débit cumulé du compte sur l'exercice
        /// </summary>
        [DataMember()]
        public decimal CumulDebit { get; set; }

        /// <summary>
        /// Montant de crédit cumulé du compte sur l'exercice
        /// </summary>
        [DataMember()]
        public decimal CumulCredit { get; set; }

        /// <summary>
        /// Solde de l'exercice n-1 sur le compte
        /// </summary>
        [DataMember()]
        public decimal SoldePMoins1 { get; set; }

        /// <summary>
        /// Variation en pourcentage du solde de l'exercice n-1 sur l'exercice en cours
        /// </summary>
        [DataMember()]
        public decimal VariationPPMoins1Prc { get; set; }

        /// <summary>
        /// Variation en valeur du solde de l'exercice n-1 sur l'exercice en cours
        /// </summary>
        [DataMember()]
        public decimal VariationPPmoins1Valeur { get; set; }

        /// <summary>
        /// Montant de quantite cumulé du compte sur l'exercice - Unite Quantite 1
        /// </summary>
        [DataMember()]
        public decimal CumulQte1 { get; set; }

        /// <summary>
        /// Montant de quantite cumulé du compte sur l'exercice - Unite Quantite 2
        /// </summary>
        [DataMember()]
        public decimal CumulQte2 { get; set; }

        /// <summary>
        /// Commentaire du compte
        /// </summary>
        [DataMember()]
        public string Commentaire { get; set; }

        /// <summary>
        /// Unite Quantite 1
        /// </summary>
        [DataMember()]
        public string UniteQte1 { get; set; }

        /// <summary>
        /// Unite Quantite 2
        /// </summary>
        [DataMember()]
        public string UniteQte2 { get; set; }

        /// <summary>
        /// Indique si le solde du compte est soldé
        /// </summary>
        [DataMember()]
        public TypeSoldeAttendu TypeSoldeAttendu{ get; set; }
        #endregion Properties
    }
}
