/*
 * Binds one rent payment row (payment date, rent amount, insurance, ancillary service) of a
 * contract entry screen to its entity through static property descriptors created once in the
 * static constructor. Each amount and the date are checked in a Changing handler before a new
 * value is accepted. After each change the parent contract view recomputes its schedule, and the
 * returned flag is stored on the row. Whole-row validation goes through Verifier, which reruns the
 * same four rule checks. New rows get a fresh Guid and, when the contract holds exactly one row,
 * the contract's first invoice date.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat
{
    public class ModalitePaiementLoyerVisuelView : EntityViewBase<ModalitePaiementLoyerVisuel>
    {
        public static readonly EntityInstanceProperty<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView> ModalitePaiementLoyerVisuelViewInstance;
        public static readonly EntityValueProperty<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, Guid?> IdProperty;
        public static readonly EntityValueProperty<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, DateTime?> DatePaiementProperty;
        public static readonly EntityValueProperty<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, decimal?> MontantProperty;
        public static readonly EntityValueProperty<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, decimal?> AssuranceProperty;
        public static readonly EntityValueProperty<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, decimal?> PrestationAnnexeProperty;

        /// <summary>
        /// The order matters: descriptors are assigned first, then handlers and rules are attached
        /// to them.
        /// </summary>
        static ModalitePaiementLoyerVisuelView()
        {
            ModalitePaiementLoyerVisuelViewInstance = new EntityInstanceProperty<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView>();
            IdProperty = new EntityValueProperty<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, Guid?>("Id");
            DatePaiementProperty = new EntityValueProperty<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, DateTime?>("DatePaiement");
            MontantProperty = new EntityValueProperty<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, decimal?>("Montant");
            AssuranceProperty = new EntityValueProperty<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, decimal?>("Assurance");
            PrestationAnnexeProperty = new EntityValueProperty<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, decimal?>("PrestationAnnexe");
            ModalitePaiementLoyerVisuelViewInstance.SetDefaultValues += ModalitePaiementLoyerVisuelViewInstance_SetDefaultValues;
            // InitialiserRulesSaisie reads the three amount descriptors, so it must run after they
            // are assigned above; called earlier, it would receive null fields.
            InitialiserRulesSaisie();
            ModalitePaiementLoyerVisuelViewInstance.Validating += ModalitePaiementLoyerVisuelViewInstance_Validating;

            MontantProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, decimal?>>(MontantProperty_Changed);
            MontantProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, decimal?>>(MontantProperty_Changing);

            PrestationAnnexeProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, decimal?>>(PrestationAnnexeProperty_Changed);
            PrestationAnnexeProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, decimal?>>(PrestationAnnexeProperty_Changing);

            AssuranceProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, decimal?>>(AssuranceProperty_Changed);
            AssuranceProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, decimal?>>(AssuranceProperty_Changing);

            DatePaiementProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, DateTime?>>(DatePaiementProperty_Changed);
            DatePaiementProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, DateTime?>>(DatePaiementProperty_Changing);
        }

        #region Constructeurs
        public ModalitePaiementLoyerVisuelView()
            : base() 
        {
            // A new row counts as having an up-to-date schedule until a Changed handler stores the
            // result of MettreAJourEcheancierSuiteActionModalites.
            _echeancierMisAJour = true;
        }

        #endregion

        /// <summary>
        /// Runs when the framework creates a new row: it gives the row a fresh Id and may copy the
        /// contract's first invoice date.
        /// </summary>
        private static void ModalitePaiementLoyerVisuelViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView> e)
        {
            // The parent is expected to be the contract entry view, because contrat is used below
            // without a null test.
            var contrat = e.EntityView.ParentView as ContratSaisieVisuelView;
            var modalites = contrat.ModalitesPaiementLoyers;
            InitialiserModaliteParDefaut(e.NewEntity);
            // The date is copied only when the contract's list holds exactly one row. With a null
            // list, zero rows or two or more, DatePaiement is not set here.
            if (modalites != null && modalites.Count == 1)
            {
                e.NewEntity.DatePaiement = contrat.DatePremiereFacture;
            }
            
        }

        /// <summary>
        /// positionne le flag modalite vide à true d'une modalite vide
        /// </summary>
        public bool ModaliteVide
        {
            // True only when all four entered values are null. Id is not checked, so a row holding
            // only its generated Guid still counts as empty.
            get {
                return DatePaiement == null && Montant == null && Assurance == null && PrestationAnnexe == null;
            }

            
        }

        /// <summary>
        /// Runs the full-row checks of Verifier whenever the instance is validated and adds their
        /// violations to the event's result.
        /// </summary>
        private static void ModalitePaiementLoyerVisuelViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView> e)
        {
            e.EntityView.Verifier(out var result);
            e.BusinessResult.Merge(result);
        }

        /// <summary>
        /// Applies the shared positive-amount setup to the three amount descriptors only. The date
        /// has no rule here; it is checked in its Changing handler and in Verifier.
        /// </summary>
        private static void InitialiserRulesSaisie()
        {
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView>(MontantProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView>(AssuranceProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView>(PrestationAnnexeProperty);
        }

        /// <summary>
        /// Initialisation de la modalite par défaut. 
        /// </summary>
        /// <param name="modalite">Modalité à initialiser.</param>
        internal static void InitialiserModaliteParDefaut(ModalitePaiementLoyerVisuel modalite)
        {
            // Each call sets a new Guid, so every row initialised this way gets its own
            // identifier.
            modalite.Id = Guid.NewGuid();
        }

        /// <summary>
        /// on recupere le parent view saisie contrat visuel
        /// </summary>
        protected ContratSaisieVisuelView Contrat
        {
            get
            {
                // Null when the row has no parent or the parent is another view type; the Changed
                // handlers test this before using the contract.
                return this.ParentView as ContratSaisieVisuelView;
            }
        }

        /// <summary>
        /// Holds the last value returned by the contract's schedule update after a change to this
        /// row.
        /// </summary>
        private bool _echeancierMisAJour;

        public bool EcheancierMisAJour { get => _echeancierMisAJour; set => _echeancierMisAJour = value; }

        /// <summary>
        /// Checks the proposed rent before it is stored and attaches any violation to
        /// MontantProperty on this row.
        /// </summary>
        private static void MontantProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, decimal?> e)
        {
            ModalitePaiementLoyerVisuelView modalite = (ModalitePaiementLoyerVisuelView)e.EntityView;
            // Starts null and is passed by ref so the rule method can fill it.
            BusinessResult businessResult = null;
            ModalitePaiementRules.VerifierMontantLoyer(e.ProposedValue, ref businessResult);
            ViewHelper.MergeViolations(e.BusinessResult, businessResult, modalite, MontantProperty);
        }

        /// <summary>
        /// After the rent is stored, the contract rebuilds its schedule and clears the errors on
        /// its payment rows. Only this Changed handler does the clearing; the others only rebuild.
        /// Nothing runs when the row has no contract parent.
        /// </summary>
        private static void MontantProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, decimal?> e)
        {
            ModalitePaiementLoyerVisuelView modalite = sender as ModalitePaiementLoyerVisuelView;
            if (modalite.Contrat != null)
            {
                // For example, if the update returns false, EcheancierMisAJour reads false for
                // this row until a later change stores true.
                modalite._echeancierMisAJour = modalite.Contrat.MettreAJourEcheancierSuiteActionModalites();
                (e.EntityView.ParentView as ContratSaisieVisuelView).NettoyerErreursModalitesPaiementLoyers();
            }
        }

        /// <summary>
        /// Checks the proposed date against the contract's first invoice date. Contrat is used
        /// without a null test, so the row must already sit under a contract view.
        /// </summary>
        private static void DatePaiementProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, DateTime?> e)
        {
            ModalitePaiementLoyerVisuelView modalite = (ModalitePaiementLoyerVisuelView)e.EntityView;
            BusinessResult businessResult = null;
            ModalitePaiementRules.VerifierDatePaiement(e.ProposedValue, modalite.Contrat.DatePremiereFacture, ref businessResult);
            ViewHelper.MergeViolations(e.BusinessResult, businessResult, modalite, DatePaiementProperty);
        }

        /// <summary>
        /// Rebuilds the contract schedule after the date is stored, when a contract parent exists.
        /// </summary>
        private static void DatePaiementProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, DateTime?> e)
        {
            ModalitePaiementLoyerVisuelView modalite = sender as ModalitePaiementLoyerVisuelView;
            if (modalite.Contrat != null)
            {
                modalite._echeancierMisAJour = modalite.Contrat.MettreAJourEcheancierSuiteActionModalites();
            }
        }

        /// <summary>
        /// Checks the proposed insurance amount and attaches any violation to AssuranceProperty.
        /// </summary>
        private static void AssuranceProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, decimal?> e)
        {
            ModalitePaiementLoyerVisuelView modalite = (ModalitePaiementLoyerVisuelView)e.EntityView;
            BusinessResult businessResult = null;
            ModalitePaiementRules.VerifierMontantAssurance(e.ProposedValue, ref businessResult);
            ViewHelper.MergeViolations(e.BusinessResult, businessResult, modalite, AssuranceProperty);
        }

        /// <summary>
        /// Rebuilds the contract schedule after the insurance amount is stored, when a contract
        /// parent exists.
        /// </summary>
        private static void AssuranceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, decimal?> e)
        {
            ModalitePaiementLoyerVisuelView modalite = sender as ModalitePaiementLoyerVisuelView;
            if (modalite.Contrat != null)
            {
                modalite._echeancierMisAJour = modalite.Contrat.MettreAJourEcheancierSuiteActionModalites();
            }
        }

        /// <summary>
        /// Checks the proposed ancillary service amount and attaches any violation to
        /// PrestationAnnexeProperty.
        /// </summary>
        private static void PrestationAnnexeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, decimal?> e)
        {
            ModalitePaiementLoyerVisuelView modalite = (ModalitePaiementLoyerVisuelView)e.EntityView;
            BusinessResult businessResult = null;
            ModalitePaiementRules.VerifierMontantPrestationAnnexe(e.ProposedValue, ref businessResult);
            ViewHelper.MergeViolations(e.BusinessResult, businessResult, modalite, PrestationAnnexeProperty);
        }

        /// <summary>
        /// Rebuilds the contract schedule after the ancillary amount is stored, when a contract
        /// parent exists.
        /// </summary>
        private static void PrestationAnnexeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ModalitePaiementLoyerVisuel, ModalitePaiementLoyerVisuelView, decimal?> e)
        {
            ModalitePaiementLoyerVisuelView modalite = sender as ModalitePaiementLoyerVisuelView;
            if (modalite.Contrat != null)
            {
                modalite._echeancierMisAJour = modalite.Contrat.MettreAJourEcheancierSuiteActionModalites();
            }
        }

        /// <summary>
        /// Checks the current stored values, not proposed ones, in this order: date, rent,
        /// insurance, ancillary service. The same local result is passed by ref to each rule and
        /// then to MergeViolations, which gathers its violations into br under the matching
        /// descriptor. br is reset to null first, so nothing from the caller's variable is kept.
        /// Contrat must be non-null, because the date check reads its first invoice date.
        /// </summary>
        public void Verifier(out BusinessResult br)
        {
            br = null;
            BusinessResult businessResult = null;

            ModalitePaiementRules.VerifierDatePaiement(DatePaiement, this.Contrat.DatePremiereFacture, ref businessResult);
            ViewHelper.MergeViolations(ref br, ref businessResult, this, DatePaiementProperty, true);

            ModalitePaiementRules.VerifierMontantLoyer(Montant, ref businessResult);
            ViewHelper.MergeViolations(ref br, ref businessResult, this, MontantProperty, true);

            ModalitePaiementRules.VerifierMontantAssurance(Assurance, ref businessResult);
            ViewHelper.MergeViolations(ref br, ref businessResult, this, AssuranceProperty, true);

            ModalitePaiementRules.VerifierMontantPrestationAnnexe(PrestationAnnexe, ref businessResult);
            ViewHelper.MergeViolations(ref br, ref businessResult, this, PrestationAnnexeProperty, true);
        }

        /// <summary>
        /// Like the four properties below, the value is kept by the base view under its descriptor
        /// rather than in a field of this class.
        /// </summary>
        public Guid? Id
        {
            get
            {
                return this.GetValue<Guid?>(IdProperty);
            }
            set
            {
                this.SetValue<Guid?>(IdProperty, value);
            }
        }

        public DateTime? DatePaiement
        {
            get
            {
                return this.GetValue<DateTime?>(DatePaiementProperty);
            }
            set
            {
                this.SetValue<DateTime?>(DatePaiementProperty, value);
            }
        }

        /// <summary>
        /// Read and written through MontantProperty, the descriptor that carries the rent checks
        /// and handlers registered in the static constructor.
        /// </summary>
        public decimal? Montant
        {
            get
            {
                return this.GetValue<decimal?>(MontantProperty);
            }
            set
            {
                this.SetValue<decimal?>(MontantProperty, value);
            }
        }

        public decimal? Assurance
        {
            get
            {
                return this.GetValue<decimal?>(AssuranceProperty);
            }
            set
            {
                this.SetValue<decimal?>(AssuranceProperty, value);
            }
        }

        public decimal? PrestationAnnexe
        {
            get
            {
                return this.GetValue<decimal?>(PrestationAnnexeProperty);
            }
            set
            {
                this.SetValue<decimal?>(PrestationAnnexeProperty, value);
            }
        }
    }
}
