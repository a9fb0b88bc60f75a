using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Acompte d'impôt sur les sociétés
    /// </summary>
    [DataContract]
    public class BellatroAcompteISV2 : BellatroDeclarationBaseV2
    {
        /// <summary>
        /// Fin de la période déclarée
        /// </summary>
        [DataMember]
        public DateTime? DateFinDeclaration { get; set; }

        /// <summary>
        /// Montant à payer
        /// </summary>
        [DataMember]
        public double MontantAPayer { get; set; }

        /// <summary>
        /// Télépaiement
        /// </summary>
        [DataMember]
        public bool Telepaiement { get; set; }

        /// <summary>
        /// Montant télépayé
        /// </summary>
        [DataMember]
        public double? TeleMontant { get; set; }
    }
}
