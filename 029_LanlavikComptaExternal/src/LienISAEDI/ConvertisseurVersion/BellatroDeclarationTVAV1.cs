using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Déclaration de TVA
    /// </summary>
    [DataContract]
    public class BellatroDeclarationTVAV1 : BellatroDeclarationBaseV1
    {
        /// <summary>
        /// Type de déclaration de TVA
        /// </summary>
        [DataMember]
        public string TypeDeclarationTVA { get; set; }

        /// <summary>
        /// Début de la période déclarée
        /// </summary>
        [DataMember]
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Fin de la période déclarée
        /// </summary>
        [DataMember]
        public DateTime? DateFin { get; set; }

        /// <summary>
        /// TVA à payer
        /// </summary>
        [DataMember]
        public double TVAAPayer { get; set; }

        /// <summary>
        /// Crédit de TVA
        /// </summary>
        [DataMember]
        public double CreditTVA { get; set; }

        /// <summary>
        /// Remboursement demandé
        /// </summary>
        [DataMember]
        public double RemboursementDemande { get; set; }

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
