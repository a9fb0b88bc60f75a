using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Acompte de TVA
    /// </summary>
    [DataContract]
    public class BellatroAcompteTVAV1 : BellatroDeclarationBaseV1
    {
        /// <summary>
        /// TVA à payer
        /// </summary>
        [DataMember]
        public double TVAAPayer { get; set; }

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
        public double? Telemontant { get; set; }
    }
}
