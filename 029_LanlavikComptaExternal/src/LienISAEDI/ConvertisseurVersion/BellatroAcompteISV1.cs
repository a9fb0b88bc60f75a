using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Acompte d'impôt sur les sociétés
    /// </summary>
    [DataContract]
    public class BellatroAcompteISV1 : BellatroDeclarationBaseV1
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
