using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Représente les informations de base d'une écriture.
    /// </summary>
    [DataContract()]
    public class EcritureInfosBase : IEcritureInfosBase
    {

        #region Propriétés

        /// <summary>
        /// No field has an initializer. Identifiers default to Guid.Empty, nullables to null and
        /// the enum to its zero value.
        /// </summary>
        private System.Nullable<System.DateTime> _datePiece;
        private System.Guid _exerciceId;
        private System.Guid _id;
        /// <summary>
        /// JournalId is required as a Guid here, while CompteContrepartieId is optional.
        /// </summary>
        private System.Guid _journalId;
        private string _libelle;
        /// <summary>
        /// Nullable amounts. Null means no total was supplied, which is not a zero total.
        /// </summary>
        private System.Nullable<decimal> _montantCredit;
        private System.Nullable<decimal> _montantDebit;
        private string _noPiece;
        private System.Guid _periodeId;
        /// <summary>
        /// When "I" is absent on the wire, the provenance falls back to the enum's zero value.
        /// </summary>
        private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture _provenanceEcriture;
        /// <summary>
        /// Null means the entry has no counterpart account.
        /// </summary>
        private System.Nullable<System.Guid> _compteContrepartieId;

        /// <summary>
        /// Identifiant.
        /// </summary>
        [DataMember(Name = "A")]
        public System.Guid Id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// Identifiant de l'exercice auquel appartient cette écriture.
        /// </summary>
        [DataMember(Name = "B")]
        public System.Guid ExerciceId { get { return _exerciceId; } set { _exerciceId = value; } }

        /// <summary>
        /// Identifiant du journal auquel appartient cette écriture.
        /// </summary>
        [DataMember(Name = "C")]
        public System.Guid JournalId { get { return _journalId; } set { _journalId = value; } }

        /// <summary>
        /// Montant au débit.
        /// </summary>
        [DataMember(Name = "D")]
        public System.Nullable<decimal> MontantDebit { get { return _montantDebit; } set { _montantDebit = value; } }

        /// <summary>
        /// Libellé.
        /// </summary>
        [DataMember(Name = "E")]
        public string Libelle { get { return _libelle; } set { _libelle = value; } }

        /// <summary>
        /// Montant au crédit.
        /// </summary>
        [DataMember(Name = "F")]
        public System.Nullable<decimal> MontantCredit { get { return _montantCredit; } set { _montantCredit = value; } }

        /// <summary>
        /// N° de pièce.
        /// </summary>
        [DataMember(Name = "G")]
        public string NoPiece { get { return _noPiece; } set { _noPiece = value; } }

        /// <summary>
        /// Identifiant de la periode associée à  cette écriture.
        /// </summary>
        [DataMember(Name = "H")]
        public System.Guid PeriodeId { get { return _periodeId; } set { _periodeId = value; } }

        /// <summary>
        /// Provenance.
        /// </summary>
        [DataMember(Name = "I")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture ProvenanceEcriture { get { return _provenanceEcriture; } set { _provenanceEcriture = value; } }

        /// <summary>
        /// Date de la pièce.
        /// </summary>
        [DataMember(Name = "J")]
        public System.Nullable<System.DateTime> DatePiece { get { return _datePiece; } set { _datePiece = value; } }

        /// <summary>
        /// Compte de contrepartie de l'écriture
        /// </summary>
        [DataMember(Name = "K")]
        public Guid? CompteContrepartieId { get { return _compteContrepartieId; } set { _compteContrepartieId = value; } }
        #endregion

    }
}
