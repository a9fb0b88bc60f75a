using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Read-only view of one operation held in the buffer zone. The provenance and the reject
    /// reason are nullable, so an operation may lack either.
    /// </summary>
    [DataContract]
    public class ReleveBancaireOperationTamponConsultation
    {
        #region Attributs

        #region ReleveBancaireOperationTamponConsultation

        /// <summary>
        /// Identifiant de l'opération
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé de l'opération
        /// </summary>
        [DataMember]
        public string LibelleOperation { get; set; }

        /// <summary>
        /// Date de l'opération
        /// </summary>
        [DataMember]
        public DateTime DateOperation { get; set; }

        /// <summary>
        /// Montant HT Crédit de l'opération
        /// </summary>
        [DataMember]
        public decimal? MontantHTCredit { get; set; }

        /// <summary>
        /// Montant HT Débit de l'opération
        /// </summary>
        [DataMember]
        public decimal? MontantHTDebit { get; set; }

        /// <summary>
        /// Provenance du relevé
        /// </summary>
        [DataMember]
        public ProvenanceReleveBancaire? ProvenanceReleveBancaire { get; set; }

        /// <summary>
        /// Date d'import du relevé
        /// </summary>
        [DataMember]
        public DateTime? DateImport { get; set; }

        /// <summary>
        /// Motif du rejet de l'opération
        /// </summary>
        [DataMember]
        public MotifRejetOperationTampon? MotifRejetOperationTampon { get; set; }
        #endregion

        #endregion
    }
}
