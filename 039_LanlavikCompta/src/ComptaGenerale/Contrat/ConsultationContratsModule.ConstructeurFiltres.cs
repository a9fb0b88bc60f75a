/*
 * Sets up the contract consultation module and rebuilds its data whenever the global filter
 * changes. The constructor resets the filter from the non-archived fiscal years and the situation
 * date, and then either opens the closing tab or runs the same reload path that the filter-change
 * event uses. That reload recomputes the selected fiscal year when a date changed, adds to the
 * filter the end dates of the current and previous fiscal years, and picks an analytic fiscal year
 * and axis. It then has the adapter load the visual entities into the shared Entity. A static
 * preview filter decides, from each charge line's nature, whether the line is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Printing;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Common.Tools;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Contrat.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Reporting;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Classe du module : Consultation des contrats.
    /// </summary>
    public partial class ConsultationContratsModule : UICustomModule<RacineConsultationContratVisuel>, IDisposable, INotificationModule
    {
        #region Propriétés privées

        /// <summary>
        /// Données servant au groupement des lignes pour la consultation des contrats.
        /// </summary>
        private List<GroupDescription> _groupesSynthese = new List<GroupDescription>()
        {
          new ExtendedPropertyGroupDescription("Radical.RegroupementRadical")

        };

        /// <summary>
        /// Données servant au groupement des lignes pour la consultation des contrats.
        /// </summary>
        private List<GroupDescription> _groupesListe = new List<GroupDescription>()
        {

        };


        /// <summary>
        /// Données servant au trie des lignes pour la consultation des contrats.
        /// </summary>
        private List<SortDescription> _trisSynthese = new List<SortDescription>()
        {
                new SortDescription("Compte.CaracteristiqueCompteContrat.Compte", ListSortDirection.Ascending),
                new SortDescription("DateRealisation", ListSortDirection.Ascending),
                new SortDescription("NumeroOrdre", ListSortDirection.Ascending),
                new SortDescription("Numero", ListSortDirection.Ascending)
        };

        /// <summary>
        /// Données servant au trie des lignes pour la consultation des contrats.
        /// </summary>
        private List<SortDescription> _trisListe = new List<SortDescription>()
        {
                new SortDescription("Compte.CaracteristiqueCompteContrat.Compte", ListSortDirection.Ascending),
                new SortDescription("DateRealisation", ListSortDirection.Ascending),
                new SortDescription("NumeroOrdre", ListSortDirection.Ascending),
                new SortDescription("Numero", ListSortDirection.Ascending)
        };

        private bool _EstPeriodeFiltreExercice = true;
        private bool _isShowDialogBoxInformation = true;
        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur par defaut du module.
        /// </summary>
        public ConsultationContratsModule()
            : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            VideoManager = new Video { NomFichier = "VAF_TORTALIA_CONTRATS_01.htm" };

            // All three tab flags start false. IsOngletClotureDejaOuvert is passed to the adapter
            // on every reload, so it has to be set before InitialisationDonnees runs the first
            // load.
            IsOngletSyntheseDejaOuvert = false;
            IsOngletListeDejaOuvert = false;
            IsOngletClotureDejaOuvert = false;

            // Runs before the event handlers below are attached, so the first load comes from a
            // direct call inside InitialisationDonnees, not through Filtre.OnFiltresChanged. The
            // tab modes set just after are not yet assigned during that first load.
            InitialisationDonnees(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateSituation);

           ModeFonctionnementOngletListe = EnumModeFonctionnementOnglet.ModeConsultation;
           ModeFonctionnementOngletCloture = EnumModeFonctionnementOnglet.ModeConsultation;
           IsPreferencePrestationsAnnexesExpand = true;
                        // Commits the filter view's pending edit. When the initial load went
                        // through FiltresGlobaux_OnFiltresChanged, this closes the edit that the
                        // handler reopened with Filtre.BeginEdit.
                        Filtre.EndEdit();

            // ajout des gestionnaires d'événement sur le manager du module
            Manager.RefreshExecuted += Manager_RefreshExecuted;
            // Save, command bindings and format-state loading are routed to handlers of this
            // module, as refresh is on the line above.
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.NeedCommandBindings += Manager_NeedCommandBindings;
            Manager.LoadFormatState += Manager_LoadFormatState;
            // Les liaisons de configuration de l'écran renvoient au module ouvert.
            ConfigurationBinding.Module = this;


            // Gestionnaire de l'action métier
            Filtre.OnFiltresChanged += FiltresGlobaux_OnFiltresChanged;

            // Routes the adapter's lazy-refresh notification to SignalerRechargementOnglet.
            Adaptateur.OnDataLazyRefresh += SignalerRechargementOnglet;

            // Instancie le module Visa
            var visaModule = this.Entity.ReconstruireVisaModule();
            // The visa state and the comment both come from the same reconstructed visa module, so
            // they describe one consistent visa.
            EtatVisaModule = VisaRules.CalculerEtatVisaModule(visaModule);
            Commentaire = visaModule.Commentaire;

            // Récupération de l'exercice par défaut du dossier courant
            this.ExerciceId = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
        }

        #endregion

        #region Implementation des comportements.
        /// <summary>
        /// Gestionnaire de comportement. Recalcule la présentation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            // A refresh command does nothing unless ActualiserConsultationPossible returns true.
            if (ActualiserConsultationPossible())
            {
                ActualiserConsultation();
            }
        }
        /// <summary>
        /// Gestionnaire d'événement de la collection SituationCharge.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void SituationsChargesProperty_PreviewFilter(object sender, PreviewFilterEventArgs<SituationChargesConsultationContratVisuelView> e)
        {
            // The handler is static and has no module instance, so it reaches the current filter
            // through the line's own Module reference.
            e.Accept = Afficher(
                        e.EntityView.Module.Filtre,
                        e.EntityView);
        }

        /// <summary>
        /// Gére le filtrage.
        /// </summary>
        /// <param name="filtres">Les filtres</param>
        /// <param name="ligne">La ligne.</param>
        /// <returns></returns>
        private static bool Afficher(
         FiltresConsultationContratView filtres,
         SituationChargesConsultationContratVisuelView ligne)
        {

            // Both handled natures read the same AssurancesPrestationsAnnexe flag, so one setting
            // shows or hides insurance and annex-service lines together. For example, if the flag
            // is false, both kinds are rejected.
            bool afficherLigne = true;
           
            switch (ligne.NatureCharge)
            {
                case EnumNatureChargeConsultationContratVisuel.Assurances:
                    afficherLigne = filtres.AssurancesPrestationsAnnexe;
                    break;
                case EnumNatureChargeConsultationContratVisuel.PrestationsAnnexes:
                    afficherLigne = filtres.AssurancesPrestationsAnnexe;
                    break;

                default:
                    // Any other nature throws instead of showing the line. A new nature value
                    // therefore needs its own case here, or filtering fails.
                    throw new ApplicationException(string.Format(CultureInfo.InvariantCulture, "EnumNatureChargeConsultationContratVisuel inconnu : {0}", ligne.NatureCharge));
            }
            return afficherLigne;
        }

        /// <summary>
        /// Obtient filtre à partir des données saisie par l'utilisateur
        /// </summary>
        /// <returns></returns>
        public FiltresConsultationContrat ObtenirFiltre(BusinessResult br)
        {
            BusinessResult<DateTime?> brDateFinExercice = null;

            // Commits pending user input into the filter before Filtre.DateFin is read by the two
            // lookups below.
            this.Filtre.EndEdit();

            // The success check uses the merged br, not brDateFinExercice. An error merged in
            // earlier, including one passed in by the caller, therefore stops the reference date
            // from being written.
            brDateFinExercice = this.ObtenirDateFinExercice();
            br.Merge(brDateFinExercice);
            if (br.IsSuccess)
            {
                // A null end date leaves the previously stored DateFinExerciceReference in place
                // rather than clearing it.
                if (brDateFinExercice.Value.HasValue)
                {
                    this.Filtre.Entity.DateFinExerciceReference = brDateFinExercice.Value;
                }
            }

            brDateFinExercice = this.ObtenirDateFinExercicePrecedent();
            // Merged into the same br, so a failure here shows up in the caller's result even if
            // the first lookup succeeded.
            br.Merge(brDateFinExercice);
            if (br.IsSuccess)
            {
                if (brDateFinExercice.Value.HasValue)
                {
                    this.Filtre.Entity.DateFinExerciceReferencePrecedent = brDateFinExercice.Value.Value;
                }
            }
            // Returns the entity behind the filter view itself, now carrying the reference dates,
            // not a copy built for the caller.
            return Filtre.Entity;
        }

        /// <summary>
        /// Renvoi la date de fin de l'exercice correspondant à la Date de fin de la période courante
        /// </summary>
        /// <returns></returns>
        private BusinessResult<DateTime?> ObtenirDateFinExercice()
        {
            BusinessResult<DateTime?> br = new BusinessResult<DateTime?>();

            // An explicitly selected fiscal year takes precedence. Without one, the end date comes
            // from the dossier's fiscal year that contains Filtre.DateFin.
            if (ExerciceSelection != null)
            {
                br.Value = ExerciceSelection.DtFin;
            }
            else
            {
                var filtreExercice = new FiltreExercice() { DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId };

                var brExercice = this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtreExercice, Filtre.DateFin);

                br.Merge(brExercice);

                // If no fiscal year contains the date, Value stays null while br can still
                // succeed. ObtenirFiltre then keeps the old reference date.
                if (br.IsSuccess && brExercice.Value != null)
                {
                    br.Value = brExercice.Value.DtFin;
                }
            }

            return br;
        }

        /// <summary>
        /// Renvoi la date de fin de l'exercice correspondant au Date Fin de la période courante
        /// </summary>
        /// <returns></returns>
        private BusinessResult<DateTime?> ObtenirDateFinExercicePrecedent()
        {
            BusinessResult<DateTime?> br = new BusinessResult<DateTime?>();

            // Unlike ObtenirDateFinExercice, this ignores ExerciceSelection and always starts from
            // the fiscal year that contains Filtre.DateFin.
            var filtreExercice = new FiltreExercice() { DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId };

            //Récupère le fin d'exercice ~ de la periode
            var brExercice = this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtreExercice, Filtre.DateFin);
            br.Merge(brExercice);

            // Two lookups are chained: first the year containing DateFin, then its predecessor by
            // Id. If either one fails or finds nothing, Value stays null.
            if (brExercice.IsSuccess && brExercice.Value != null)
            {
                //Calcule la fin d'exercice précédent par rapport à l'exercice
                var brExercicePrecedent = this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ObtenirExercicePrecedent(filtreExercice, brExercice.Value.Id);

                br.Merge(brExercicePrecedent);

                if (brExercicePrecedent.IsSuccess && brExercicePrecedent.Value != null)
                {
                    br.Value = brExercicePrecedent.Value.DtFin;
                }
            }
            return br;
        }

        /// <summary>
        /// Filtres globaux_ on filtres changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void FiltresGlobaux_OnFiltresChanged(object sender, EventArgs e)

        {
            // Does nothing while the start/end dates are being edited, so intermediate date values
            // do not trigger reloads. A null state counts as not editing.
            if (!EtatModificationEnCoursDtDebDtFin.GetValueOrDefault())
            {
                // The wait indicator is switched on here, and the finally block switches it off
                // even when the error check or the final ThrowBusinessResult throws.
                Wait.EnableWaitStatus();
                try
                {
                    // An invalid filter aborts the reload with an exception before any data is
                    // touched.
                    if (Filtre.IsError)
                    {
                        throw new InvalidOperationException("Le filtre est en erreur");
                    }

                    BusinessResult br = new BusinessResult();

                    // e is cast with as, so a plain EventArgs reaches VerifierPropertyDate as
                    // null. The fiscal year selection is recomputed only when that check passes.
                    if (FiltresConsultationContratView.VerifierPropertyDate(e as PropertyChangedEventArgs))
                    {
                        this.ActualiserExerciceSelection();
                    }

                    // Must come after ActualiserExerciceSelection because ObtenirDateFinExercice
                    // prefers ExerciceSelection when it is set.
                    FiltresConsultationContrat filtre = this.ObtenirFiltre(br);

                    EndEdit();

                    // calcul axe pour filtre analytique
                    var brExos = this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(DossierId);

                    // The analytic fiscal year is chosen from all the dossier's fiscal years and
                    // Filtre.DateFin, independently of ExerciceSelection.
                    ExerciceAnalytiqueId = CalculAnalytiqueRules.DeterminerExerciceIdEmpruntsContrats(brExos.Value, null, Filtre.DateFin, false);

                    // obtenir l'axe du dossier pour filtre analytique
                    var brAxe = this.InstanceFor<AxeDataProvider>(AxeDataProvider.Description).ChargerListeAxe(null, DossierId, ExerciceAnalytiqueId);

                    // AxeId changes only when the axes load successfully and the list is
                    // non-empty; it then takes the first axis. Otherwise it keeps its previous
                    // value.
                    if (this.CheckBusinessResult(brAxe))
                    {
                        if (!brAxe.Value.IsNullOrEmpty())
                        {
                            AxeId = brAxe.Value.First().Id;
                        }
                     }

                    // The adapter receives the same br that holds the filter's date lookups, so
                    // problems from both stages are raised together at the end.
                    Adaptateur.ChargerEntitesConsultationContratVisuel(
                        this.Entity,
                        this.ExerciceSelection,
                        this.ExerciceAnalytiqueId,
                        filtre,
                        IsOngletClotureDejaOuvert, br);

                    ActualiserOngletCourant();

                    // Reopens editing so that later user changes are buffered until the next
                    // EndEdit.
                    Filtre.BeginEdit();

                    if (br.IsSuccess)
                    {
                        // GED documents are fetched for the loaded contracts only when nothing has
                        // failed so far.
                        GedInteropServiceSender.ChargerGEDDocuments(Contrats.Cast<IGedInterop>());
                    }

                    // Positionnement sur le premier élément
                    Contrats.MoveCurrentToFirst();
                    // Each list is put back on its first item after the reload, including when
                    // errors are about to be raised.
                    SituationsCharges.MoveCurrentToFirst();
                    LignesCloture.MoveCurrentToFirst();

                    // Raised last, after the lists and the current tab are refreshed, so the
                    // screen reflects whatever data did load before the error surfaces.
                    this.ThrowBusinessResult(br);
                }
                finally
                {
                    // Runs on every exit path, so the wait status cannot stay on after an
                    // exception.
                    Wait.DisableWaitStatus();
                }
            }
        }

        private void ActualiserExerciceSelection()
        {
            // Uses only non-archived fiscal years. If loading fails, ExerciceSelection keeps its
            // previous value.
            var brExercices = ExerciceProvider.ObtenirListeExerciceHorsArchive(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

            if (this.CheckBusinessResult(brExercices))
            {
                ExerciceSelection = ConsultationModuleRules.DeterminerExerciceSelection(
                    brExercices.Value,
                    this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateSituation,
                    Filtre.DateDebut,
                    Filtre.DateFin);
            }
        }

        /// <summary>
        /// Resets the filter to its defaults for the period derived from the situation date and the
        /// dossier's default fiscal year, then triggers the first load. Nothing happens if the
        /// fiscal years cannot be loaded.
        /// </summary>
        private void InitialisationDonnees(DateTime? dateSituation = null)
        {
            DateTime dateDebut, dateFin;

            var brExercices = ExerciceProvider.ObtenirListeExerciceHorsArchive(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

            if (this.CheckBusinessResult(brExercices) && brExercices.Value != null)
            {
                // Computes the consultation period bounds from the fiscal years, the situation
                // date and the default fiscal year dates. They are returned through the two out
                // parameters.
                ConsultationModuleRules.DeterminerDateConsultation(
                      brExercices.Value,
                      dateSituation,
                      this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateDebutExerciceParDefaut,
                      this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateFinExerciceParDefaut,
                      out dateDebut,
                      out dateFin);

                // On first use a new filter entity is created. Otherwise the existing one is reset
                // in place, which keeps the same object any view already holds.
                if (this.Entity.Filtre == null)
                {
                    this.Entity.Filtre = new FiltresConsultationContrat
                    {
                        CompteDebut = string.Empty,
                        CompteFin = string.Empty,
                        DateDebut = dateDebut,
                        DateFin = dateFin,
                        Simulation = false,
                        ComptesFournisseurs = false,
                        EtatContrat = EnumEtatContrat.Tous
                    };

                    // Adds every asset type, so by default no contract is excluded by asset type.
                    this.Entity.Filtre.TypesDeBienDesContrats.AddRange(Enum.GetValues(typeof(EnumTypeBienContrat)).Cast<EnumTypeBienContrat>().Select(e => e));
                }
                else
                {
                    // This branch resets the same fields as the new-filter branch except
                    // ComptesFournisseurs, which keeps its current value.
                    this.Entity.Filtre.CompteDebut = string.Empty;
                    this.Entity.Filtre.CompteFin = string.Empty;
                    this.Entity.Filtre.DateDebut = dateDebut;
                    this.Entity.Filtre.DateFin = dateFin;
                    this.Entity.Filtre.Simulation = false;
                    this.Entity.Filtre.EtatContrat = EnumEtatContrat.Tous;
                    // Clearing before AddRange keeps the asset-type list from holding each value
                    // twice.
                    this.Entity.Filtre.TypesDeBienDesContrats.Clear();
                    this.Entity.Filtre.TypesDeBienDesContrats.AddRange(Enum.GetValues(typeof(EnumTypeBienContrat)).Cast<EnumTypeBienContrat>().Select(e => e));
                    // Fields were changed in place, so no setter fires. Raising the property tells
                    // bindings that the filter changed.
                    FiltreProperty.RaiseProperty(this);
                }
                // With the preference for start-of-year charge handling set to true, the closing
                // tab is opened. A null or false preference falls through to a normal filter
                // reload.
                if (ManagerPreferenceContrat.Instance.EntitePreference.GestionChgeDebutExerciceSit != null && ManagerPreferenceContrat.Instance.EntitePreference.GestionChgeDebutExerciceSit.GetValueOrDefault())
                {
                    this.OuvrirOngletCloture();
                }
                else
                {
                    // Passes an argument naming the DateDebut property, imitating a date edit so
                    // that the handler can treat this first load as a date change.
                    this.FiltresGlobaux_OnFiltresChanged(this, new PropertyChangedEventArgs(FiltresConsultationContratView.DateDebutProperty.Name));
                }
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Contrats
        /// </summary>
        public ListView<ContratConsultationContratVisuelView> Contrats
        {
            // Like the other properties of this region, it only reads the value stored under its
            // property descriptor and has no setter.
            get { return this.GetValue(ContratsProperty); }
        }

        /// <summary>
        /// Situations de charges
        /// </summary>
        public ListView<SituationChargesConsultationContratVisuelView> SituationsCharges
        {
            get { return this.GetValue(SituationsChargesProperty); }
        }
        /// <summary>
        /// Filtre
        /// </summary>
        public FiltresConsultationContratView Filtre
        {
            // The filter view wraps the FiltresConsultationContrat entity that ObtenirFiltre
            // completes and returns.
            get { return this.GetValue(FiltreProperty); }
        }

        /// <summary>
        /// Lignes de cloture
        /// </summary>
        public ListView<LigneClotureConsultationContratVisuelView> LignesCloture
        {
            get { return this.GetValue(LignesClotureProperty); }
        }

        /// <summary>
        /// Radicaux
        /// </summary>
        public ListView<RadicalConsultationContratVisuelView> Radicaux
        {
            get { return this.GetValue(RadicauxProperty); }
        }
        #endregion Properties
    }
}
