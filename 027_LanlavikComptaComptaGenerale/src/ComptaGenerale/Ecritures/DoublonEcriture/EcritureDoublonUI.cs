/*
 * Holds one accounting entry reported as a duplicate, as plain get/set properties over private
 * fields with no validation, conversion or change notification. Other code fills instances and
 * reads them back unchanged, and DossierEcritureDoublonUI groups them in a list for each dossier.
 * Unlike that container, this class carries no DataContract or DataMember attributes. Exercice and
 * journal appear as code strings rather than Guid identifiers. Every date is nullable, so an
 * unknown date is null rather than DateTime.MinValue.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.DoublonEcriture
{
    /// <summary>
    /// Classe encapsulant les données de l'écriture contenant un doublon
    /// </summary>
    #region EcritureDoublonUI
    public class EcritureDoublonUI
    {
        /// <summary>
        /// NoPaire is a plain int that defaults to 0; nothing in this class assigns or checks it,
        /// so pairing two entries depends entirely on the code that fills it.
        /// </summary>
        private int _noPaire;
        private string _collaCreation;
        /// <summary>
        /// The five date fields start as null, and no order between the creation, modification,
        /// piece, invoice and validation dates is enforced.
        /// </summary>
        private Nullable<DateTime> _dateCreation;
        private Nullable<DateTime> _dateDerniereModif;
        private Nullable<DateTime> _dateFacture;
        private Nullable<DateTime> _datePiece;
        private Nullable<DateTime> _dateValidation;
        /// <summary>
        /// This DossierId is separate from the DossierId of the containing
        /// DossierEcritureDoublonUI; nothing here keeps the two in step, and each is set on its
        /// own.
        /// </summary>
        private Guid _dossierId;
        /// <summary>
        /// ExerciceCode and JournalCode are strings, so a missing code stays null rather than
        /// failing; nothing here resolves them to identifiers.
        /// </summary>
        private string _exerciceCode;
        /// <summary>
        /// Backs Id, the only property of this class marked with the Key attribute; it stays
        /// Guid.Empty until a caller sets it.
        /// </summary>
        private Guid _id;
        private string _journalCode;
        private string _libelle;
        private int _noOrdre;
        private string _noPiece;
        /// <summary>
        /// The field is named _origineEcri but backs the OrigineEcriture property; an unset value
        /// is the enum's zero value.
        /// </summary>
        private OrigineEcriture _origineEcri;        
        private ProvenanceEcriture _provenanceEcriture;
        private string _siteCreation;

        /// <summary>
        /// Guid de l'écriture
        /// </summary>
        [Key]
        public Guid Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Numéro de la paire de doublons
        /// </summary>
        public int NoPaire
        {
            get
            {
                return _noPaire;
            }
            set
            {
                _noPaire = value;
            }
        }

        /// <summary>
        /// DossierId
        /// </summary>        
        public Guid DossierId
        {
            get
            {
                return _dossierId;
            }
            set
            {
                _dossierId = value;
            }
        }

        /// <summary>
        /// Code de l'exercice
        /// </summary>
        public string ExerciceCode
        {
            get
            {
                return _exerciceCode;
            }
            set
            {
                _exerciceCode = value;
            }
        }

        /// <summary>
        /// Code du journal
        /// </summary>
        public string JournalCode
        {
            get
            {
                return _journalCode;
            }
            set
            {
                _journalCode = value;
            }
        }

        /// <summary>
        /// Libelle informations de base
        /// </summary>
        public string Libelle
        {
            get
            {
                return _libelle;
            }
            set
            {
                _libelle = value;
            }
        }

        /// <summary>
        /// Numéro de la pièce
        /// </summary>
        public string NoPiece
        {
            get
            {
                // NoPiece is kept as a string, so leading zeros or letters survive as typed; it is
                // never parsed.
                return _noPiece;
            }
            set
            {
                _noPiece = value;
            }
        }

        /// <summary>
        /// Provenance appelant 
        /// </summary>
        public ProvenanceEcriture ProvenanceEcriture
        {
            get
            {
                return _provenanceEcriture;
            }
            set
            {
                _provenanceEcriture = value;
            }
        }

        /// <summary>
        /// Date de derniere modification
        /// </summary>
        public Nullable<DateTime> DateDerniereModif
        {
            get
            {
                // This value is not updated when another property changes; the caller must set it
                // itself.
                return _dateDerniereModif;
            }
            set
            {
                _dateDerniereModif = value;
            }
        }

        /// <summary>
        /// Operateur creation
        /// </summary>
        public string CollaCreation
        {
            get
            {
                return _collaCreation;
            }
            set
            {
                _collaCreation = value;
            }
        }

        /// <summary>
        /// Date operation
        /// </summary>
        public Nullable<DateTime> DatePiece
        {
            get
            {
                return _datePiece;
            }
            set
            {
                _datePiece = value;
            }
        }

        /// <summary>
        /// Date de validation de l'ecriture
        /// </summary>
        public Nullable<DateTime> DateValidation
        {
            get
            {
                return _dateValidation;
            }
            set
            {
                // A null DateValidation is the only sign here that an entry has no validation
                // date, because this class has no separate validated flag such as EcritureUI's
                // EstValide.
                _dateValidation = value;
            }
        }


        /// <summary>
        /// Numero d'ordre
        /// </summary>
        public int NoOrdre
        {
            get
            {
                // The int defaults to 0, so an unset order number cannot be told apart from an
                // explicit 0.
                return _noOrdre;
            }
            set
            {
                _noOrdre = value;
            }
        }

        /// <summary>
        /// Origine ecriture
        /// </summary>
        public OrigineEcriture OrigineEcriture
        {
            get
            {
                return _origineEcri;
            }
            set
            {
                _origineEcri = value;
            }
        }

        /// <summary>
        /// Date facture
        /// </summary>
        public Nullable<DateTime> DateFacture
        {
            get
            {
                return _dateFacture;
            }
            set
            {
                _dateFacture = value;
            }
        }


        /// <summary>
        /// Code de la machine en création
        /// </summary>
        public string SiteCreation
        {
            get
            {
                return _siteCreation;
            }
            set
            {
                _siteCreation = value;
            }
        }

        /// <summary>
        ///  Date création de l'écriture
        /// </summary>
        public Nullable<DateTime> DateCreation
        {
            get
            {
                return _dateCreation;
            }
            set
            {
                _dateCreation = value;
            }
        }
    }
    #endregion
}
