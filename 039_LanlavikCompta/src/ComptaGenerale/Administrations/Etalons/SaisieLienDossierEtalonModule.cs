/*
 * Runs an editable grid of links between the current dossier and etalon dossiers, where each row
 * carries an order number (NoOrdre) and a set of role flags (TVA, Journaux, Immos,
 * EmpruntsContrats, Stocks, Analytique, Caisse, ParamGen). The constructor wires property Changing
 * and Changed handlers, the lookup filter, the manager's load and save, and the delete events, so
 * that most behaviour runs as reactions to grid edits. Loading reads the current dossier's links
 * in NoOrdre order and then recomputes which role columns each row may edit. A role held by one
 * etalon is locked on the other rows, and Immos and Stocks are kept on different rows. Saving
 * checks that row 0 is a standard Domaine etalon and then either persists the links (with interop
 * and cache resets) or, in modal mode, copies the rows back into ListeLienDossierEtalon. The up
 * and down commands swap NoOrdre with the neighbouring row and re-sort.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    using System.Linq;
    using Lanlavik.Compta.ComptaGenerale.Administrations.UIRules;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Lookups;
    using Lanlavik.Windows.Lookups.Internal;
    using Lanlavik.Rights;
    using Lanlavik;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Interop;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
    using System;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.Common.Interop;
    using Lanlavik.Windows.Input;
    using Lanlavik.ServiceModel;
    using Lanlavik.CFGIP.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations;

    /// <summary>
    /// Classe module des liens dossiers pour les etalons'
    /// </summary>
    public class SaisieLienDossierEtalonModule : UIListModule<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView>
    {
        #region Proprietes statiques

        /// <summary>
        /// Propriété EstModale
        /// </summary>
        public static readonly ViewValueProperty<SaisieLienDossierEtalonModule, bool> EstModaleProperty = new ViewValueProperty<SaisieLienDossierEtalonModule, bool>("EstModale");

        /// <summary>
        /// Commande de montée d'un lien dossier etalon
        /// </summary>
        public static readonly ViewCommandProperty<SaisieLienDossierEtalonModule> MonterDossierEtalonCommandProperty = new ViewCommandProperty<SaisieLienDossierEtalonModule>("MonterDossierEtalonCommand", MonterDossierEtalonCommandProperty_Execute, MonterDossierEtalonCommandProperty_CanExecute, CanExecuteTrigger.Explicit);

        /// <summary>
        /// Commande de descente d'un lien dossier etalon
        /// </summary>
        public static readonly ViewCommandProperty<SaisieLienDossierEtalonModule> DescendreDossierEtalonCommandProperty = new ViewCommandProperty<SaisieLienDossierEtalonModule>("DescendreDossierEtalonCommand", DescendreDossierEtalonCommandProperty_Execute, DescendreDossierEtalonCommandProperty_CanExecute, CanExecuteTrigger.Explicit);
        #endregion

        #region Constructeur

        /// <summary>
        /// Initializes a new instance of the <see cref="SaisieLienDossierEtalonModule"/> class.
        /// </summary>
        public SaisieLienDossierEtalonModule()
        {
            ((UpdatablePropertyDescriptor<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, Guid?>)(Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.DossierEtalonIdProperty)).Changed += this.DossierEtalonIdProperty_Changed;
            ((UpdatablePropertyDescriptor<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?>)(Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleTVAProperty)).Changed += this.PossedeRoleTVAProperty_Changed;
            ((UpdatablePropertyDescriptor<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?>)(Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleJournauxProperty)).Changed += this.PossedeRoleJournauxProperty_Changed;
            ((UpdatablePropertyDescriptor<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?>)(Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleImmosProperty)).Changed += this.PossedeRoleImmosProperty_Changed;
            ((UpdatablePropertyDescriptor<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?>)(Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleAnalytiqueProperty)).Changed += this.PossedeRoleAnalytiqueProperty_Changed;
            ((UpdatablePropertyDescriptor<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?>)(Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleEmpruntsContratsProperty)).Changed += this.PossedeRoleEmpruntsContratsProperty_Changed;
            ((UpdatablePropertyDescriptor<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?>)(Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleStocksProperty)).Changed += this.PossedeRoleStocksProperty_Changed;
            ((UpdatablePropertyDescriptor<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?>)(Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleCaisseProperty)).Changed += this.PossedeRoleCaisseProperty_Changed;
            ((UpdatablePropertyDescriptor<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?>)(Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleStocksProperty)).Changing += this.PossedeRoleStocksProperty_Changing;
            ((UpdatablePropertyDescriptor<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?>)(Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleImmosProperty)).Changing += this.PossedeRoleImmosProperty_Changing;
            ((UpdatablePropertyDescriptor<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?>)(Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.PossedeRoleParamGenProperty)).Changing += this.PossedeRoleParamGenProperty_Changing;
            // The lookup events are reached through the generic lookup module type and indexed by
            // the DossierEtalonId property, and each module instance adds its own Initialize
            // handler, so the choice list filter is built from this instance's current rows when
            // the lookup opens.
            UILookupModuleBase<ChoixEntrepriseLookupModule, EntiteChoixEntreprise, EntiteChoixEntrepriseView, Guid, ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView>.LookupEvents[Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView.DossierEtalonIdProperty].Initialize += this.SaisieLienDossierEtalonModule_Initialize;

            // LoadExecuted fills the grid from the current dossier's stored links and then
            // recomputes every row's role column accessibility.
            this.Manager.LoadExecuted += this.Manager_LoadExecuted;
            // SaveExecuted validates the first link and then either persists everything through
            // the service or, in modal mode, only copies the rows back to ListeLienDossierEtalon.
            this.Manager.SaveExecuted += this.Manager_SaveExecuted;
            ((ListPropertyDescriptor<ListOfEntities<LienDossierEtalonUI>, UIListModule<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, UIListModuleManager>, LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, ListView<Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView>>)CurrentItemsProperty).PreviewDeleteItems += this.CurrentItemsProperty_PreviewDeleteItems;
            ((ListPropertyDescriptor<ListOfEntities<LienDossierEtalonUI>, UIListModule<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, UIListModuleManager>, LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, ListView<Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView>>)CurrentItemsProperty).DeleteItems += this.CurrentItemsProperty_DeleteItems;
        }
        #endregion

        /// <summary>
        /// Initialisations du module
        /// </summary>
        public override void OnInitialized()
        {
            // Base initialization runs first, and only then is the sort on CurrentItems replaced.
            base.OnInitialized();
            // Any existing sort keys are cleared so that NoOrdre is the only key, and the
            // displayed order follows the order numbers. The up and down commands depend on this,
            // because they only swap numbers and then call Refresh to re-sort.
            CurrentItems.SortDescriptions.Clear();
            // The ascending sort puts NoOrdre 0, the link that save requires to be the standard
            // etalon, at the top of the grid.
            CurrentItems.SortDescriptions.Add(new SortDescription() { Direction = ListSortDirection.Ascending, PropertyName = "NoOrdre" });
        }

        #region gestion ecran modal
        /// <summary>
        /// Obtient la visibilité des éléments affichés hors mode modal.
        /// </summary>
        /// <value>
        /// <c>Visible</c> si l'écran n'est pas modal, sinon <c>Collapsed</c>.
        /// </value>
        [DependOn("EstModale")]
        public Visibility VisibiliteNonModale
        {
            get
            {
                // This is the exact inverse of VisibiliteModale. The DependOn("EstModale")
                // attribute names EstModale as the value both visibilities are computed from.
                if (!this.EstModale)
                {
                    // In non-modal use (InitialiserContexte called with null), the elements tied
                    // to standalone editing are shown.
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Obtient la visibilité des éléments affichés en mode modal.
        /// </summary>
        /// <value>
        /// <c>Visible</c> si l'écran est modal, sinon <c>Collapsed</c>.
        /// </value>
        [DependOn("EstModale")]
        public Visibility VisibiliteModale
        {
            // This mirrors VisibiliteNonModale: the result is Visible only when EstModale is true.
            get
            {
                if (!this.EstModale)
                {
                    // In non-modal mode the modal-only elements are collapsed rather than hidden,
                    // so they take no layout space.
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Gets the modification lien etalon.
        /// </summary>
        /// <value>The modification lien etalon.</value>
        public RightType ModificationLienEtalon
        {
            get
            {
                // The result is ReadOnly only when both conditions hold: the operating mode is
                // RECEPTION and EstModeFAH is true. For example, RECEPTION with EstModeFAH false,
                // or any other mode with EstModeFAH true, gives Update.
                if (ApplicationHelper.ModeFonctionnement != Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.RECEPTION || !ApplicationHelper.EstModeFAH)
                {
                    // Either condition failing is enough to allow updates.
                    return RightType.Update;
                }

                // Reached only in RECEPTION mode when EstModeFAH is also set.
                return RightType.ReadOnly;
            }
        }


        /// <summary>
        /// Liste des liens dossier etalon
        /// </summary>
        public List<LienDossierEtalonUI> ListeLienDossierEtalon
        {
            // This list is created only in the modal branch of InitialiserContexte. The modal
            // branch of Manager_SaveExecuted clears and refills it, so it must be set whenever
            // EstModale is true.
            get;
            set;
        }

        /// <summary>
        /// La saisie des liens dossiers etalon est elle appelee depuis un ecran modale
        /// </summary>
        public bool EstModale
        {
            get
            {
                // Stored through EstModaleProperty rather than a field, so that the visibility
                // properties declared with DependOn("EstModale") are tied to the same value.
                return this.GetValue(EstModaleProperty);
            }
            set
            {
                this.SetValue(EstModaleProperty, value);
            }
        }
        #endregion

        /// <summary>
        /// Initialiser le Contexte
        /// </summary>
        public void InitialiserContexte(List<LienDossierEtalonUI> listeLienDossierEtalon)
        {
            // A null list means standalone use. The module leaves modal mode and reloads its links
            // through the manager's default load instead of taking them from a caller.
            if (listeLienDossierEtalon == null)
            {
                this.EstModale = false;
                // Any row still being edited is cancelled before the reload, so a pending edit is
                // not left on a list that is about to be replaced.
                if (this.IsEditing)
                {
                    this.CancelEdit();
                }

                this.Manager.LoadExecutedDefault(this);
                // Refresh re-applies the NoOrdre sort to the reloaded items.
                this.CurrentItems.Refresh();
            }
            else
            {
                // A non-null list means the caller supplies the rows and reads the result back. In
                // this mode save does not call the service; it only copies the grid into
                // ListeLienDossierEtalon.
                this.EstModale = true;
                // The grid is filled from the caller's list, in whatever order it has. The NoOrdre
                // sort set in OnInitialized orders the display.
                this.CurrentEntities.LoadFrom(listeLienDossierEtalon);
                this.CurrentItems.Refresh();
                // A new list is built rather than keeping the caller's reference. The save step
                // therefore clears and refills this copy, not the caller's list, and the caller
                // must read ListeLienDossierEtalon to get the edited rows.
                this.ListeLienDossierEtalon = new List<LienDossierEtalonUI>();
                this.ListeLienDossierEtalon.AddRange(listeLienDossierEtalon);
            }
        }

        #region Gestion Lookup
        /// <summary>
        /// Initialise le filtre du choix du dossier etalon en excluant les etalons deja lies et le dossier courant
        /// </summary>
        /// <param name="sender">L'expéditeur de l'événement.</param>
        /// <param name="e">Les arguments d'événement.</param>
        private void SaisieLienDossierEtalonModule_Initialize(object sender, InitializeLookupModuleEventArgs<ChoixEntrepriseFiltre> e)
        {
            // The choice list is limited to dossiers in residence or reception, and
            // VisibleUniquementEtalons below further restricts it to etalons.
            e.Params.TypeDossierACharger = TypeDossierChoixEntreprise.EnResidenceOuReception;
            // The exclusion list is rebuilt on every lookup opening, so it always reflects the
            // rows present at that moment.
            e.Params.ListeAExclure = new List<Guid>();
            foreach (Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView lien in this.CurrentItems)
            {
                // Rows with an empty code or no id are skipped, such as a new row whose etalon has
                // not been chosen yet. Only etalons already linked are excluded from the choice.
                if (!Lanlavik.StringHelper.IsNullOrEmpty(lien.DossierEtalonCode) && lien.DossierEtalonId.HasValue)
                {
                    // Excluding already linked etalons keeps one row per etalon, which the role
                    // handlers rely on when they compare rows by id or code.
                    e.Params.ListeAExclure.Add(lien.DossierEtalonId.Value);
                }
            }

            e.Params.VoirUniquementEtalons = true;
            // The current dossier is also excluded, so a dossier cannot be linked to itself as its
            // own etalon.
            e.Params.ListeAExclure.Add(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
        }
        #endregion

        #region Gestion du chargement deplacé dans le manager 
        /// <summary>
        /// Gestion du chargement des liens etalons existants
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Windows.Data.ExecutedEventArgs" /> instance containing the event data.</param>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // The links are read from the current dossier loaded by its id from the entry context,
            // and its ListeLienDossierEtalon holds the stored links.
            BusinessResult<Dossier> listeLienEtalonDefinie = this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

            // The grid is replaced only when the load succeeded, returned a dossier, and that
            // dossier has at least one link. Otherwise the grid is left as it was, and only the
            // result is reported below.
            if (listeLienEtalonDefinie.IsSuccess && listeLienEtalonDefinie.Value != null && listeLienEtalonDefinie.Value.ListeLienDossierEtalon.Count > 0)
            {
                // The business links are converted into UI rows before loading, because the grid
                // works on LienDossierEtalonUI.
                List<LienDossierEtalonUI> listeLienDossierEtalonUI = Lanlavik.Compta.ComptaGenerale.Administrations.UIRules.DossierEtalonTransformation.ListeLienDossierEtalonVersLienDossierEtalonUI(listeLienEtalonDefinie.Value.ListeLienDossierEtalon);

                // The rows are sorted by NoOrdre before LoadFrom, so the entity order matches the
                // displayed order. Save then looks up the row with NoOrdre 0 as the first link.
                this.CurrentEntities.LoadFrom(listeLienDossierEtalonUI.OrderBy(lien => lien.NoOrdre).ToList());

                // This must run after LoadFrom, because it reads CurrentItems to decide which role
                // columns are locked on each row.
                this.MajAccessibiliteTouteLigne();
            }

            // Called on every path, so a failed load or an error carried by the result is reported
            // even when the grid was not replaced.
            this.CheckBusinessResult(listeLienEtalonDefinie);
        }

        /// <summary>
        /// Mets a jour l'accessibilite des ligne en fonction des datasources existantes
        /// </summary>
        private void MajAccessibiliteTouteLigne()
        {
            // Every row is recomputed from scratch. This is used after a full load, where no
            // single row's change can drive the update.
            foreach (Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView item in this.CurrentItems)
            {
                // A role column is read-only when the row's etalon does not offer that role, or
                // when another row with a different DossierEtalonCode already holds the role. For
                // example, if row A has TVA checked, row B's TVA column is locked, while A's stays
                // editable if A's etalon offers TVA, because A is excluded by its own code.
                item.ImmosRightType = RightTypeHelper.ReadOnlyToRightType(!DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Immos, item.dossierEtalonEnCours) || this.CurrentItems.FirstOrDefault(it => it.PossedeRoleImmos.Value && !string.Equals(it.DossierEtalonCode, item.DossierEtalonCode)) != null);
                item.JournauxRightType = RightTypeHelper.ReadOnlyToRightType(!DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Journaux, item.dossierEtalonEnCours) || this.CurrentItems.FirstOrDefault(it => it.PossedeRoleJournaux.Value && !string.Equals(it.DossierEtalonCode, item.DossierEtalonCode)) != null);
                item.EmpruntsContratsRightType = RightTypeHelper.ReadOnlyToRightType(!DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.EmpruntsContrats, item.dossierEtalonEnCours) || this.CurrentItems.FirstOrDefault(it => it.PossedeRoleEmpruntsContrats.Value && !string.Equals(it.DossierEtalonCode, item.DossierEtalonCode)) != null);
                item.TVARightType = RightTypeHelper.ReadOnlyToRightType(!DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.TVA, item.dossierEtalonEnCours) || this.CurrentItems.FirstOrDefault(it => it.PossedeRoleTVA.Value && !string.Equals(it.DossierEtalonCode, item.DossierEtalonCode)) != null);
                item.StocksRightType = RightTypeHelper.ReadOnlyToRightType(!DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Stocks, item.dossierEtalonEnCours) || this.CurrentItems.FirstOrDefault(it => it.PossedeRoleStocks.Value && !string.Equals(it.DossierEtalonCode, item.DossierEtalonCode)) != null);
                item.AnalytiqueRightType = RightTypeHelper.ReadOnlyToRightType(!DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Analytique, item.dossierEtalonEnCours) || this.CurrentItems.FirstOrDefault(it => it.PossedeRoleAnalytique.Value && !string.Equals(it.DossierEtalonCode, item.DossierEtalonCode)) != null);
                // Caisse follows the same rule as the other roles. ParamGen has no accessibility
                // update in this loop.
                item.CaisseRightType = RightTypeHelper.ReadOnlyToRightType(!DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Caisse, item.dossierEtalonEnCours) || this.CurrentItems.FirstOrDefault(it => it.PossedeRoleCaisse.Value && !string.Equals(it.DossierEtalonCode, item.DossierEtalonCode)) != null);
            }
        }
        #endregion

        #region Gestion de la validation
        /// <summary>
        /// Enregistrer les donnees
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Windows.Data.ExecutedEventArgs" /> instance containing the event data.</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The result collects the first-link error, if any. The non-modal branch later checks
            // result.IsSuccess, so the first-link error also blocks the service call.
            BusinessResult result = new BusinessResult();

            // The first link is the row with NoOrdre 0, searched in CurrentEntities. It must exist
            // and be valid before its etalon is checked.
            LienDossierEtalonUI etalon = this.CurrentEntities.Find(et => et.NoOrdre == 0);
            if (etalon != null && etalon.EstValide)
            {
                // The etalon dossier of that first row is loaded by its id to read its perimeter.
                BusinessResult<DossierEtalon> dossierEtalon = this.InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description).ChargerDossierEtalon(this.CurrentEntities.Find(et => et.NoOrdre == 0).DossierEtalonId.Value);
                // The first link is rejected if the etalon load failed, if its perimeter is not
                // Domaine, or if EtalonRules does not consider its code a standard etalon with
                // interval. Because of short-circuit evaluation, Value is not read when IsSuccess
                // is false.
                if (!dossierEtalon.IsSuccess || dossierEtalon.Value.PerimetreDossier != TypePerimetre.Domaine || !EtalonRules.EstEtalonStandardAvecIntervalle(etalon.DossierEtalonCode))
                {
                    result.AddError(() => e, BusinessErrorKindsCompta.Administrations.DossierEtalon.PremierLienEstEtalonStandard, BusinessErrorResCompta.Administrations.DossierEtalon.PermierLienEstEtalonStandard);
                    // The &= operator means a later step can never turn e.Success back to true
                    // once any check has failed.
                    e.Success &= this.CheckBusinessResult(result);
                }
            }
            else
            {
                // A missing row 0, or a row 0 that is not valid, gives the same first-link error
                // as a wrong etalon.
                result.AddError(() => e, BusinessErrorKindsCompta.Administrations.DossierEtalon.PremierLienEstEtalonStandard, BusinessErrorResCompta.Administrations.DossierEtalon.PermierLienEstEtalonStandard);
                e.Success &= this.CheckBusinessResult(result);
            }

            // Only standalone mode persists anything. The modal branch below just hands the rows
            // back to the caller.
            if (!this.EstModale)
            {
                // The ParamGen rule is checked over all rows and joins the overall success flag.
                e.Success &= LienDossierEtalonUIRules.EstSaisieRoleParamGenValide(this.CurrentItems);

                // The service is called only when both the first-link check and the ParamGen check
                // passed.
                if (result.IsSuccess && e.Success)
                {
                    // All current entities are converted for the current dossier id and sent as
                    // one list, so the stored links are replaced by what the grid holds, order
                    // numbers included.
                    result = ServiceProviderHelper<IDossierEtalonService>.Instance.EnregistrerListeLienDossierEtalon(DossierEtalonTransformation.ListeLienDossierEtalonUIVersLienDossierEtalon(this.CurrentEntities.ToList(), UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId), UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                    e.Success &= this.CheckBusinessResult(result);

                    // The interop and cache steps run only after the service accepted the list.
                    if (e.Success)
                    {
                        // Interop is optional and runs only when the application allows it.
                        // Otherwise the code goes straight to the cache reset.
                        if (ApplicationHelper.EstInteropAutorise)
                        {
                            // The interop entity is built from the saved rows and sent through a
                            // service that the using block disposes right after the call.
                            LienDossierEtalonInterop lienDossierEtalonInterop = LienDossierEtalonUIRules.ConstruireEntiteInteropMaj(this.CurrentEntities, this);

                            using (DossierEtalonInteropService dossierEtalonInteropService = new DossierEtalonInteropService())
                            {
                                dossierEtalonInteropService.MajLienDossierEtalon(lienDossierEtalonInterop);
                            }

                            // The general preferences summary of the current dossier is loaded to
                            // learn the JnlGestion setting. It is merged into result so its errors
                            // are kept with the save outcome.
                            BusinessResult<CO_PrefGenerale> paramDossier = this.InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                            result.Merge(paramDossier);
                            e.Success &= this.CheckBusinessResult(paramDossier);

                            if (e.Success)
                            {
                                // When JnlGestion has no value, nothing is synchronised. When it
                                // has a value, true or false is passed as is to
                                // SynchroniserPassageDossierEnGestion.
                                if (paramDossier.Value.JnlGestion.HasValue)
                                {
                                    bool estInteropJnlGestion = paramDossier.Value.JnlGestion.Value;
                                    BusinessResult paramInteropResult = new ParamInteropServiceSender().SynchroniserPassageDossierEnGestion(estInteropJnlGestion);
                                    e.Success &= this.CheckBusinessResult(paramInteropResult);
                                }
                            }
                        }

                        // Caches, rights and the parametrised context are reset only after the
                        // service save succeeds and, when interop is allowed, every interop step
                        // also succeeds. Otherwise the old cached etalon data stays in place.
                        if (e.Success)
                        {
                            // The etalon and current dossier caches are invalidated before rights
                            // are recomputed, so that MettreAJourDroits and the context reset work
                            // from the new links.
                            this.InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description).InvaliderCache();
                            this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).InvaliderCacheDossierCourant();
                            COCacheHelper.InvaliderCachesEtalon(this);
                            ManagerDroitsCompta.MettreAJourDroits(this);
                            ApplicationParametreeUIContext.ReinitialiserContext();
                        }
                    }
                }
            }
            else
            {
                // In modal mode the copy is emptied and refilled, so it ends up holding exactly
                // the grid's entities. This copy happens even when the first-link check above has
                // set e.Success to false.
                if (this.ListeLienDossierEtalon.HasElement())
                {
                    this.ListeLienDossierEtalon.Clear();
                }

                this.ListeLienDossierEtalon.AddRange(this.CurrentEntities);
            }
        }
        #endregion

        #region Gestion de la suppression
        /// <summary>
        /// Quand on demande la suppression des liens Dossier Etalon
        /// </summary>
        /// <param name="sender">L'expéditeur de l'événement.</param>
        /// <param name="e">Les arguments d'événement.</param>
        private void CurrentItemsProperty_DeleteItems(object sender, Windows.Data.PropertyDescription.DeleteItemsEventArgs<Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView> e)
        {
            // Only the first selected row, DeleteItems[0], is looked at. For each role it held,
            // that role's column is reopened on the other rows, still subject to each row's etalon
            // offering the role.
            if (e.DeleteItems[0].PossedeRoleStocks.HasValue)
            {
                if (e.DeleteItems[0].PossedeRoleStocks.Value)
                {
                    // Passing true marks the column accessible. Rows sharing the deleted row's
                    // DossierEtalonCode are skipped by MajAccessibiliteAutreLigne.
                    this.MajAccessibiliteAutreLigne(e.DeleteItems[0].DossierEtalonCode, Enumerations.RoleEtalon.Stocks, true);
                }
            }

            // Caisse is handled like Stocks: a null or false flag leaves the other rows unchanged.
            if (e.DeleteItems[0].PossedeRoleCaisse.HasValue)
            {
                if (e.DeleteItems[0].PossedeRoleCaisse.Value)
                {
                    this.MajAccessibiliteAutreLigne(e.DeleteItems[0].DossierEtalonCode, Enumerations.RoleEtalon.Caisse, true);
                }
            }

            if (e.DeleteItems[0].PossedeRoleEmpruntsContrats.HasValue)
            {
                if (e.DeleteItems[0].PossedeRoleEmpruntsContrats.Value)
                {
                    this.MajAccessibiliteAutreLigne(e.DeleteItems[0].DossierEtalonCode, Enumerations.RoleEtalon.EmpruntsContrats, true);
                }
            }

            // Reopening Immos does not check Stocks. Exclusivity between the two is enforced only
            // when a box is checked, by the Changing handlers.
            if (e.DeleteItems[0].PossedeRoleImmos.HasValue)
            {
                if (e.DeleteItems[0].PossedeRoleImmos.Value)
                {
                    this.MajAccessibiliteAutreLigne(e.DeleteItems[0].DossierEtalonCode, Enumerations.RoleEtalon.Immos, true);
                }
            }

            if (e.DeleteItems[0].PossedeRoleJournaux.HasValue)
            {
                if (e.DeleteItems[0].PossedeRoleJournaux.Value)
                {
                    this.MajAccessibiliteAutreLigne(e.DeleteItems[0].DossierEtalonCode, Enumerations.RoleEtalon.Journaux, true);
                }
            }

            if (e.DeleteItems[0].PossedeRoleTVA.HasValue)
            {
                if (e.DeleteItems[0].PossedeRoleTVA.Value)
                {
                    this.MajAccessibiliteAutreLigne(e.DeleteItems[0].DossierEtalonCode, Enumerations.RoleEtalon.TVA, true);
                }
            }

            if (e.DeleteItems[0].PossedeRoleAnalytique.HasValue)
            {
                if (e.DeleteItems[0].PossedeRoleAnalytique.Value)
                {
                    this.MajAccessibiliteAutreLigne(e.DeleteItems[0].DossierEtalonCode, Enumerations.RoleEtalon.Analytique, true);
                }
            }

            // Renumbering is done only for a row that had an etalon chosen. A new row without an
            // id does not shift the order numbers.
            if (!e.DeleteItems[0].DossierEtalonId.IsNullOrEmpty())
            {
                int? noOrdre = e.DeleteItems[0].NoOrdre;

                // A null NoOrdre makes the lifted comparison false, so renumbering is skipped. A
                // number at or beyond the item count is also left alone.
                if (noOrdre < this.CurrentItems.Count() && noOrdre != null)
                {
                    // The rows renumbered are chosen by the current item's NoOrdre, not the
                    // deleted row's. Every row numbered at or above it moves up one place; for
                    // example, with the current item at 1, a row at 3 becomes 2.
                    foreach (var itemLigneDecalage in this.CurrentItems.Where(item => item.NoOrdre > (this.CurrentItems.CurrentItem.NoOrdre - 1)))
                    {
                        // Each shifted row is changed inside its own BeginEdit/EndEdit pair, so
                        // every new number is committed on its own row.
                        itemLigneDecalage.BeginEdit();
                        noOrdre = itemLigneDecalage.NoOrdre;
                        itemLigneDecalage.NoOrdre = noOrdre - 1;
                        itemLigneDecalage.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Quand on demande la suppression d'un lien dossier etalon
        /// </summary>
        /// <param name="sender">L'expéditeur de l'événement.</param>
        /// <param name="e">Les arguments d'événement.</param>
        private void CurrentItemsProperty_PreviewDeleteItems(object sender, Windows.Data.PropertyDescription.PreviewDeleteItemsEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView> e)
        {
            // The check applies only when the row being deleted has a loaded etalon with Domaine
            // perimeter. Deleting any other row goes ahead without it.
            if (e.DeleteItems[0].dossierEtalonEnCours != null && e.DeleteItems[0].dossierEtalonEnCours.PerimetreDossier == TypePerimetre.Domaine)
            {
                bool autreDossierEtalonAgenceComptable = false;
                // The search looks for another row with a different etalon id whose etalon is also
                // Domaine. Rows with no loaded etalon do not count.
                foreach (var item in this.CurrentItems)
                {
                    if (item.dossierEtalonEnCours != null && item.dossierEtalonEnCours.PerimetreDossier == TypePerimetre.Domaine && !e.DeleteItems[0].DossierEtalonId.IsEqual(item.DossierEtalonId))
                    {
                        autreDossierEtalonAgenceComptable = true;
                        break;
                    }
                }

                // With no other Domaine row, the deletion would remove the last such link. For
                // example, rows A (Domaine) and B (other perimeter): deleting A is stopped, but
                // with a second Domaine row C it proceeds.
                if (!autreDossierEtalonAgenceComptable)
                {
                    // Setting Handled marks the preview as handled before the error is reported.
                    e.Handled = true;
                    BusinessResult result = new BusinessResult();
                    result.AddError(() => e, BusinessErrorKindsCompta.Administrations.DossierEtalon.SuppressionLienEtalonImpossible, BusinessErrorResCompta.Administrations.DossierEtalon.SuppressionLienEtalonImpossible);
                    this.CheckBusinessResult(result);
                }
            }
        }
        #endregion

        #region Gestion des accessibilites des colonnes
        /// <summary>
        /// Possede Role Immos
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="UpdatablePropertyChangingEventArgs{DossierUI, TextView, String}" /> instance containing the event data.</param>
        private void PossedeRoleImmosProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?> e)
        {
            // Only checking Immos is controlled; unchecking is never blocked. The check is
            // cancelled if any other row, compared by etalon id with the current row, already has
            // Stocks.
            if (e.ProposedValue.Value)
            {
                foreach (var item in this.CurrentItems)
                {
                    // The current row is excluded, so one etalon may hold both Immos and Stocks.
                    // Across different rows the two roles exclude each other.
                    if (item.PossedeRoleStocks.Value && !item.DossierEtalonId.IsEqual(this.CurrentItems.CurrentItem.DossierEtalonId))
                    {
                        // CancelValue keeps the old value, and the warning explains why. The loop
                        // stops at the first conflicting row.
                        e.CancelValue = true;
                        DialogBox.Warning(BusinessErrorResCompta.Administrations.DossierEtalon.ChoixImpossibleImmoStock);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Possede Role Stocks
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="UpdatablePropertyChangingEventArgs{DossierUI, TextView, String}" /> instance containing the event data.</param>
        private void PossedeRoleStocksProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?> e)
        {
            // This mirrors the Immos check: checking Stocks is cancelled when another row already
            // holds Immos.
            if (e.ProposedValue.Value)
            {
                foreach (var item in this.CurrentItems)
                {
                    // The conflict test uses the current item's DossierEtalonId, so the row being
                    // edited never conflicts with itself.
                    if (item.PossedeRoleImmos.Value && !item.DossierEtalonId.IsEqual(this.CurrentItems.CurrentItem.DossierEtalonId))
                    {
                        e.CancelValue = true;
                        DialogBox.Warning(BusinessErrorResCompta.Administrations.DossierEtalon.ChoixImpossibleImmoStock);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Possede Role Param Gen
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="UpdatablePropertyChangingEventArgs{DossierUI, TextView, String}" /> instance containing the event data.</param>
        private void PossedeRoleParamGenProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?> e)
        {
            // Only unchecking ParamGen on a row whose etalon has Domaine perimeter is controlled.
            // Checking it, or unchecking on another perimeter, is always allowed.
            if (!e.ProposedValue.Value && this.CurrentItems.CurrentItem.dossierEtalonEnCours.PerimetreDossier == TypePerimetre.Domaine)
            {
                bool autreDossierEtalonAgenceComptable = false;
                foreach (var item in this.CurrentItems)
                {
                    // Another row counts only if it also holds ParamGen, has a different etalon
                    // id, and has a loaded Domaine etalon.
                    if (item.PossedeRoleParamGen.Value && !item.DossierEtalonId.IsEqual(this.CurrentItems.CurrentItem.DossierEtalonId) && item.dossierEtalonEnCours != null && item.dossierEtalonEnCours.PerimetreDossier == TypePerimetre.Domaine)
                    {
                        autreDossierEtalonAgenceComptable = true;
                        break;
                    }
                }

                // Without such a row the uncheck is cancelled, so at least one Domaine etalon
                // keeps ParamGen. For example, two Domaine rows both checked: unchecking one is
                // allowed, then unchecking the other is refused.
                if (!autreDossierEtalonAgenceComptable)
                {
                    e.CancelValue = true;
                    DialogBox.Warning(BusinessErrorResCompta.Administrations.DossierEtalon.DecochageParamGenImpossible);
                    return;
                }
            }
        }

        /// <summary>
        /// Dossier Etalon Id
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="UpdatablePropertyChangedEventArgs{DossierUI, TextView, String}" /> instance containing the event data.</param>
        private void DossierEtalonIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, Guid?> e)
        {
            // Si la ligne est en cours d'ajout on lui calcule son noOrdre
            if (e.EntityView.NoOrdre == 0 && e.EntityView.IsAdding)
            {
                // A new row gets Count() - 1, its last index. For example, with four rows in
                // CurrentItems it gets 3. A first row added to an empty grid gets 0 and becomes
                // the first link that save checks.
                e.EntityView.NoOrdre = this.CurrentItems.Count() - 1;
            }

            // These flags collect the roles already held by rows other than the one whose etalon
            // just changed, and drive both the default check state and the accessibility below.
            bool possedeRoleTVA = false;
            bool possedeRoleJournaux = false;
            bool possedeRoleImmos = false;
            bool possedeRoleEmpruntsContrats = false;
            bool possedeRoleStocks = false;
            bool possedeRoleAnalytique = false;
            bool possedeRoleCaisse = false;
            // Clearing the etalon id, which leaves CurrentValue null, leaves the row's flags and
            // column accessibility as they were.
            if (e.CurrentValue.HasValue)
            {
                foreach (Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView item in this.CurrentItems)
                {
                    // Rows are compared by etalon id with the new value, so the row being edited
                    // is not counted against itself.
                    if (!item.DossierEtalonId.IsEqual(e.CurrentValue))
                    {
                        possedeRoleTVA = possedeRoleTVA || item.PossedeRoleTVA.Value;
                        possedeRoleJournaux = possedeRoleJournaux || item.PossedeRoleJournaux.Value;
                        possedeRoleImmos = possedeRoleImmos || item.PossedeRoleImmos.Value;
                        possedeRoleEmpruntsContrats = possedeRoleEmpruntsContrats || item.PossedeRoleEmpruntsContrats.Value;
                        possedeRoleStocks = possedeRoleStocks || item.PossedeRoleStocks.Value;
                        possedeRoleAnalytique = possedeRoleAnalytique || item.PossedeRoleAnalytique.Value;
                        possedeRoleCaisse = possedeRoleCaisse || item.PossedeRoleCaisse.Value;
                    }
                }

                // Stocks is pre-checked only when neither Stocks nor Immos is held elsewhere and
                // the etalon offers it. Immos uses the same condition, so both may be pre-checked
                // on this one row, but never while another row holds either role.
                this.CurrentItems.CurrentItem.PossedeRoleStocks = !possedeRoleImmos && !possedeRoleStocks && DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Stocks, this.CurrentItems.CurrentItem.dossierEtalonEnCours);
                this.CurrentItems.CurrentItem.PossedeRoleImmos = !possedeRoleStocks && !possedeRoleImmos && DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Immos, this.CurrentItems.CurrentItem.dossierEtalonEnCours);
                // The other roles are pre-checked when no other row holds them and the etalon
                // offers them. Caisse is not pre-checked here; only its accessibility is updated
                // below.
                this.CurrentItems.CurrentItem.PossedeRoleTVA = !possedeRoleTVA && DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.TVA, this.CurrentItems.CurrentItem.dossierEtalonEnCours);
                this.CurrentItems.CurrentItem.PossedeRoleJournaux = !possedeRoleJournaux && DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Journaux, this.CurrentItems.CurrentItem.dossierEtalonEnCours);
                this.CurrentItems.CurrentItem.PossedeRoleEmpruntsContrats = !possedeRoleEmpruntsContrats && DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.EmpruntsContrats, this.CurrentItems.CurrentItem.dossierEtalonEnCours);
                this.CurrentItems.CurrentItem.PossedeRoleAnalytique = !possedeRoleAnalytique && DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Analytique, this.CurrentItems.CurrentItem.dossierEtalonEnCours);

                // Each column on the current row is editable only when no other row holds that
                // role. MajAccessibiliteLigneCourante also locks any role the new etalon does not
                // offer.
                this.MajAccessibiliteLigneCourante(Enumerations.RoleEtalon.TVA, !possedeRoleTVA);
                this.MajAccessibiliteLigneCourante(Enumerations.RoleEtalon.Journaux, !possedeRoleJournaux);
                this.MajAccessibiliteLigneCourante(Enumerations.RoleEtalon.Immos, !possedeRoleImmos);
                this.MajAccessibiliteLigneCourante(Enumerations.RoleEtalon.EmpruntsContrats, !possedeRoleEmpruntsContrats);
                this.MajAccessibiliteLigneCourante(Enumerations.RoleEtalon.Stocks, !possedeRoleStocks);
                this.MajAccessibiliteLigneCourante(Enumerations.RoleEtalon.Analytique, !possedeRoleAnalytique);
                this.MajAccessibiliteLigneCourante(Enumerations.RoleEtalon.Caisse, !possedeRoleCaisse);
            }
        }

        /// <summary>
        /// PossedeRoleStocks
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="UpdatablePropertyChangedEventArgs{DossierUI, TextView, String}" /> instance containing the event data.</param>
        private void PossedeRoleStocksProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?> e)
        {
            // Checking Stocks locks the Stocks column on every row with a different code, and
            // unchecking it (false or null) reopens that column where the row's etalon offers it.
            // The Immos column is not touched here.
            this.MajAccessibiliteAutreLigne(this.CurrentItems.CurrentItem.DossierEtalonCode, Enumerations.RoleEtalon.Stocks, !e.CurrentValue.HasValue || !e.CurrentValue.Value);
        }

        /// <summary>
        /// PossedeRoleCaisse
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="UpdatablePropertyChangedEventArgs{DossierUI, TextView, String}" /> instance containing the event data.</param>
        private void PossedeRoleCaisseProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?> e)
        {
            // Caisse follows the same rule: checked on this row locks the column elsewhere,
            // unchecked reopens it.
            this.MajAccessibiliteAutreLigne(this.CurrentItems.CurrentItem.DossierEtalonCode, Enumerations.RoleEtalon.Caisse, !e.CurrentValue.HasValue || !e.CurrentValue.Value);
        }

        /// <summary>
        /// PossedeRoleEmpruntsContrats
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="UpdatablePropertyChangedEventArgs{DossierUI, TextView, String}" /> instance containing the event data.</param>
        private void PossedeRoleEmpruntsContratsProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?> e)
        {
            // The current row's DossierEtalonCode identifies which rows to skip. Rows with the
            // same code keep their accessibility.
            this.MajAccessibiliteAutreLigne(this.CurrentItems.CurrentItem.DossierEtalonCode, Enumerations.RoleEtalon.EmpruntsContrats, !e.CurrentValue.HasValue || !e.CurrentValue.Value);
        }

        /// <summary>
        /// Possede Role TVA
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="UpdatablePropertyChangedEventArgs{DossierUI, TextView, String}" /> instance containing the event data.</param>
        private void PossedeRoleTVAProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?> e)
        {
            // TVA is held by one etalon at a time by locking the column on the other rows while it
            // is checked here.
            this.MajAccessibiliteAutreLigne(this.CurrentItems.CurrentItem.DossierEtalonCode, Enumerations.RoleEtalon.TVA, !e.CurrentValue.HasValue || !e.CurrentValue.Value);
        }

        /// <summary>
        /// Possede Role Journaux
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="UpdatablePropertyChangedEventArgs{DossierUI, TextView, String}" /> instance containing the event data.</param>
        private void PossedeRoleJournauxProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?> e)
        {
            // A null CurrentValue counts as unchecked and reopens the Journaux column on the other
            // rows.
            this.MajAccessibiliteAutreLigne(this.CurrentItems.CurrentItem.DossierEtalonCode, Enumerations.RoleEtalon.Journaux, !e.CurrentValue.HasValue || !e.CurrentValue.Value);
        }

        /// <summary>
        /// Possede Role Immos
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="UpdatablePropertyChangedEventArgs{DossierUI, TextView, String}" /> instance containing the event data.</param>
        private void PossedeRoleImmosProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?> e)
        {
            // Only the Immos column of the other rows is updated. Conflicts with Stocks are
            // refused earlier, by the Changing handlers.
            this.MajAccessibiliteAutreLigne(this.CurrentItems.CurrentItem.DossierEtalonCode, Enumerations.RoleEtalon.Immos, !e.CurrentValue.HasValue || !e.CurrentValue.Value);
        }

        /// <summary>
        /// Possede Role Analytique
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="UpdatablePropertyChangedEventArgs{DossierUI, TextView, String}" /> instance containing the event data.</param>
        private void PossedeRoleAnalytiqueProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LienDossierEtalonUI, Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView, bool?> e)
        {
            // Analytique follows the same lock and reopen rule as the other role columns.
            this.MajAccessibiliteAutreLigne(this.CurrentItems.CurrentItem.DossierEtalonCode, Enumerations.RoleEtalon.Analytique, !e.CurrentValue.HasValue || !e.CurrentValue.Value);
        }
        #endregion

        #region Gestion deplacer liens etalon
        /// <summary>
        /// Monter Dossier Etalon Command
        /// </summary>
        /// <returns>retourne une nouvelle instance de type CommandBase ainsi configurée ViewCommandProperty</returns>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.NoOrdre")]
        public ViewCommand MonterDossierEtalonCommand
        {
            get
            {
                // The command was registered with CanExecuteTrigger.Explicit. The DependOn
                // attributes name the current position and the current item's NoOrdre as the
                // values this property depends on.
                return this.GetValue(MonterDossierEtalonCommandProperty);
            }
        }

        /// <summary>
        /// Monter Dossier Etalon Command Can Execute
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ViewCommandCanExecuteEventArgs{ServeurUIView}" /> instance containing the event data.</param>
        private static void MonterDossierEtalonCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieLienDossierEtalonModule> e)
        {
            // Moving up is enabled only for a current row that has an etalon and is not already
            // first (NoOrdre above 0).
            e.CanExecute = e.EntityView.CurrentItems.CurrentItem != null
                   && !e.EntityView.CurrentItems.CurrentItem.DossierEtalonId.IsNullOrEmpty()
                   && e.EntityView.CurrentItems.CurrentItem.NoOrdre > 0;
        }

        /// <summary>
        /// Monter Dossier Etalon Command Execute
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ViewCommandExecutedEventArgs{DossierUserListUIView}" /> instance containing the event data.</param>
        private static void MonterDossierEtalonCommandProperty_Execute(object sender, Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieLienDossierEtalonModule> e)
        {
            // The position guard avoids looking for a row above the first one in display order.
            if (e.EntityView.CurrentItems.CurrentPosition > 0)
            {
                // The neighbour is found by order number, not by list position: it is the row
                // whose NoOrdre is one less than the current row's.
                Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView monterEtalon = e.EntityView.CurrentItems.FirstOrDefault(element => element.NoOrdre == (e.EntityView.CurrentItems.CurrentItem.NoOrdre - 1));
                if (monterEtalon != null)
                {
                    // The neighbour's number is raised first and the current row's lowered next,
                    // so the two are swapped. For example, current 2 and neighbour 1 become 1 and
                    // 2.
                    monterEtalon.BeginEdit();
                    monterEtalon.NoOrdre = monterEtalon.NoOrdre + 1;
                    monterEtalon.EndEdit();
                    e.EntityView.CurrentItems.CurrentItem.BeginEdit();
                    e.EntityView.CurrentItems.CurrentItem.NoOrdre = e.EntityView.CurrentItems.CurrentItem.NoOrdre - 1;
                    e.EntityView.CurrentItems.CurrentItem.EndEdit();
                }

                // Refresh re-sorts by NoOrdre so the moved row is displayed in its new place. It
                // runs even when no neighbour was found and the numbers are unchanged.
                e.EntityView.CurrentItems.Refresh();
            }
        }

        /// <summary>
        /// Descendre Dossier Etalon Command
        /// </summary>
        /// <returns>retourne une nouvelle instance de type CommandBase ainsi configurée ViewCommandProperty</returns>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.NoOrdre")]
        public ViewCommand DescendreDossierEtalonCommand
        {
            get
            {
                return this.GetValue(DescendreDossierEtalonCommandProperty);
            }
        }

        /// <summary>
        /// Descendre Dossier Etalon Command Can Execute
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ViewCommandCanExecuteEventArgs{SaisieLienDossierEtalonModule}" /> instance containing the event data.</param>
        private static void DescendreDossierEtalonCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieLienDossierEtalonModule> e)
        {
            // Moving down is enabled while NoOrdre is below CurrentEntities.Count - 1. With four
            // entities, rows 0 to 2 may move down and row 3 may not.
            e.CanExecute = e.EntityView.CurrentItems.CurrentItem != null
                   && !e.EntityView.CurrentItems.CurrentItem.DossierEtalonId.IsNullOrEmpty()
                   && e.EntityView.CurrentItems.CurrentItem.NoOrdre < e.EntityView.CurrentEntities.Count - 1;
        }

        /// <summary>
        /// Descendre Dossier Etalon Command Execute
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ViewCommandExecutedEventArgs{SaisieLienDossierEtalonModule}" /> instance containing the event data.</param>
        private static void DescendreDossierEtalonCommandProperty_Execute(object sender, Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<SaisieLienDossierEtalonModule> e)
        {
            // The position guard keeps the last displayed row from looking for a row beneath it.
            if (e.EntityView.CurrentItems.CurrentPosition < e.EntityView.CurrentItems.Count - 1)
            {
                // The row below is the one whose NoOrdre is one greater than the current row's.
                Etalons.SaisieLienDossierEtalon.LienDossierEtalonUIView descendreEtalon = e.EntityView.CurrentItems.FirstOrDefault(element => element.NoOrdre == (e.EntityView.CurrentItems.CurrentItem.NoOrdre + 1));
                if (descendreEtalon != null)
                {
                    // The neighbour is lowered and the current row raised, swapping the two. For
                    // example, current 1 and neighbour 2 become 2 and 1.
                    descendreEtalon.BeginEdit();
                    descendreEtalon.NoOrdre = descendreEtalon.NoOrdre - 1;
                    descendreEtalon.EndEdit();
                    e.EntityView.CurrentItems.CurrentItem.BeginEdit();
                    e.EntityView.CurrentItems.CurrentItem.NoOrdre = e.EntityView.CurrentItems.CurrentItem.NoOrdre + 1;
                    e.EntityView.CurrentItems.CurrentItem.EndEdit();
                }

                // As with moving up, Refresh re-applies the NoOrdre sort whether or not a swap
                // happened.
                e.EntityView.CurrentItems.Refresh();
            }
        }
        #endregion

        #region Appel de fonctions pour l'accessibilité des liens 

        /// <summary>
        /// Met a jour l'accessibilité d'une ligne en mode lecture seul pour les autres lignes
        /// </summary>
        /// <param name="codeDossierEtalonLigneCourant">Le code de l'etalon de la ligne courante</param>
        /// <param name="role">Le role associé a la colonne</param>
        /// <param name="accessibiliteColonne">L'accessibilite de la colonne</param>
        private void MajAccessibiliteAutreLigne(string codeDossierEtalonLigneCourant, Enumerations.RoleEtalon role, bool accessibiliteColonne)
        {
            // A single role is wrapped in a one-entry dictionary, so both overloads share the same
            // loop.
            Dictionary<Enumerations.RoleEtalon, bool> dicoRole = new Dictionary<Enumerations.RoleEtalon, bool>();
            dicoRole.Add(role, accessibiliteColonne);
            this.MajAccessibiliteAutreLigne(codeDossierEtalonLigneCourant, dicoRole);
        }

        /// <summary>
        /// Met a jour l'accessibilité d'une ligne en mode lecture seul pour les autres lignes
        /// </summary>
        /// <param name="codeDossierEtalonLigneCourant">Le code de l'etalon de la ligne courante</param>
        /// <param name="dicoRole">Dictionnaire avec le role associé a la colonne et l'accessibilité de la colonne</param>
        private void MajAccessibiliteAutreLigne(string codeDossierEtalonLigneCourant, Dictionary<Enumerations.RoleEtalon, bool> dicoRole)
        {
            // The rows are visited with the dictionary's accessibility applied to each, except
            // rows that share the given code.
            foreach (var item in this.CurrentItems)
            {
                // Rows with the given code are skipped, so the row that triggered the change, and
                // any row with the same etalon code, keep their column state.
                if (string.Equals(item.DossierEtalonCode, codeDossierEtalonLigneCourant))
                {
                    continue;
                }

                // Each role test is an independent if, so a dictionary holding several roles
                // updates all of them on each row.
                foreach (var todo in dicoRole)
                {
                    if (todo.Key == Enumerations.RoleEtalon.Immos)
                    {
                        // The column is locked when the row's etalon does not offer the role or
                        // when the value is false. For example, passing true on a row whose etalon
                        // offers Immos makes the column editable, while passing false locks it
                        // whatever the etalon offers.
                        item.ImmosRightType = RightTypeHelper.ReadOnlyToRightType(!DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Immos, item.dossierEtalonEnCours) || !todo.Value);
                    }

                    if (todo.Key == Enumerations.RoleEtalon.Journaux)
                    {
                        item.JournauxRightType = RightTypeHelper.ReadOnlyToRightType(!DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Journaux, item.dossierEtalonEnCours) || !todo.Value);
                    }

                    if (todo.Key == Enumerations.RoleEtalon.EmpruntsContrats)
                    {
                        item.EmpruntsContratsRightType = RightTypeHelper.ReadOnlyToRightType(!DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.EmpruntsContrats, item.dossierEtalonEnCours) || !todo.Value);
                    }

                    if (todo.Key == Enumerations.RoleEtalon.TVA)
                    {
                        item.TVARightType = RightTypeHelper.ReadOnlyToRightType(!DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.TVA, item.dossierEtalonEnCours) || !todo.Value);
                    }

                    if (todo.Key == Enumerations.RoleEtalon.Stocks)
                    {
                        item.StocksRightType = RightTypeHelper.ReadOnlyToRightType(!DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Stocks, item.dossierEtalonEnCours) || !todo.Value);
                    }

                    if (todo.Key == Enumerations.RoleEtalon.Analytique)
                    {
                        item.AnalytiqueRightType = RightTypeHelper.ReadOnlyToRightType(!DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Analytique, item.dossierEtalonEnCours) || !todo.Value);
                    }

                    if (todo.Key == Enumerations.RoleEtalon.Caisse)
                    {
                        // Caisse uses the same rule; a true value cannot make a role editable on a
                        // row whose etalon does not offer it.
                        item.CaisseRightType = RightTypeHelper.ReadOnlyToRightType(!DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Caisse, item.dossierEtalonEnCours) || !todo.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Met a jour l'accessibilité de la colonne en mode modification pour la ligne courante
        /// </summary>
        /// <param name="role">Le role associé a la colonne</param>
        /// <param name="accessibiliteColonne">L'accessibilite de la colonne</param>
        private void MajAccessibiliteLigneCourante(Enumerations.RoleEtalon role, bool accessibiliteColonne)
        {
            // The current row's column is editable only when its etalon offers the role and
            // accessibiliteColonne is true. The whole condition is negated because
            // ReadOnlyToRightType takes a read-only flag.
            switch (role)
            {
                case Enumerations.RoleEtalon.EmpruntsContrats:
                    // For example, an etalon offering EmpruntsContrats with accessibiliteColonne
                    // false gives a read-only column, because another row already holds the role.
                    this.CurrentItems.CurrentItem.EmpruntsContratsRightType = RightTypeHelper.ReadOnlyToRightType(!(DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.EmpruntsContrats, this.CurrentItems.CurrentItem.dossierEtalonEnCours) && accessibiliteColonne));
                    break;
                case Enumerations.RoleEtalon.Immos:
                    this.CurrentItems.CurrentItem.ImmosRightType = RightTypeHelper.ReadOnlyToRightType(!(DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Immos, this.CurrentItems.CurrentItem.dossierEtalonEnCours) && accessibiliteColonne));
                    break;
                case Enumerations.RoleEtalon.Journaux:
                    this.CurrentItems.CurrentItem.JournauxRightType = RightTypeHelper.ReadOnlyToRightType(!(DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Journaux, this.CurrentItems.CurrentItem.dossierEtalonEnCours) && accessibiliteColonne));
                    break;
                case Enumerations.RoleEtalon.Stocks:
                    this.CurrentItems.CurrentItem.StocksRightType = RightTypeHelper.ReadOnlyToRightType(!(DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Stocks, this.CurrentItems.CurrentItem.dossierEtalonEnCours) && accessibiliteColonne));
                    break;
                case Enumerations.RoleEtalon.TVA:
                    this.CurrentItems.CurrentItem.TVARightType = RightTypeHelper.ReadOnlyToRightType(!(DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.TVA, this.CurrentItems.CurrentItem.dossierEtalonEnCours) && accessibiliteColonne));
                    break;
                case Enumerations.RoleEtalon.Analytique:
                    this.CurrentItems.CurrentItem.AnalytiqueRightType = RightTypeHelper.ReadOnlyToRightType(!(DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Analytique, this.CurrentItems.CurrentItem.dossierEtalonEnCours) && accessibiliteColonne));
                    break;
                case Enumerations.RoleEtalon.Caisse:
                    this.CurrentItems.CurrentItem.CaisseRightType = RightTypeHelper.ReadOnlyToRightType(!(DossierEtalonRules.EstRoleProposeParDossierEtalon(Enumerations.RoleEtalon.Caisse, this.CurrentItems.CurrentItem.dossierEtalonEnCours) && accessibiliteColonne));
                    break;
                // Any role without a case leaves the current row unchanged.
                default:
                    break;
            }
        }
        #endregion
    }
}
