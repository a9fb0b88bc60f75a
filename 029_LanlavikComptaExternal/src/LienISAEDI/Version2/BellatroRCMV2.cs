using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Déclaration des revenus de capitaux mobiliers
    /// </summary>
    [DataContract]
    public class BellatroRCMV2 : BellatroDeclarationBaseV2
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
