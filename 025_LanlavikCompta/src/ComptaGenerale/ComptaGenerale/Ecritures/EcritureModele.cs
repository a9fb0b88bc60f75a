/*
 * Defines the serializable shape of a model entry: header values such as journal code, label,
 * amounts, piece number and date, plus the list of model movements that make it up. Each private
 * field backs exactly one public property, and each property is serialized under a one-letter data
 * member name (A, B, then D through P), so the wire name stays fixed even if the property is
 * renamed. The class holds no logic; callers fill it and read it back, and nothing here checks
 * that debit and credit balance or that the movement list is set.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Représente une écriture modèle.
    /// </summary>
    [DataContract()]
    public class EcritureModele
    {
        #region Propriétés

        /// <summary>
        /// A fresh Guid is assigned when the object is built, so a new model has a non-empty key
        /// before it is stored; setting Id replaces it.
        /// </summary>
        private System.Guid _id = System.Guid.NewGuid();
        /// <summary>
        /// Exposed as DomaineId (member N); it is an int, unlike the Guid identifiers, and stays 0
        /// until set.
        /// </summary>
        private int _domaineId;
        private System.Guid _dossierId;
        /// <summary>
        /// Not initialized, so ListeMouvementModele stays null until a caller or deserializer
        /// assigns a list, and readers must handle null before iterating.
        /// </summary>
        private System.Collections.Generic.List<MouvementModele> _listeMouvement;
        /// <summary>
        /// The journal is held by its code rather than by a Guid, unlike the journal identifier in
        /// a posted entry's base information.
        /// </summary>
        private string _journalCode;
        private string _libelle;
        /// <summary>
        /// Both amounts are nullable, so null and 0 are separate values that consumers must handle
        /// separately.
        /// </summary>
        private System.Nullable<decimal> _montantCredit;
        private System.Nullable<decimal> _montantDebit;
        private string _noPiece;
        private string _compteContrepartieCode;
        private System.Nullable<System.DateTime> _datePiece;
        private System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture> _masqueSaisieEcriture;
        private string _noFacture;
        /// <summary>
        /// Exposed through the DescriptionId property (member O), not under the field's own name.
        /// </summary>
        private System.Guid _modeleDescriptionId;
        /// <summary>
        /// Nullable, so an unset document type serializes as null rather than as the enum's default
        /// value.
        /// </summary>
        private System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeDocument> _typeDocument;

        /// <summary>
        /// Identifiant.
        /// </summary>
        [DataMember(Name = "A")]
        [Key]
        public Guid Id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// Dossier auquel appartient cette écriture.
        /// </summary>
        [DataMember(Name = "B")]
        public Guid DossierId { get { return _dossierId; } set { _dossierId = value; } }

        /// <summary>
        /// Code du journal auquel appartient cette écriture.
        /// </summary>
        [DataMember(Name = "D")]
        public string JournalCode { get { return _journalCode; } set { _journalCode = value; } }

        /// <summary>
        /// Montant au crédit.
        /// </summary>
        [DataMember(Name = "E")]
        public System.Nullable<decimal> MontantCredit { get { return _montantCredit; } set { _montantCredit = value; } }

        /// <summary>
        /// Montant au débit.
        /// </summary>
        [DataMember(Name = "F")]
        public System.Nullable<decimal> MontantDebit { get { return _montantDebit; } set { _montantDebit = value; } }

        /// <summary>
        /// Libellé.
        /// </summary>
        [DataMember(Name = "G")]
        public string Libelle { get { return _libelle; } set { _libelle = value; } }

        /// <summary>
        /// N° de pièce.
        /// </summary>
        [DataMember(Name = "H")]
        public string NoPiece { get { return _noPiece; } set { _noPiece = value; } }

        /// <summary>
        /// EF - non persistant
        /// </summary>
        [DataMember(Name = "I")]
        public string CompteContrepartieCode { get { return _compteContrepartieCode; } set { _compteContrepartieCode = value; } }

        /// <summary>
        /// EF - Non persistant
        /// </summary>
        [DataMember(Name = "J")]
        public System.Nullable<System.DateTime> DatePiece { get { return _datePiece; } set { _datePiece = value; } }

        /// <summary>
        /// EF - Non persistant
        /// </summary>
        [DataMember(Name = "K")]
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture> MasqueSaisieEcriture { get { return _masqueSaisieEcriture; } set { _masqueSaisieEcriture = value; } }
        /// <summary>
        /// EF - Non Persistant
        /// </summary>
        [DataMember(Name = "L")]
        public string NoFacture { get { return _noFacture; } set { _noFacture = value; } }

        /// <summary>
        /// Type de document
        /// </summary>
        [DataMember(Name = "M")]
        public System.Nullable<TypeDocument> TypeDocument { get { return _typeDocument; } set { _typeDocument = value; } }

        /// <summary>
        /// Domaine du modèle.
        /// </summary>
        [DataMember(Name = "N")]
        public int DomaineId { get { return _domaineId; } set { _domaineId = value; } }

        /// <summary>
        /// Description du modèle.
        /// </summary>
        [DataMember(Name = "O")]
        public Guid DescriptionId { get { return _modeleDescriptionId; } set { _modeleDescriptionId = value; } }

        /// <summary>
        /// Mouvement de l'écriture.
        /// </summary>
        [DataMember(Name = "P")]
        public System.Collections.Generic.List<MouvementModele> ListeMouvementModele { get { return _listeMouvement; } set { _listeMouvement = value; } }

        #endregion
    }
}
