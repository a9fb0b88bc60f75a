using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    #region Class EcritureUI

    /// <summary>
    /// Classe agrégeant toutes les propriétés d'information d'une écriture
    /// </summary>
    public class EcritureUI : IEcritureInfosSaisie, IEcritureInfosBase, IEcriture, IEcritureInfosComplementaire, IEcritureCommentaire
    {
        #region Constantes

        /// <summary>
        /// Nom de la propriété ListeMouvement
        /// </summary>
        public const string ListeMouvementPropertyName = "ListeMouvement";

        /// <summary>
        /// Nom de la propriété InfosReleveBancaire
        /// </summary>
        public const string InfosReleveBancairePropertyName = "InfosReleveBancaire";

        /// <summary>
        /// Nom de la propriété JournalId
        /// </summary>
        public const string JournalIdPropertyName = "JournalId";

        /// <summary>
        /// Nom de la propriété CompteContrepartieId
        /// </summary>
        public const string CompteContrepartieIdPropertyName = "CompteContrepartieId";

        /// <summary>
        /// Nom de la propriété ProvenanceEcriture
        /// </summary>
        public const string ProvenanceEcriturePropertyName = "ProvenanceEcriture";

        /// <summary>
        /// Nom de la propriété ListeEcritureRecapTVA
        /// </summary>
        public const string ListeEcritureRecapTVAPropertyName = "ListeEcritureRecapTVA";

        /// <summary>
        /// Nom de la propriété MontantDebit
        /// </summary>
        public const string MontantDebitPropertyName = "MontantDebit";

        /// <summary>
        /// Nom de la propriété MontantCredit
        /// </summary>
        public const string MontantCreditPropertyName = "MontantCredit";

        /// <summary>
        /// Nom de la propriété DatePiece
        /// </summary>
        public const string DatePiecePropertyName = "DatePiece";

        #endregion

        #region VAR

        /// <summary>
        /// Backing fields for the properties below. Each property only reads and writes its field,
        /// with no validation or change notification, so a value set here is returned unchanged.
        /// </summary>
        private string _collaCreation;
        private Nullable<DateTime> _dateCreation;
        private Nullable<DateTime> _dateDerniereModif;
        private Nullable<DateTime> _dateFacture;
        private Nullable<DateTime> _datePiece;
        private Nullable<DateTime> _dateValidation;
        private Guid _dossierId;
        private bool _estExporte;
        private bool _estModifiable;
        private bool _estModifiableTVA;
        private bool _estSaisieLibLibre;
        private bool _estValide;
        private Guid _exerciceId;
        private Guid _id;
        private Guid _journalId;
        private string _libelle;
        /// <summary>
        /// Debit and credit are separate nullable amounts. Null is distinct from zero, so code
        /// reading them must handle the missing case before adding or comparing.
        /// </summary>
        private Nullable<decimal> _montantCredit;
        private Nullable<decimal> _montantDebit;
        private string _noFacture;
        private string _noFiscal;
        private int _noOrdre;
        private string _noPiece;
        private OrigineEcriture _origineEcri;
        private Guid _periodeId;
        private ProvenanceEcriture _provenanceEcriture;
        private string _siteCreation;
        private Nullable<decimal> _tauxChange;
        /// <summary>
        /// The field is named _typeDocId but holds the TypeDocument enum value, not an identifier.
        /// </summary>
        private Nullable<TypeDocument> _typeDocId;
        private Nullable<MasqueSaisieEcriture> _masqueSaisieEcriture;
        /// <summary>
        /// Null until a caller assigns a list. Consumers must check for null before enumerating the
        /// lines.
        /// </summary>
        private List<MouvementUI> _listeMouvement;
        private Nullable<Guid> _compteContrePartieId;
        private Nullable<Guid> _modeReglementId;
        private Nullable<DateTime> _dateEcheance;
        private EcriUiInfosReleveBancaire _infosReleveBancaire;
        private bool _possedeDocumentAssocie;
        /// <summary>
        /// Kept apart from PossedeDocumentAssocie: nothing here keeps the flag and this list in
        /// step.
        /// </summary>
        private List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> _listeDocumentEcriture;
        private string _deviseId;
        /// <summary>
        /// Amounts in the currency given by DeviseId. They sit beside the base amounts, and nothing
        /// in this class converts between them with TauxChange.
        /// </summary>
        private Nullable<decimal> _montantCreditDevise;
        private Nullable<decimal> _montantDebitDevise;
        private string _commentaire;

        #endregion

        #region API ENTITY

        /// <summary>
        /// Liste des documents associés à l'écriture
        /// </summary>
        public List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> ListeDocumentEcriture
        {
            // Returns the stored reference, so changes made through it change this entry's list.
            get
            {
                return _listeDocumentEcriture;
            }
            set
            {
                _listeDocumentEcriture = value;
            }
        }

        /// <summary>
        /// L'écriture possède un document associé
        /// </summary>
        public bool PossedeDocumentAssocie
        {
            // A plain stored flag, set independently of ListeDocumentEcriture's contents.
            get
            {
                return _possedeDocumentAssocie;
            }
            set
            {
                _possedeDocumentAssocie = value;
            }
        }

        /// <summary>
        /// Liste des mouvements
        /// </summary>
        public List<MouvementUI> ListeMouvement
        {
            // Returns the stored list itself, so adding or removing lines through it changes this
            // entry's lines directly.
            get
            {
                return _listeMouvement;
            }
            set
            {
                _listeMouvement = value;
            }
        }

        /// <summary>
        /// Identifiant de l'écriture
        /// </summary>
        [Key]
        public Guid Id
        {
            // The [Key] attribute marks this as the entry's identity, so two instances with the
            // same Id stand for the same entry.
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
        /// Numéro de l'opération
        /// </summary>
        public string NumeroOperation { get; set; }

        /// <summary>
        /// Code de l'opération
        /// </summary>
        public string CodeOperation { get; set; }

        /// <summary>
        /// Id du Dossier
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
        /// Id de l'exercice
        /// </summary>
        public Guid ExerciceId
        {
            get
            {
                return _exerciceId;
            }
            set
            {
                _exerciceId = value;
            }
        }

        /// <summary>
        /// Id du journal
        /// </summary>
        public Guid JournalId
        {
            get
            {
                return _journalId;
            }
            set
            {
                _journalId = value;
            }
        }

        /// <summary>
        /// Montant débit
        /// </summary>
        public Nullable<decimal> MontantDebit
        {
            get
            {
                // Null means no debit amount was given, which is different from a debit of zero.
                return _montantDebit;
            }
            set
            {
                _montantDebit = value;
            }
        }

        /// <summary>
        /// Libellé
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
        /// Montant crédit
        /// </summary>
        public Nullable<decimal> MontantCredit
        {
            get
            {
                // Null means no credit amount was given, which is different from a credit of zero.
                return _montantCredit;
            }
            set
            {
                _montantCredit = value;
            }
        }

        /// <summary>
        /// Nombre de décimales des montants
        /// </summary>
        public int NbDecimalMontant { get; set; }

        /// <summary>
        /// Numéro de la pièce
        /// </summary>
        public string NoPiece
        {
            get
            {
                return _noPiece;
            }
            set
            {
                _noPiece = value;
            }
        }

        /// <summary>
        /// Id de la période
        /// </summary>
        public Guid PeriodeId
        {
            get
            {
                return _periodeId;
            }
            set
            {
                _periodeId = value;
            }
        }

        /// <summary>
        /// Provenance de l'écriture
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
        /// Date de dernière modification
        /// </summary>
        public Nullable<DateTime> DateDerniereModif
        {
            get
            {
                return _dateDerniereModif;
            }
            set
            {
                _dateDerniereModif = value;
            }
        }

        /// <summary>
        /// Opérateur création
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
        /// Date de la pièce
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
        /// Date de validation de l'écriture
        /// </summary>
        public Nullable<DateTime> DateValidation
        {
            get
            {
                return _dateValidation;
            }
            set
            {
                _dateValidation = value;
            }
        }

        /// <summary>
        /// Ecriture exportée
        /// </summary>
        public bool EstExporte
        {
            get
            {
                return _estExporte;
            }
            set
            {
                _estExporte = value;
            }
        }

        /// <summary>
        /// Ecriture modifiable
        /// </summary>
        public bool EstModifiable
        {
            get
            {
                return _estModifiable;
            }
            set
            {
                _estModifiable = value;
            }
        }

        /// <summary>
        /// Ecriture présente dans une déclaration de TVA
        /// </summary>
        public bool EstDansDeclTVA
        {
            get
            {
                // This property reads and writes the field _estModifiableTVA. Its name and its
                // summary speak of a VAT declaration.
                return _estModifiableTVA;
            }
            set
            {
                _estModifiableTVA = value;
            }
        }

        /// <summary>
        /// Ecriture validée
        /// </summary>
        public bool EstValide
        {
            get
            {
                return _estValide;
            }
            set
            {
                _estValide = value;
            }
        }

        /// <summary>
        /// Numéro fiscal
        /// </summary>
        public string NoFiscal
        {
            get
            {
                return _noFiscal;
            }
            set
            {
                _noFiscal = value;
            }
        }

        /// <summary>
        /// Numéro d'ordre
        /// </summary>
        public int NoOrdre
        {
            get
            {
                // An int defaulting to 0 when never set.
                return _noOrdre;
            }
            set
            {
                _noOrdre = value;
            }
        }

        /// <summary>
        /// Origine de l'écriture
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
        /// Taux de change
        /// </summary>
        public Nullable<decimal> TauxChange
        {
            get
            {
                // Null when no exchange rate is set. It is stored on its own, next to DeviseId and
                // the currency amounts.
                return _tauxChange;
            }
            set
            {
                _tauxChange = value;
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
        /// Saisie du libellé libre
        /// </summary>
        public bool EstSaisieLibLibre
        {
            get
            {
                return _estSaisieLibLibre;
            }
            set
            {
                _estSaisieLibLibre = value;
            }
        }

        /// <summary>
        /// Numéro de facture
        /// </summary>
        public string NoFacture
        {
            get
            {
                return _noFacture;
            }
            set
            {
                _noFacture = value;
            }
        }

        /// <summary>
        /// Type de document
        /// </summary>
        public Nullable<TypeDocument> TypeDocument
        {
            get
            {
                // Null means no document type is set.
                return _typeDocId;
            }
            set
            {
                _typeDocId = value;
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
        /// Date de création de l'écriture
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

        /// <summary>
        /// Masque de saisie
        /// </summary>
        public Nullable<MasqueSaisieEcriture> MasqueSaisieEcriture
        {
            get
            {
                // Nullable here, whereas ContexteSaisieEcriture holds a non-nullable mask. Copying
                // this value across needs a fallback for null.
                return _masqueSaisieEcriture;
            }
            set
            {
                _masqueSaisieEcriture = value;
            }
        }

        /// <summary>
        /// Id du compte de contrepartie
        /// </summary>
        public Nullable<Guid> CompteContrepartieId
        {
            get
            {
                // Null when the entry has no counterpart account.
                return _compteContrePartieId;
            }
            set
            {
                _compteContrePartieId = value;
            }
        }

        /// <summary>
        /// Informations de l'écriture relatives au rapprochement bancaire
        /// </summary>
        public EcriUiInfosReleveBancaire InfosReleveBancaire
        {
            get
            {
                // Null for entries without bank-reconciliation data. Check it before reading its
                // members.
                return _infosReleveBancaire;
            }
            set
            {
                _infosReleveBancaire = value;
            }
        }

        /// <summary>
        /// Id du mode de règlement
        /// </summary>
        public Nullable<Guid> ModeReglementId
        {
            get
            {
                return _modeReglementId;
            }
            set
            {
                _modeReglementId = value;
            }
        }

        /// <summary>
        /// Date d'échéance
        /// </summary>
        public Nullable<DateTime> DateEcheance
        {
            get
            {
                return _dateEcheance;
            }
            set
            {
                _dateEcheance = value;
            }
        }

        /// <summary>
        /// Commentaire
        /// </summary>
        public string Commentaire
        {
            get
            {
                return _commentaire;
            }
            set
            {
                _commentaire = value;
            }
        }

        /// <summary>
        /// Devise
        /// </summary>
        public string DeviseId
        {
            get
            {
                return _deviseId;
            }
            set
            {
                _deviseId = value;
            }
        }

        /// <summary>
        /// Montant crédit devise
        /// </summary>
        public Nullable<decimal> MontantCreditDevise
        {
            get
            {
                return _montantCreditDevise;
            }
            set
            {
                _montantCreditDevise = value;
            }
        }

        /// <summary>
        /// Montant débit devise
        /// </summary>
        public Nullable<decimal> MontantDebitDevise
        {
            get
            {
                return _montantDebitDevise;
            }
            set
            {
                _montantDebitDevise = value;
            }
        }

        /// <summary>
        /// Liste des écritures récap TVA
        /// </summary>
        public List<EcritureRecapTVA> ListeEcritureRecapTVA { get; set; }

        /// <summary>
        /// Ecriture verrouillée
        /// </summary>
        public bool EstVerrouillee { get; set; }

        /// <summary>
        /// Récap TVA à afficher
        /// </summary>
        public bool EstRecapTvaAAfficher { get; set; }

        #endregion
    }
    #endregion
}
