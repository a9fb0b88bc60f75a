using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Acompte de taxe sur les salaires
    /// </summary>
    [DataContract]
    public class BellatroAcompteTSV2 : BellatroDeclarationBaseV2
    {
        /// <summary>
        /// Montant à payer
        /// </summary>
        [DataMember]
        public double MontantAPayer { get; set; }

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
