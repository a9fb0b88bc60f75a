using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Déclaration des revenus de capitaux mobiliers
    /// </summary>
    [DataContract]
    public class BellatroRCMV1 : BellatroDeclarationBaseV1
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
