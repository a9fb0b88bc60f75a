using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Acompte de CVAE
    /// </summary>
    [DataContract]
    public class BellatroAcompteCVAEV2 : BellatroDeclarationBaseV2
    {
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
