using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Solde (liquidation) de la taxe sur les salaires
    /// </summary>
    [DataContract]
    public class BellatroSoldeTSV2 : BellatroDeclarationBaseV2
    {
        /// <summary>
        /// Crédit
        /// </summary>
        [DataMember]
        public double? Credit { get; set; }

        /// <summary>
        /// Montant à payer
        /// </summary>
        [DataMember]
        public double? MontantAPayer { get; set; }

        /// <summary>
        /// Remboursement demandé
        /// </summary>
        [DataMember]
        public double? RemboursementDemande { get; set; }

        /// <summary>
        /// Télépaiement
        /// </summary>
        [DataMember]
        public bool TelePaiement { get; set; }

        /// <summary>
        /// Montant télépayé
        /// </summary>
        [DataMember]
        public double? TeleMontant { get; set; }
    }
}
