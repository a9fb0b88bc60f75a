using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Ligne du récapitulatif de TVA d'une opération de relevé bancaire échangée
    /// </summary>
    [DataContract]
    public class LigneRecapTVAOperationV1
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'opération du relevé
        /// </summary>
        [DataMember]
        public Guid OperationId { get; set; }

        /// <summary>
        /// Identifiant de la TVA
        /// </summary>
        [DataMember]
        public Guid TVAId { get; set; }

        /// <summary>
        /// Taux de TVA
        /// </summary>
        [DataMember]
        public decimal? Taux { get; set; }

        /// <summary>
        /// Montant de TVA au débit
        /// </summary>
        [DataMember]
        public decimal? MontantDebit { get; set; }

        /// <summary>
        /// Montant de TVA au crédit
        /// </summary>
        [DataMember]
        public decimal? MontantCredit { get; set; }
    }
}
