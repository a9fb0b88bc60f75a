using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    #region Class MouvementUI

    /// <summary>
    /// Classe agrégeant toutes les propriétés d'information d'un mouvement
    /// / !\ Ne pas rajouter des propriétés directement dans cette classe sans concertation !!
    /// </summary>
    public class MouvementUI : IMouvement, IMvtInfosTVA, IMvtInfosComplementaire, IMvtInfosBase, IMvtInfosSaisie, IMvtInfosTVAMontant
    {
        #region VAR

        /// <summary>
        /// Backing fields. Every property simply stores and returns its field, with no checks and
        /// no change notification.
        /// </summary>
        private ClasseEcriture _classeEcriture;
        private string _codeProduit;
        private Guid _compteId;
        private Nullable<DateTime> _date1;
        private Nullable<DateTime> _date2;
        private Nullable<DateTime> _dateDeclTVA;
        private Nullable<DateTime> _dateOrigine;
        private Nullable<DateTime> _datePiece;
        /// <summary>
        /// Links the line to its parent entry. Nothing here checks that it matches an
        /// EcritureUI.Id.
        /// </summary>
        private Guid _ecritureId;
        private Guid _dossierId;
        private bool _estModifiable;
        private bool _estVerrouille;
        private Guid _exerciceId;
        private Guid _id;
        private string _libelle;
        private Nullable<decimal> _montantCredit;
        /// <summary>
        /// Debit and credit are separate nullable amounts. Null differs from zero, so sums must
        /// treat null explicitly.
        /// </summary>
        private Nullable<decimal> _montantDebit;
        private Nullable<decimal> _montantHT;
        private Nullable<decimal> _montantCreditDevise;
        private Nullable<decimal> _montantDebitDevise;
        private Nullable<decimal> _tauxChange;
        private string _deviseId;        
        /// <summary>
        /// VAT amounts are kept apart from the base debit and credit. Nothing in this class derives
        /// one from the other.
        /// </summary>
        private Nullable<decimal> _montantTVACredit;
        private Nullable<decimal> _montantTVADebit;
        private int _noOrdre;
        private string _noPiece;
        private string _numero;
        private Guid _periodeId;
        private ProvenanceMouvement _provenanceMouvement;
        private Nullable<QualifiantMouvement> _qualifiantMvt;
        /// <summary>
        /// Five independent nullable quantities. The properties declaring them are not in numeric
        /// order, which has no effect.
        /// </summary>
        private Nullable<decimal> _quantite1;
        private Nullable<decimal> _quantite2;
        private Nullable<decimal> _quantite3;
        private Nullable<decimal> _quantite4;
        private Nullable<decimal> _quantite5;
        private Nullable<decimal> _tauxProrata;
        private Nullable<decimal> _tauxTVA;
        private Nullable<Guid> _tvaId;
        private Nullable<TypeMouvementTVA> _typeMouvementTVA;
        /// <summary>
        /// Nullable day. Null means no day given. Nothing here bounds the value to a calendar
        /// range.
        /// </summary>
        private Nullable<int> _jour;
        private MvtUiInfosReleveBancaire _infosReleveBancaire;
        /// <summary>
        /// Plain flag, not computed from ListeEcheanceMouvement.
        /// </summary>
        private bool _estEcheanceRenseignee;
        private bool _estIgnoreEncais;

        #endregion

        #region API ENTITY

        /// <summary>
        /// Identifiant du mouvement
        /// </summary>
        [Key]
        public Guid Id
        {
            get
            {
                // [Key] gives the line's identity. Two instances with the same Id stand for the
                // same line.
                return _id;
            }
            set
            {
                _id = value;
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
        /// Numéro echéancier / effet de commerce
        /// </summary>
        public string Numero
        {
            get
            {
                return _numero;
            }
            set
            {
                _numero = value;
            }
        }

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
        /// Numéro d'ordre
        /// </summary>
        public int NoOrdre
        {
            get
            {
                return _noOrdre;
            }
            set
            {
                _noOrdre = value;
            }
        }

        /// <summary>
        /// Montant débit
        /// </summary>
        public Nullable<decimal> MontantDebit
        {
            get
            {
                // Null means no debit entered. It is not the same as zero.
                return _montantDebit;
            }
            set
            {
                _montantDebit = value;
            }
        }

        /// <summary>
        /// Montant Crédit
        /// </summary>
        public Nullable<decimal> MontantCredit
        {
            get
            {
                // Null means no credit entered. It is not the same as zero.
                return _montantCredit;
            }
            set
            {
                _montantCredit = value;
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
        /// Id Ecriture
        /// </summary>
        public Guid EcritureId
        {
            get
            {
                return _ecritureId;
            }
            set
            {
                _ecritureId = value;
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
        /// CompteId
        /// </summary>
        public Guid CompteId
        {
            get
            {
                return _compteId;
            }
            set
            {
                _compteId = value;
            }
        }

        /// <summary>
        /// Classe d'écriture
        /// </summary>
        public ClasseEcriture ClasseEcriture
        {
            get
            {
                return _classeEcriture;
            }
            set
            {
                _classeEcriture = value;
            }
        }

        /// <summary>
        /// Code produit pour le lien avec la solution Produit (Preprod : IFRS16)
        /// </summary>
        public string CodeProduit
        {
            get
            {
                return _codeProduit;
            }
            set
            {
                _codeProduit = value;
            }
        }

        /// <summary>
        /// Date 1 (vocationnel)
        /// </summary>
        public Nullable<DateTime> Date1
        {
            get
            {
                return _date1;
            }
            set
            {
                _date1 = value;
            }
        }

        /// <summary>
        /// Date 2 (vocationnel)
        /// </summary>
        public Nullable<DateTime> Date2
        {
            get
            {
                return _date2;
            }
            set
            {
                _date2 = value;
            }
        }

        /// <summary>
        /// Qualifiant mouvement
        /// </summary>
        public Nullable<QualifiantMouvement> QualifiantMouvement
        {
            get
            {
                return _qualifiantMvt;
            }
            set
            {
                _qualifiantMvt = value;
            }
        }

        /// <summary>
        /// Quantité 1 (vocationnel)
        /// </summary>
        public Nullable<decimal> Quantite1
        {
            get
            {
                return _quantite1;
            }
            set
            {
                _quantite1 = value;
            }
        }

        /// <summary>
        /// Quantité 3 (vocationnel)
        /// </summary>
        public Nullable<decimal> Quantite3
        {
            get
            {
                return _quantite3;
            }
            set
            {
                _quantite3 = value;
            }
        }

        /// <summary>
        /// Quantité 5 (vocationnel)
        /// </summary>
        public Nullable<decimal> Quantite5
        {
            get
            {
                return _quantite5;
            }
            set
            {
                _quantite5 = value;
            }
        }

        /// <summary>
        /// Quantité 2 (vocationnel)
        /// </summary>
        public Nullable<decimal> Quantite2
        {
            get
            {
                return _quantite2;
            }
            set
            {
                _quantite2 = value;
            }
        }

        /// <summary>
        /// Quantité 4 (vocationnel)
        /// </summary>
        public Nullable<decimal> Quantite4
        {
            get
            {
                return _quantite4;
            }
            set
            {
                _quantite4 = value;
            }
        }

        /// <summary>
        /// Mouvement est modifiable 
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
        /// Mouvement est verrouillé 
        /// </summary> 
        public bool EstVerrouille
        {
            get
            {
                return _estVerrouille;
            }
            set
            {
                _estVerrouille = value;
            }
        }


        /// <summary>
        /// Mouvement en montant débit devise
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
        /// Mouvement en montant crédit devise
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
        /// Montant TVA débit
        /// </summary>
        public Nullable<decimal> MontantTVADebit
        {
            get
            {
                return _montantTVADebit;
            }
            set
            {
                _montantTVADebit = value;
            }
        }

        /// <summary>
        /// Montant TVA crédit
        /// </summary>
        public Nullable<decimal> MontantTVACredit
        {
            get
            {
                return _montantTVACredit;
            }
            set
            {
                _montantTVACredit = value;
            }
        }

        /// <summary>
        /// Date origine (vocationnel)
        /// </summary>
        public Nullable<DateTime> DateOrigine
        {
            get
            {
                return _dateOrigine;
            }
            set
            {
                _dateOrigine = value;
            }
        }

        /// <summary>
        /// Montant HT
        /// </summary>
        public Nullable<decimal> MontantHT
        {
            get
            {
                return _montantHT;
            }
            set
            {
                _montantHT = value;
            }
        }

        /// <summary>
        /// Provenance Produit
        /// </summary>
        public ProvenanceMouvement ProvenanceMouvement
        {
            get
            {
                return _provenanceMouvement;
            }
            set
            {
                _provenanceMouvement = value;
            }
        }

        /// <summary>
        /// Taux prorata (vocationnel)
        /// </summary>
        public Nullable<decimal> TauxProrata
        {
            get
            {
                return _tauxProrata;
            }
            set
            {
                _tauxProrata = value;
            }
        }

        /// <summary>
        /// Taux TVA
        /// </summary>
        public Nullable<decimal> TauxTVA
        {
            get
            {
                // Nullable rate, stored as given, with no range check here.
                return _tauxTVA;
            }
            set
            {
                _tauxTVA = value;
            }
        }

        /// <summary>
        /// Date déclaration TVA (vocationnel)
        /// </summary>
        public Nullable<DateTime> DateDeclTVA
        {
            get
            {
                return _dateDeclTVA;
            }
            set
            {
                _dateDeclTVA = value;
            }
        }

        /// <summary>
        /// Code TVA Id
        /// </summary>
        public Nullable<Guid> TVAId
        {
            get
            {
                // Null when the line has no VAT code.
                return _tvaId;
            }
            set
            {
                _tvaId = value;
            }
        }

        /// <summary>
        /// Type mouvement TVA
        /// </summary>
        public Nullable<TypeMouvementTVA> TypeMouvementTVA
        {
            get
            {
                return _typeMouvementTVA;
            }
            set
            {
                _typeMouvementTVA = value;
            }
        }


        /// <summary>
        /// Jour
        /// </summary>
        public Nullable<int> Jour
        {
            get
            {
                return _jour;
            }
            set
            {
                _jour = value;
            }
        }

        #region Informations de rapprochement bancaire

        /// <summary>
        /// Information du mouvement relatif au rapprochement bancaire
        /// </summary>
        public MvtUiInfosReleveBancaire InfosReleveBancaire
        {
            get
            {
                // Null for lines without bank-reconciliation data. Check it before use.
                return _infosReleveBancaire;
            }
            set
            {
                _infosReleveBancaire = value;
            }
        }

        #endregion

		/// <summary>
        /// Indicateur permettant de savoir si l'invite de saisie des échéances a été rapprochée
        /// </summary>
        public bool EstEcheanceRenseignee
        {
            get
            {
                return _estEcheanceRenseignee;
            }
            set
            {
                _estEcheanceRenseignee = value;
            }
        }

        /// <summary>
        /// Liste des échéances du mouvement
        /// </summary>>
        public List<EcheanceMouvementUI> ListeEcheanceMouvement { get; set; }
        
        /// <summary>
        /// Liste des affectations analytiques du mouvement
        /// </summary>>
        public List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.AffectationAnalytiqueMvtUI> ListeAffectationAnalytique { get; set; }

        /// <summary>
        /// Mouvement venant d’un produit social
        /// </summary>
        public bool EstIgnoreEncais
        {
            get
            {
                return _estIgnoreEncais;
            }
            set
            {
                _estIgnoreEncais = value;
            }
        }

        /// <summary>
        /// Exchange rate for this line, null when none is set. It is not used here to compute
        /// MontantDebitDevise or MontantCreditDevise.
        /// </summary>
        public Nullable<decimal> TauxChange
        {
            get
            {
                return _tauxChange;
            }
            set
            {
                _tauxChange = value;
            }
        }

        /// <summary>
        /// Currency of the Devise amounts, stored as a string code, null when unset.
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

        #endregion
    }
    #endregion
}
