/*
 * Answers cursor-focus questions for the entry-input grids: which column of an entry, movement or
 * bank-statement line takes focus next, and whether the cursor should stop on amount or VAT cells.
 * Each public method first refreshes one or both of the shared representation objects from the UI
 * objects it receives. It then fills a parameter object, or builds an argument list, from rules
 * objects of the entry and movement strategies and from data providers, all resolved through
 * InstanceFor. Finally it delegates to one of four focus rules objects, each created on first use
 * and then kept.
 */
using Lanlavik.Compta.Common.Strategies;

using System.Collections.ObjectModel;

using Lanlavik.Data;

using Microsoft.Windows.Controls;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies
{
    /// <summary>
    /// Holds no focus logic of its own: every decision is made by the rules objects it forwards to.
    /// </summary>
    public class FocusStrategieBase : StrategieBase
    {
        /// <summary>
        /// A single static description shared by every instance; the entry and movement strategies
        /// below are fetched by passing their own StrategieBaseDescription to InstanceFor in the
        /// same way.
        /// </summary>
        private static StrategieDescription<FocusStrategieBase> _strategieBaseDescription = new StrategieDescription<FocusStrategieBase>();

        public static StrategieDescription<FocusStrategieBase> StrategieBaseDescription
        {
            get { return FocusStrategieBase._strategieBaseDescription; }
        }

        #region Variables

        /// <summary>
        /// Created once in the constructor and reused; each method re-initialises them from the UI
        /// objects it is given, so they describe the latest call only.
        /// </summary>
        private RepresentationEcritureUI _representationEcritureUI;
        private RepresentationMvtUI _representationMvtUI;

        /// <summary>
        /// Left null until the matching property is first read, then kept for the lifetime of this
        /// instance.
        /// </summary>
        private FocusUIRules _focusUIRules;
        private EcritureFocusUIRules _ecritureFocusUIRules;
        private MouvementFocusUIRules _mouvementFocusUIRules;
        private ReleveBancaireFocusUIRules _releveBancaireFocusUIRules;

        #endregion

        #region Constructeur

        public FocusStrategieBase()
            : base()
        {
            _representationEcritureUI = new RepresentationEcritureUI();
            _representationMvtUI = new RepresentationMvtUI();
        }

        #endregion

        #region Variables internes

        protected RepresentationEcritureUI RepresentationEcritureUI
        {
            get { return this._representationEcritureUI; }
        }

        protected RepresentationMvtUI RepresentationMvtUI
        {
            get { return this._representationMvtUI; }
        }

        /// <summary>
        /// Resolved through InstanceFor on every read; this class keeps no reference to it.
        /// </summary>
        protected FournisseurDonneesEcriture FournisseurDonneesEcriture
        {
            get { return this.InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription); }
        }

        public DeviseDataProvider FournisseurDonneesDevise
        {
            get { return this.InstanceFor<DeviseDataProvider>(DeviseDataProvider.DefaultDescription); }
        }

        #endregion

        #region Variables publiques

        /// <summary>
        /// Looked up on every read, so the rules read from it below come from whatever instance
        /// InstanceFor returns at call time.
        /// </summary>
        protected EcritureStrategieBase EcritureStrategie
        {
            get
            {
                EcritureStrategieBase ecritureStrategie = this.InstanceFor<EcritureStrategieBase>(EcritureStrategieBase.StrategieBaseDescription);
                return ecritureStrategie;
            }
        }

        protected MouvementStrategieBase MouvementStrategie
        {
            get
            {
                MouvementStrategieBase mouvementStrategie = this.InstanceFor<MouvementStrategieBase>(MouvementStrategieBase.StrategieBaseDescription);
                return mouvementStrategie;
            }
        }

        /// <summary>
        /// Lazy creation: the first read builds the object, and every later read returns that same
        /// one; the three properties below follow the same pattern.
        /// </summary>
        public FocusUIRules FocusUIRules
        {
            get
            {
                if (_focusUIRules != null)
                    return _focusUIRules;
                _focusUIRules = new FocusUIRules();
                return _focusUIRules;
            }
        }

        public EcritureFocusUIRules EcritureFocusUIRules
        {
            get
            {
                if (_ecritureFocusUIRules != null)
                    return _ecritureFocusUIRules;
                _ecritureFocusUIRules = new EcritureFocusUIRules();
                return _ecritureFocusUIRules;
            }
        }

        public MouvementFocusUIRules MouvementFocusUIRules
        {
            get
            {
                if (_mouvementFocusUIRules != null)
                    return _mouvementFocusUIRules;
                _mouvementFocusUIRules = new MouvementFocusUIRules();
                return _mouvementFocusUIRules;
            }
        }

        public ReleveBancaireFocusUIRules ReleveBancaireFocusUIRules
        {
            get
            {
                if (_releveBancaireFocusUIRules != null)
                    return _releveBancaireFocusUIRules;
                _releveBancaireFocusUIRules = new ReleveBancaireFocusUIRules();
                return _releveBancaireFocusUIRules;
            }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// The representation is refreshed before it is stored in param, so the rules see the
        /// current entry. Unlike the movement paths, this one also supplies the currency data
        /// provider.
        /// </summary>
        public BusinessResult<SaisieEcriColonneFocalisableEcriture?> DeterminerFocusColonneEcri(SaisieEcriColonneFocalisableEcriture? colonneInitiale, EcritureUI ecritureUI, EcritureFocusParam param)
        {
            this.RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);

            //Récupérer la représentation de l'écriture
            param.RepresentationEcriture = this.RepresentationEcritureUI;

            param.SaisieEcriUIRulesBase = this.EcritureStrategie.SaisieEcrituresUIRulesBase;
            param.SaisieEcriRulesBase = this.EcritureStrategie.SaisieEcrituresRulesBase;
            param.FournisseurDonneesEcriture = this.FournisseurDonneesEcriture;
            param.FournisseurDonneesDevise = this.FournisseurDonneesDevise;

            return this.EcritureFocusUIRules.DeterminerFocusColonne(colonneInitiale, param);

        }

        /// <summary>
        /// Fills the same fields as CompleterMvtFocusParam, then asks the bank-statement rules
        /// rather than the movement rules for the column.
        /// </summary>
        public BusinessResult<SaisieReleveBancaireColonneFocalisableEcri?> DeterminerFocusColonneReleveBancaire(SaisieReleveBancaireColonneFocalisableEcri? colonneInitiale, EcritureUI ecritureUI, MouvementUI mouvementUI, MouvementFocusParam param)
        {
            this.RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            param.RepresentationEcriture = this.RepresentationEcritureUI;

            // Called before the null check below, so it also receives mouvementUI when that is
            // null.
            this.RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            param.representationMvt = this.RepresentationMvtUI;

            // With no movement, montantDebitTVA is not touched and keeps whatever value param
            // already held.
            if (mouvementUI != null)
            {
                param.montantDebitTVA = mouvementUI.MontantTVADebit;
            }

            param.SaisieEcriUIRulesBase = this.EcritureStrategie.SaisieEcrituresUIRulesBase;
            param.SaisieEcriRulesBase = this.EcritureStrategie.SaisieEcrituresRulesBase;
            param.saisieMvtUIRulesBase = MouvementStrategie.SaisieEcrituresMvtUIRulesBase;
            param.saisieMvtRulesBase = MouvementStrategie.SaisieEcrituresMvtRulesBase;
            param.FournisseurDonneesEcriture = this.FournisseurDonneesEcriture;

            return this.ReleveBancaireFocusUIRules.DeterminerFocusColonne(colonneInitiale, param);

        }

        /// <summary>
        /// The parameter filling is shared with DonnerPremiereColonneSaisissable through
        /// CompleterMvtFocusParam; only the rules object consulted differs.
        /// </summary>
        public BusinessResult<SaisieEcriColonneFocalisableMouvement?> DeterminerFocusColonneMvt(SaisieEcriColonneFocalisableMouvement? colonneInitiale, EcritureUI ecritureUI, MouvementUI mouvementUI, MouvementFocusParam param)
        {
            this.CompleterMvtFocusParam(ecritureUI, mouvementUI, param);
            return this.MouvementFocusUIRules.DeterminerFocusColonne(colonneInitiale, param);
        }

        /// <summary>
        /// Uses no parameter object: both representations are refreshed, then passed with the
        /// provider, both UI rule sets, the entry state and the deleted-column flag.
        /// </summary>
        public BusinessResult<bool> ArreterMontantDebitTVAMvt(EcritureUI ecritureUI, MouvementUI mvtUI, EtatEcriture etat, bool estColonneSupprimee)
        {
            this.RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            this.RepresentationMvtUI.InitialiserRepresentationMvtUI(mvtUI);

            SaisieEcrituresUIRulesBase saisieEcriUIRules = this.EcritureStrategie.SaisieEcrituresUIRulesBase;
            SaisieEcrituresMvtUIRulesBase saisieMvtUIRules = this.MouvementStrategie.SaisieEcrituresMvtUIRulesBase;

            return this.MouvementFocusUIRules.ArreterMontantDebitTVAMvt(this.RepresentationEcritureUI, this.RepresentationMvtUI, this.FournisseurDonneesEcriture, saisieEcriUIRules, saisieMvtUIRules, etat, estColonneSupprimee);
        }

        /// <summary>
        /// Only the movement representation is refreshed, and the rules call does not receive the
        /// entry representation. The debit VAT amount comes from the caller instead of being read
        /// from the movement.
        /// </summary>
        public BusinessResult<bool> ArreterMontantCreditTVAMvt(MouvementUI mouvementUI, EtatEcriture etat, bool estColonneSupprimee, decimal? montantDebitTVA)
        {
            this.RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            SaisieEcrituresUIRulesBase saisieEcriUIRules = this.EcritureStrategie.SaisieEcrituresUIRulesBase;
            SaisieEcrituresMvtUIRulesBase saisieMvtUIRules = this.MouvementStrategie.SaisieEcrituresMvtUIRulesBase;

            return this.MouvementFocusUIRules.ArreterMontantCreditTVAMvt(this.RepresentationMvtUI, this.FournisseurDonneesEcriture, saisieEcriUIRules, saisieMvtUIRules, etat, estColonneSupprimee, montantDebitTVA);
        }

        /// <summary>
        /// Returns a plain bool rather than a BusinessResult, and needs only the movement
        /// representation.
        /// </summary>
        public bool ArreterSurMontantCredit(MouvementUI mouvementUI)
        {
            this.RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            return this.MouvementFocusUIRules.ArreterSurMontantCredit(this.RepresentationMvtUI);
        }

        /// <summary>
        /// Both representations are refreshed first. Note the argument order here: the data
        /// provider comes before the two representations.
        /// </summary>
        public BusinessResult<bool> ArreterMontantDebitMvt(EcritureUI ecritureUI, MouvementUI mouvementUI)
        {
            this.RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            this.RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);

            return this.MouvementFocusUIRules.ArreterMontantDebitMvt(this.FournisseurDonneesEcriture, this.RepresentationEcritureUI, this.RepresentationMvtUI);
        }

        /// <summary>
        /// Refreshes no representation: the next entry column depends only on what the rules object
        /// and the entry data provider hold.
        /// </summary>
        public BusinessResult<SaisieEcriColonneFocalisableEcriture> DonnerColonneFocusEcriSuivante()
        {
            return this.EcritureFocusUIRules.DonnerColonneFocusEcriSuivante(this.FournisseurDonneesEcriture);
        }

        /// <summary>
        /// Hands the grid's column collection to the bank-statement rules, which arrange the
        /// display order of its columns.
        /// </summary>
        public BusinessResult AppliquerOrdreAffichageColonnesReleveBancaire(ObservableCollection<DataGridColumn> listeColonne)
        {
            return this.ReleveBancaireFocusUIRules.ConstruireOrdreAffichageColonnesreleveBancaire(listeColonne);
        }

        /// <summary>
        /// Fills param the same way as DeterminerFocusColonneMvt, then asks the bank-statement
        /// rules for the first column open to input.
        /// </summary>
        public BusinessResult<SaisieReleveBancaireColonneFocalisableEcri?> DonnerPremiereColonneSaisissable(EcritureUI ecritureUI, MouvementUI mouvementUI, MouvementFocusParam param)
        {
            this.CompleterMvtFocusParam(ecritureUI, mouvementUI, param);
            return this.ReleveBancaireFocusUIRules.DonnerPremiereColonneSaisissable(param);
        }

        /// <summary>
        /// Each representation is initialised before being stored in param, so callers get current
        /// entry and movement data. The currency provider is not set here, unlike in
        /// DeterminerFocusColonneEcri.
        /// </summary>
        private void CompleterMvtFocusParam(EcritureUI ecritureUI, MouvementUI mouvementUI, MouvementFocusParam param)
        {
            this.RepresentationEcritureUI.InitialiserRepresentationEcritureUI(ecritureUI);
            param.RepresentationEcriture = this.RepresentationEcritureUI;

            this.RepresentationMvtUI.InitialiserRepresentationMvtUI(mouvementUI);
            param.representationMvt = this.RepresentationMvtUI;
            // Same null guard as in DeterminerFocusColonneReleveBancaire: without a movement, the
            // previous montantDebitTVA in param is left as it was.
            if (mouvementUI != null)
            {
                param.montantDebitTVA = mouvementUI.MontantTVADebit;
            }


            // The entry rules come from the entry strategy and the movement rules from the
            // movement strategy, each fetched afresh on every call.
            param.SaisieEcriUIRulesBase = this.EcritureStrategie.SaisieEcrituresUIRulesBase;
            param.SaisieEcriRulesBase = this.EcritureStrategie.SaisieEcrituresRulesBase;
            param.saisieMvtUIRulesBase = MouvementStrategie.SaisieEcrituresMvtUIRulesBase;
            param.saisieMvtRulesBase = MouvementStrategie.SaisieEcrituresMvtRulesBase;
            param.FournisseurDonneesEcriture = this.FournisseurDonneesEcriture;
        }

        #endregion
    }
}
