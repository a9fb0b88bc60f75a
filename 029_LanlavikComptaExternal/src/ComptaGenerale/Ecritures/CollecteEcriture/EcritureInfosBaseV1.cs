using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.CollecteEcriture
{
    /// <summary>
    /// Informations de base d'une écriture échangée
    /// </summary>
    [DataContract]
    public class EcritureInfosBaseV1
    {
        /// <summary>
        /// Identifiant de l'écriture
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Identifiant de la période
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Identifiant du journal
        /// </summary>
        [DataMember]
        public Guid JournalId { get; set; }

        /// <summary>
        /// Date de pièce
        /// </summary>
        [DataMember]
        public DateTime? DatePiece { get; set; }

        /// <summary>
        /// Numéro de pièce
        /// </summary>
        [DataMember]
        public string NoPiece { get; set; }

        /// <summary>
        /// Libellé de l'écriture
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Identifiant du compte de contrepartie
        /// </summary>
        [DataMember]
        public Guid? CompteContrepartieId { get; set; }

        /// <summary>
        /// Montant au débit
        /// </summary>
        [DataMember]
        public decimal? MontantDebit { get; set; }

        /// <summary>
        /// Montant au crédit
        /// </summary>
        [DataMember]
        public decimal? MontantCredit { get; set; }

        /// <summary>
        /// Provenance de l'écriture
        /// </summary>
        [DataMember]
        public ProvenanceEcritureV1 ProvenanceEcriture { get; set; }
    }
}
