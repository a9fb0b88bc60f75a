/*
 * Runs a settings screen with two tabs, one for state (Etat) settings and one for plaquette
 * settings, and each tab's settings are loaded the first time that tab is selected rather than
 * with the screen. Selecting a tab sets OngletSelectionne, whose Changed handler fetches that
 * tab's settings from ParamGedBusinessDataProvider and then runs a control pass that can offer
 * stale detail rows for deletion, one confirmation per row. Three commands switch the selected tab
 * between standard and personalized settings or export a PGD file, and their CanExecute handlers
 * read the same tab and flag state, so each Execute handler refreshes the other commands
 * afterwards. The manager's save event writes the header fields of whichever tab settings are
 * loaded, while static Validating handlers write personalized detail rows one by one as they are
 * validated.
 */
namespace Lanlavik.Compta.Common.Ged
{
    using System;
    using System.Collections.Generic;
    using System.Windows;

    using Lanlavik.Data;
    using Lanlavik.Data.FormatState;
    using Lanlavik.Rights;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Input;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Compta.Common.Ged.SaisieParametrageGed;
    using Lanlavik.Progiciel.Windows;

    /// <summary>
    /// Classe Qui gere le module de saisie des parametres ged
    /// </summary>
    public class SaisieParametrageGedModule : UIItemModule<ParamGedVisuel, ParamGedVisuelView>
    {
        #region Initialisation du module, initialisation des variables

        /// <summary>
        /// Constructeur statique de la classe
        /// </summary>
        static SaisieParametrageGedModule()
        {
            // The static constructor runs once per type, so these handlers are attached once to
            // the shared detail view instances and serve every module instance; the handlers find
            // their module data through the event arguments, not through this.
            ParamGedTypeEtatDetailView.ParamGedTypeEtatDetailViewInstance.Validating += ParamGedTypeEtatDetailViewInstance_Validating;
            ParamGedPlaquetteDetailView.ParamGedPlaquetteDetailViewInstance.Validating += ParamGedPlaquetteDetailViewInstance_Validating;
            // OngletSelectionneProperty is a static field initializer, and C# runs those before
            // the static constructor body, so the property object already exists when its Changed
            // event is subscribed here.
            OngletSelectionneProperty.Changed += OngletSelectionneProperty_Changed;
        }

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public SaisieParametrageGedModule()
            : base()
        {
            // Each module instance subscribes its own instance handlers to its manager, so the
            // first, save and format-state events reach the module that owns that manager.
            Manager.FirstExecuted += Manager_FirstExecuted;
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.LoadFormatState += Manager_LoadFormatState;
        }

        /// <summary>
        /// OnInitialized
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();

            // The screen edits a single ParamGedVisuel, so the manager is positioned on its first
            // item before any tab data is asked for.
            this.Manager.MoveCurrentToFirst();

            // Assigning the tab goes through SetValue, so the Changed handler attached in the
            // static constructor can load the state settings for the tab shown first.
            this.OngletSelectionne = EnumOngletSelectionne.OngletEtat;
        }
        #endregion

        #region Droits sur les onglets
        /// <summary>
        /// Onglet Etat sélectionné
        /// </summary>
        [DependOn("CurrentItem.ParamGedEtat.IsParametrageEtatPersonnalise")]
        public RightType RightTypeOngletEtat
        { 
            // Gives Update only when the state settings are loaded and flagged as personalized;
            // while they are null (tab not yet loaded) or standard, the tab is ReadOnly, which
            // keeps standard settings from being edited in place.
            get
            {
                if (CurrentItem.ParamGedEtat != null && CurrentItem.ParamGedEtat.IsParametrageEtatPersonnalise)
                {
                    return Rights.RightType.Update;
                }
                else
                {
                    return Rights.RightType.ReadOnly;
                }
            }
        }

        /// <summary>
        /// Onglet plaquette sélectionné
        /// </summary>
        [DependOn("CurrentItem.ParamGedPlaquette.IsParametragePlaquettePersonnalise")]
        public RightType RightTypeOngletPlaquette
        {
            // Same rule as the state tab: null or standard plaquette settings give ReadOnly,
            // loaded personalized ones give Update.
            get
            {
                if (CurrentItem.ParamGedPlaquette != null && CurrentItem.ParamGedPlaquette.IsParametragePlaquettePersonnalise)
                {
                    return Rights.RightType.Update;
                }
                else
                {
                    return Rights.RightType.ReadOnly;
                }
            }
        }
        #endregion

        #region Gestion des onglets
        /// <summary>
        /// Onglet sélectionné
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParamGedVisuel>>.ViewValueProperty<SaisieParametrageGedModule, EnumOngletSelectionne> OngletSelectionneProperty =
            new ViewBase<ItemOfEntity<ParamGedVisuel>>.ViewValueProperty<SaisieParametrageGedModule, EnumOngletSelectionne>("OngletSelectionne");

        /// <summary>
        /// Callback du OngletSelectionneProperty
        /// </summary>
        /// <param name="sender">éxécuteur du callback</param>
        /// <param name="e">Property changed event</param>
        private static void OngletSelectionneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ParamGedVisuel>, SaisieParametrageGedModule, EnumOngletSelectionne> e)
        {
            // The wait status is shown before the switch because the branches below can call the
            // business data provider.
            Wait.ShowWaitStatus();
            // Each branch loads its tab's settings only when they are still null, so returning to
            // a tab already visited reuses the loaded object and keeps any unsaved edits in it.
            switch (e.CurrentValue)
            {
                case EnumOngletSelectionne.OngletEtat:
                    if (e.EntityView.CurrentItem.ParamGedEtat == null)
                    {
                        BusinessResult br = new BusinessResult();
                        // ChargerParamGedEtat fills br with read and control violations; the
                        // result is stored in the entity whether or not br holds errors, and can
                        // be null when no standard settings exist.
                        e.EntityView.CurrentEntity.ParamGedEtat = e.EntityView.ChargerParamGedEtat(br);
                        // The collected result is handed to ThrowBusinessResult before the item
                        // view is refreshed, so load errors are reported first.
                        e.EntityView.ThrowBusinessResult(br);
                        // Refreshing only the ParamGedEtat sub-view makes the bound controls and
                        // the DependOn-based rights re-read the newly loaded settings.
                        e.EntityView.CurrentItem.Refresh<ParamGedVisuelView, ParamGedEtatView>(ParamGedVisuelView.ParamGedEtatProperty);
                    }
                    break;
                case EnumOngletSelectionne.OngletPlaquette:
                    if (e.EntityView.CurrentItem.ParamGedPlaquette == null)
                    {
                        BusinessResult br = new BusinessResult();
                        // Mirrors the state branch for plaquettes: load with control, report br,
                        // then refresh only the plaquette sub-view.
                        e.EntityView.CurrentEntity.ParamGedPlaquette = e.EntityView.ChargerParamGedPlaquette(br);
                        e.EntityView.ThrowBusinessResult(br);
                        e.EntityView.CurrentItem.Refresh<ParamGedVisuelView, ParamGedPlaquetteView>(ParamGedVisuelView.ParamGedPlaquetteProperty);
                    }
                    break;
            }
        }

        /// <summary>
        /// Onglet sélectionné
        /// </summary>
        public EnumOngletSelectionne OngletSelectionne
        {
            // Backed by OngletSelectionneProperty, so every set raises the property's Changed
            // event that performs the lazy loading.
            get { return GetValue(OngletSelectionneProperty); }
            set { SetValue(OngletSelectionneProperty, value); }
        }
        #endregion

        #region Méthodes de bascule ParamGedEtat

        /// <summary>
        /// ChargerParamGedEtat
        /// </summary>
        /// <param name="br">BusinessResult</param>
        /// <returns>le paramGedEtat</returns>
        private ParamGedEtat ChargerParamGedEtat(BusinessResult br)
        {
            BusinessResult brRead;
            // The provider is resolved from this module through its Description, and all the state
            // helpers below resolve it the same way for each call.
            ParamGedBusinessDataProvider dataProviderGedEtat = this.InstanceFor(ParamGedBusinessDataProvider.Description);
            ParamGedEtat paramGedEtat = dataProviderGedEtat.ChargerParamGedEtat(out brRead);
            // Merging makes the provider's violations part of the caller's br, so br.IsSuccess
            // below reflects the read as well as anything br already held.
            br.Merge(brRead);

            if (br.IsSuccess)
            {
                // A successful read that returns nothing means no standard settings exist; an
                // Error violation is added and null returned, skipping the control pass.
                if (paramGedEtat == null)
                {
                    br.Violations.Add(BusinessErrorKindsCompta.Ged.ParamGedEtatStdExistePas, BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.ParamGedEtatStdExistePas);
                    return null;
                }

                // Only a successfully read object goes through the control pass, which can replace
                // it and can prompt the user about rows to delete.
                paramGedEtat = ControlerParamGedEtat(paramGedEtat, br);
            }

            return paramGedEtat;
        }

        /// <summary>
        /// Contrôle les données de param ged Etat
        /// </summary>
        /// <param name="paramGedEtat">ParamGedEtat</param>
        /// <param name="br">Busineess Result</param>
        /// <returns>Param ged Etat</returns>
        private ParamGedEtat ControlerParamGedEtat(ParamGedEtat paramGedEtat, BusinessResult br)
        {
            BusinessResult brRead;
            Dictionary<ParamGedEtatDetail, ParamGedTypeEtatDetail> listeEtatsASupprimer;
            ParamGedBusinessDataProvider dataProviderGedEtat = this.InstanceFor(ParamGedBusinessDataProvider.Description);
            // The provider returns the controlled settings plus a map from each detail row it
            // proposes for deletion to the type entry that owns it; the returned object replaces
            // the argument even when brRead holds errors.
            paramGedEtat = dataProviderGedEtat.ControlerParamGedEtat(paramGedEtat, out listeEtatsASupprimer, out brRead);

            br.Merge(brRead);

            // The deletion map is used only when everything so far succeeded, so a failed control
            // never leads to delete prompts.
            if (br.IsSuccess)
            {
                // Suppression des états non utilisés
                if (br.IsSuccess && listeEtatsASupprimer.Count > 0)
                {
                    BusinessResult brSupprimer;
                    // Deletion gets its own result, merged afterwards, so delete failures are
                    // added to br without hiding the control result already in it.
                    SupprimerParametrageEtatDetail(listeEtatsASupprimer, paramGedEtat, out brSupprimer);
                    br.Merge(brSupprimer);
                }
            }

            return paramGedEtat;
        }

        /// <summary>
        /// Bascule vers Les paramètres personnalisés des états
        /// </summary>
        /// <param name="br">BusinessResult</param>
        /// <returns>ParamGedEtat en retour</returns>
        private ParamGedEtat BasculerVersParamGedEtatPerso(BusinessResult br)
        {
            BusinessResult brRead;
            ParamGedBusinessDataProvider dataProviderGedEtat = this.InstanceFor(ParamGedBusinessDataProvider.Description);
            // The provider copies the standard state settings into personalized ones and returns
            // the new object, which then goes through the same control pass as a normal load.
            ParamGedEtat paramGedEtat = dataProviderGedEtat.BasculerParamGedEtatStdVersParamPerso(out brRead);
            br.Merge(brRead);

            if (br.IsSuccess)
            {
                paramGedEtat = ControlerParamGedEtat(paramGedEtat, br);
            }

            return paramGedEtat;
        }

        /// <summary>
        /// Bascule vers Les paramètres standards des états
        /// </summary>
        /// <param name="br">BusinessResult</param>
        /// <returns>ParamGedEtat en retour</returns>
        private ParamGedEtat BasculerVersParamGedEtatStd(BusinessResult br)
        {
            BusinessResult brRead;
            ParamGedBusinessDataProvider dataProviderGedEtat = this.InstanceFor(ParamGedBusinessDataProvider.Description);
            // Reverting needs the Id of the settings currently shown, so this must only run while
            // CurrentItem.ParamGedEtat is loaded; the revert command's CanExecute requires it to
            // be non-null and personalized.
            ParamGedEtat paramGedEtat = dataProviderGedEtat.BasculerVersParamGedEtatStd(CurrentItem.ParamGedEtat.Id, out brRead);
            br.Merge(brRead);

            if (br.IsSuccess)
            {
                paramGedEtat = ControlerParamGedEtat(paramGedEtat, br);
            }

            return paramGedEtat;
        }

        /// <summary>
        /// Supprimer les paramètres de detail Etat Ged
        /// </summary>
        /// <param name="listeEtatDetail">liste des Etats Ged</param>
        /// <param name="paramGedEtat">paramGedEtat</param>
        /// <param name="br">BusinessResult</param>
        private static void SupprimerParametrageEtatDetail(Dictionary<ParamGedEtatDetail, ParamGedTypeEtatDetail> listeEtatDetail, ParamGedEtat paramGedEtat, out BusinessResult br)
        {
            // br is always a new result, so with no confirmed rows the caller merges an empty,
            // successful result.
            br = new BusinessResult();

            List<Guid> listeGuids = new List<Guid>();
            // Confirmed pairs are copied into a second dictionary because the dictionary being
            // enumerated cannot be changed inside the foreach, and the owner of each row is needed
            // later to remove it.
            Dictionary<ParamGedEtatDetail, ParamGedTypeEtatDetail> lstEtatAAjouter = new Dictionary<ParamGedEtatDetail, ParamGedTypeEtatDetail>();

            foreach (KeyValuePair<ParamGedEtatDetail, ParamGedTypeEtatDetail> etatDetail in listeEtatDetail)
            {
                // The user is asked once per proposed row, identified by its CodeEtat; for
                // example, with three rows proposed and two confirmed, two Ids are sent and one
                // row stays.
                if (DialogBox.ShowDeletingWarning(ApplicationResources.Instance.GetString("Common.Ged.SaisieParametrageGedForm.ConfirmationSuppressionEtat", etatDetail.Key.CodeEtat)) == MessageBoxResult.Yes)
                {
                    listeGuids.Add(etatDetail.Key.Id);
                    lstEtatAAjouter.Add(etatDetail.Key, etatDetail.Value);
                }
            }

            // The service is called once with every confirmed Id, and not at all when the user
            // declined every row.
            if (listeGuids.Count > 0)
            {
                BusinessResult brLocal;
                IParamGedService dataProvider = ServiceProviderHelper<IParamGedService>.Instance;
                // The origin of the settings goes along with the Ids, which lets the service act
                // on standard or personalized detail rows.
                dataProvider.SupprimerListeParamGedEtatDetail(listeGuids, paramGedEtat.OrigineParametrage, out brLocal);

                br.Merge(brLocal);

                // Local removal depends on brLocal alone, the delete call's own result, so rows
                // leave their type's EtatDetails collection only when the server-side delete
                // reported no violations.
                if (!brLocal.HasViolations())
                {
                    foreach (KeyValuePair<ParamGedEtatDetail, ParamGedTypeEtatDetail> etat in lstEtatAAjouter)
                    {
                        // Each row is removed from the EtatDetails collection of the type entry it
                        // was paired with in the provider's map.
                        etat.Value.EtatDetails.Remove(etat.Key);
                    }
                }
            }
        }

        #endregion

        #region Méthodes de bascule ParamGedPlaquettes

        /// <summary>
        /// ChargerParamGedPlaquette
        /// </summary>
        /// <param name="br">BusinessResult</param>
        /// <returns>le paramGedPlaquette</returns>
        private ParamGedPlaquette ChargerParamGedPlaquette(BusinessResult br)
        {
            BusinessResult brRead;
            ParamGedBusinessDataProvider dataProviderGedPlaquette = this.InstanceFor(ParamGedBusinessDataProvider.Description);
            // Same flow as the state loading: read, merge, flag missing standard settings as an
            // Error, otherwise control; the local name paramGedEtat holds plaquette settings here.
            ParamGedPlaquette paramGedEtat = dataProviderGedPlaquette.ChargerParamGedPlaquette(out brRead);
            br.Merge(brRead);

            if (br.IsSuccess)
            {
                if (paramGedEtat == null)
                {
                    // A successful read with no standard plaquette settings yields this Error
                    // violation and a null return without a control pass.
                    br.Violations.Add(BusinessErrorKindsCompta.Ged.ParamGedPlaquetteStdExistePas, BusinessViolationLevel.Error, BusinessErrorResCompta.Ged.ParamGedPlaquetteStdExistePas);
                    return null;
                }

                paramGedEtat = ControlerParamGedPlaquette(paramGedEtat, br);
            }

            return paramGedEtat;
        }

        /// <summary>
        /// Contrôle les données de param ged Plaquette
        /// </summary>
        /// <param name="paramGedPlaquette">ParamGedPlaquette</param>
        /// <param name="br">Busineess Result</param>
        /// <returns>Param ged Plaquette</returns>
        private ParamGedPlaquette ControlerParamGedPlaquette(ParamGedPlaquette paramGedPlaquette, BusinessResult br)
        {
            BusinessResult brRead;
            List<ParamGedPlaquetteDetail> listePlaquettesASupprimer;
            ParamGedBusinessDataProvider dataProviderGedEtat = this.InstanceFor(ParamGedBusinessDataProvider.Description);
            // The provider returns the controlled plaquette settings and a plain list of detail
            // rows proposed for deletion, with no owner map because plaquette rows all live in one
            // Details collection.
            paramGedPlaquette = dataProviderGedEtat.ControlerParamGedPlaquette(paramGedPlaquette, out listePlaquettesASupprimer, out brRead);

            br.Merge(brRead);

            if (br.IsSuccess)
            {
                // Suppression des plaquettes non utilisés
                if (br.IsSuccess && listePlaquettesASupprimer.Count > 0)
                {
                    BusinessResult brSupprimer;
                    // Runs only on success, and the list handed over is mutated by the callee so
                    // that it ends up holding only the rows the user confirmed.
                    SupprimerParametragePlaquettes(listePlaquettesASupprimer, paramGedPlaquette, out brSupprimer);
                    br.Merge(brSupprimer);
                }
            }

            return paramGedPlaquette;
        }

        /// <summary>
        /// Bascule vers Les paramètres personnalisés des plaquettes
        /// </summary>
        /// <param name="br">BusinessResult</param>
        /// <returns>ParamGedPlaquette en retour</returns>
        private ParamGedPlaquette BasculerVersParamGedPlaquettePerso(BusinessResult br)
        {
            BusinessResult brRead;
            ParamGedBusinessDataProvider dataProviderGedPlaquette = this.InstanceFor(ParamGedBusinessDataProvider.Description);
            // Copies the standard plaquette settings into personalized ones, then runs the same
            // control pass as a normal load.
            ParamGedPlaquette paramGedPlaquette = dataProviderGedPlaquette.BasculerParamGedPlaquetteStdVersParamPerso(out brRead);
            br.Merge(brRead);

            if (br.IsSuccess)
            {
                paramGedPlaquette = ControlerParamGedPlaquette(paramGedPlaquette, br);
            }

            return paramGedPlaquette;
        }

        /// <summary>
        /// Bascule vers Les paramètres standards des plaquettes
        /// </summary>
        /// <param name="br">BusinessResult</param>
        /// <returns>ParamGedPlaquette en retour</returns>
        private ParamGedPlaquette BasculerVersParamGedPlaquetteStd(BusinessResult br)
        {
            BusinessResult brRead;
            ParamGedBusinessDataProvider dataProviderGedPlaquette = this.InstanceFor(ParamGedBusinessDataProvider.Description);
            // Uses the Id of the plaquette settings currently shown, so they must be loaded; the
            // revert command's CanExecute checks this before Execute can run.
            ParamGedPlaquette paramGedPlaquette = dataProviderGedPlaquette.BasculerVersParamGedPlaquetteStd(CurrentItem.ParamGedPlaquette.Id, out brRead);
            br.Merge(brRead);

            if (br.IsSuccess)
            {
                paramGedPlaquette = ControlerParamGedPlaquette(paramGedPlaquette, br);
            }

            return paramGedPlaquette;
        }

        /// <summary>
        /// Supprimer les paramètres de detail NGED
        /// </summary>
        /// <param name="listePlaquettesASupprimer">liste des Plaquettes Ged a supprimer</param>
        /// <param name="paramGedPlaquette">paramGedPlaquettes</param>
        /// <param name="br">BusinessResult</param>
        private static void SupprimerParametragePlaquettes(List<ParamGedPlaquetteDetail> listePlaquettesASupprimer, ParamGedPlaquette paramGedPlaquette, out BusinessResult br)
        {
            // Starts from an empty result so that a run where the user confirms nothing returns
            // success with no service call.
            br = new BusinessResult();

            List<Guid> listeGuids = new List<Guid>();

            // The loop walks backwards because declined rows are removed from the same list by
            // index; removing at i only shifts later entries, which were already visited.
            for (int i = listePlaquettesASupprimer.Count - 1; i >= 0; i--)
            {
                // Prompts come in reverse list order; for example with [A, B, C], C is asked
                // first, and if C is declined and A and B accepted, the list becomes [A, B] and
                // the Ids go out as B then A.
                if (DialogBox.ShowDeletingWarning(ApplicationResources.Instance.GetString("Common.Ged.SaisieParametrageGedForm.ConfirmationSuppressionPlaquette", listePlaquettesASupprimer[i].CodePlaquette)) == MessageBoxResult.Yes)
                {
                    listeGuids.Add(listePlaquettesASupprimer[i].Id);
                }
                else
                {
                    // Declined rows are dropped from the list so that, after the loop, the list
                    // and listeGuids describe the same confirmed rows and the list can drive the
                    // local removal below.
                    listePlaquettesASupprimer.Remove(listePlaquettesASupprimer[i]);
                }
            }

            // One batched service call covers all confirmed rows; none is made when every row was
            // declined.
            if (listeGuids.Count > 0)
            {
                BusinessResult brLocal;
                IParamGedService dataProvider = ServiceProviderHelper<IParamGedService>.Instance;
                dataProvider.SupprimerListeParamGedPlaquetteDetail(listeGuids, paramGedPlaquette.OrigineParametrage, out brLocal);

                br.Merge(brLocal);

                // The rows leave the local Details collection only if the delete call itself
                // reported no violations, keeping the screen in line with what the service
                // removed.
                if (!brLocal.HasViolations())
                {
                    foreach (ParamGedPlaquetteDetail plaquette in listePlaquettesASupprimer)
                    {
                        paramGedPlaquette.Details.Remove(plaquette);
                    }
                }
            }
        }
        #endregion

        #region Gestion des commandes

        /// <summary>
        /// Callback du PersonnaliserParametrageCommandProperty
        /// Personnaliser le parametrage de la GED pour le mandat
        /// </summary>
        /// <param name="sender">éxécuteur du callback</param>
        /// <param name="e">Command executed event</param>
        private static void PersonnaliserParametrageCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametrageGedModule> e)
        {
            // The wait status is turned off in finally, so it is cleared on the early returns and
            // on exceptions as well.
            Wait.EnableWaitStatus();
            try
            {
                BusinessResult br = new BusinessResult();

                // The command acts only on the tab being shown, so personalizing the state tab
                // leaves the plaquette settings as they were, and the reverse.
                switch (e.EntityView.OngletSelectionne)
                {
                    case EnumOngletSelectionne.OngletEtat:
                        // The switch result is stored before br is checked, so on violations the
                        // entity holds whatever the switch returned and the handler returns before
                        // any command refresh.
                        e.EntityView.CurrentEntity.ParamGedEtat = e.EntityView.BasculerVersParamGedEtatPerso(br);
                        if (br.HasViolations())
                        {
                            e.EntityView.ThrowBusinessResult(br);
                            return;
                        }
                        else
                        {
                            // The sub-view is refreshed so the edit rights, which depend on the
                            // personalized flag, and the bound fields pick up the new object.
                            e.EntityView.CurrentItem.Refresh<ParamGedVisuelView, ParamGedEtatView>(ParamGedVisuelView.ParamGedEtatProperty);
                        }
                        break;
                    case EnumOngletSelectionne.OngletPlaquette:
                        e.EntityView.CurrentEntity.ParamGedPlaquette = e.EntityView.BasculerVersParamGedPlaquettePerso(br);
                        if (br.HasViolations())
                        {
                            e.EntityView.ThrowBusinessResult(br);
                            return;
                        }
                        else
                        {
                            e.EntityView.CurrentItem.Refresh<ParamGedVisuelView, ParamGedPlaquetteView>(ParamGedVisuelView.ParamGedPlaquetteProperty);
                        }
                        break;
                }

                // The three commands' CanExecute results depend on the personalized flag and
                // origin just changed, so all three are re-evaluated here.
                e.Command.Refresh();
                e.EntityView.RevenirParametrageStandardCommand.Refresh();
                e.EntityView.DiffuserParametrageCommand.Refresh();
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Callback du CanExecute de PersonnaliserParametrageCommandProperty
        /// </summary>
        /// <param name="sender">éxécuteur du callback</param>
        /// <param name="e">Command can execute event</param>
        private static void PersonnaliserParametrageCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieParametrageGedModule> e)
        {
            // Personalizing is offered only when the shown tab's settings are loaded and still
            // standard; an unloaded tab or any other tab value disables it.
            switch (e.EntityView.OngletSelectionne)
            {
                case EnumOngletSelectionne.OngletEtat:
                    e.CanExecute = e.EntityView.CurrentItem.ParamGedEtat != null && !e.EntityView.CurrentItem.ParamGedEtat.IsParametrageEtatPersonnalise;
                    break;
                case EnumOngletSelectionne.OngletPlaquette:
                    e.CanExecute = e.EntityView.CurrentItem.ParamGedPlaquette != null && !e.EntityView.CurrentItem.ParamGedPlaquette.IsParametragePlaquettePersonnalise;
                    break;
                default:
                    e.CanExecute = false;
                    break;
            }
        }

        /// <summary>
        /// Callback du RevenirParametrageStandardCommandProperty
        /// </summary>
        /// <param name="sender">éxécuteur du callback</param>
        /// <param name="e">Command executed event</param>
        private static void RevenirParametrageStandardCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametrageGedModule> e)
        {
            // The revert is confirmed first; answering anything but Yes leaves the settings and
            // wait status untouched.
            if (DialogBox.ShowCancelingWarning(ApplicationResources.Instance.GetString("Common.Ged.SaisieParametrageGedForm.ConfirmationRetourParametrageStandard")) == MessageBoxResult.Yes)
            {
                Wait.EnableWaitStatus();
                try
                {
                    BusinessResult br = new BusinessResult();

                    switch (e.EntityView.OngletSelectionne)
                    {
                        case EnumOngletSelectionne.OngletEtat:
                            // A pending edit on the shown settings is cancelled before the switch,
                            // so uncommitted field changes are discarded and do not stay open on
                            // the object about to be replaced.
                            if (e.EntityView.CurrentItem.ParamGedEtat.IsEditing)
                            {
                                e.EntityView.CurrentItem.ParamGedEtat.CancelEdit();
                            }

                            // As in personalizing, the returned settings are assigned before
                            // violations are checked, and the early return skips the command
                            // refresh while finally still clears the wait status.
                            e.EntityView.CurrentEntity.ParamGedEtat = e.EntityView.BasculerVersParamGedEtatStd(br);
                            if (br.HasViolations())
                            {
                                e.EntityView.ThrowBusinessResult(br);
                                return;
                            }
                            else
                            {
                                e.EntityView.CurrentItem.Refresh<ParamGedVisuelView, ParamGedEtatView>(ParamGedVisuelView.ParamGedEtatProperty);
                            }
                            break;
                        case EnumOngletSelectionne.OngletPlaquette:
                            // The plaquette settings are dereferenced directly here; CanExecute
                            // for this command requires them to be non-null and personalized on
                            // this tab.
                            if (e.EntityView.CurrentItem.ParamGedPlaquette.IsEditing)
                            {
                                e.EntityView.CurrentItem.ParamGedPlaquette.CancelEdit();
                            }

                            e.EntityView.CurrentEntity.ParamGedPlaquette = e.EntityView.BasculerVersParamGedPlaquetteStd(br);
                            if (br.HasViolations())
                            {
                                e.EntityView.ThrowBusinessResult(br);
                                return;
                            }
                            else
                            {
                                e.EntityView.CurrentItem.Refresh<ParamGedVisuelView, ParamGedPlaquetteView>(ParamGedVisuelView.ParamGedPlaquetteProperty);
                            }
                            break;
                    }

                    // Personalize, revert and export all read the flag just switched, so each is
                    // refreshed to enable or disable the matching buttons.
                    e.Command.Refresh();
                    e.EntityView.PersonnaliserParametrageCommand.Refresh();
                    e.EntityView.DiffuserParametrageCommand.Refresh();
                }
                finally
                {
                    Wait.DisableWaitStatus();
                }
            }
        }

        /// <summary>
        /// Callback du CanExecute de RevenirParametrageStandardCommandProperty
        /// </summary>
        /// <param name="sender">éxécuteur du callback</param>
        /// <param name="e">Command can execute event</param>
        private static void RevenirParametrageStandardCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieParametrageGedModule> e)
        {
            // The exact opposite of the personalize rule: revert is allowed only for loaded,
            // personalized settings, so for a loaded tab exactly one of the two commands is
            // enabled.
            switch (e.EntityView.OngletSelectionne)
            {
                case EnumOngletSelectionne.OngletEtat:
                    e.CanExecute = e.EntityView.CurrentItem.ParamGedEtat != null && e.EntityView.CurrentItem.ParamGedEtat.IsParametrageEtatPersonnalise;
                    break;
                case EnumOngletSelectionne.OngletPlaquette:
                    e.CanExecute = e.EntityView.CurrentItem.ParamGedPlaquette != null && e.EntityView.CurrentItem.ParamGedPlaquette.IsParametragePlaquettePersonnalise;
                    break;
                default:
                    e.CanExecute = false;
                    break;
            }
        }

        /// <summary>
        /// Callback du DiffuserParametrageCommandProperty
        /// Diffuser le parametrage de la Ged
        /// </summary>
        /// <param name="sender">éxécuteur du callback</param>
        /// <param name="e">Command executed event</param>
        private static void DiffuserParametrageCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParametrageGedModule> e)
        {
            // enregistrer avant de générer le PGD de plaquette
            if (e.EntityView.CurrentItem.IsEditing)
            {
                // EndEdit commits the pending edit before the default save runs; with no edit in
                // progress, nothing is saved before the export.
                e.EntityView.CurrentItem.EndEdit();
                e.EntityView.Manager.SaveExecutedDefault(e.EntityView);
            }

            // The streaming service is resolved outside the try so the finally block always has a
            // service to release once the call has been attempted.
            IDiffusionParamGedStreamingService diffuserPgdService = ServiceProviderHelper<IDiffusionParamGedStreamingService>.Instance;

            try
            {
                // The response is disposed at the end of the using block, which is why its stream
                // is copied out before the save dialog is shown.
                using (Lanlavik.ServiceModel.Streaming.StreamResponse streamResponse = diffuserPgdService.CreerFichierDiffusionParamGed(new Lanlavik.ServiceModel.Streaming.ParametersBase()))
                {
                    if (streamResponse != null)
                    {
                        // The file is written only when the service reports success and returned a
                        // stream; any other outcome reports the service's own result, and a null
                        // response does nothing.
                        if (streamResponse.Br.IsSuccess && streamResponse.Stream != null)
                        {
                            System.IO.MemoryStream memstream = new System.IO.MemoryStream();
                            // The full content is buffered in memory, so the service stream is
                            // read to the end before the user picks a destination.
                            Lanlavik.IO.StreamHelper.CopyStream(streamResponse.Stream, memstream);

                            // Ce bout de code affiche une boite de dialogue permettant a l'utilisateur de sélectionner
                            // le chemin ou il veut sauvegarder le fichier qui sera généré.
                            System.Windows.Forms.SaveFileDialog chemin_fichier = new System.Windows.Forms.SaveFileDialog();
                            chemin_fichier.DefaultExt = ".PGD";
                            chemin_fichier.Filter = "Fichiers PGD (*.PGD)|*.PGD";
                            // The dialog suggests a .PGD extension and filter and starts at the C
                            // drive root; a cancelled dialog writes nothing and the buffered
                            // content is discarded.
                            chemin_fichier.InitialDirectory = "C:\\";

                            // Affichage de la fenetre de sauvegarde
                            if (chemin_fichier.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                // Création physique du fichier ou seront écrit les données
                                using (System.IO.FileStream fichier =
                                    new System.IO.FileStream(
                                        chemin_fichier.FileName,
                                        System.IO.FileMode.Create,
                                        System.IO.FileAccess.Write))
                                {
                                    // on écrit le contenu du mem stream dans le fichier.
                                    memstream.WriteTo(fichier);
                                }
                            }
                        }
                        else
                        {
                            // A failed response, or one without a stream, is reported through its
                            // own business result rather than a new one.
                            e.EntityView.ThrowBusinessResult(streamResponse.Br);
                        }
                    }
                }
            }
            finally
            {
                // The streaming service is released in finally, so it is freed whether the export
                // succeeds, fails or is cancelled.
                ServiceStreamingHelper.LibererServiceStreaming(diffuserPgdService);
            }
        }

        /// <summary>
        /// Commande de personnalisation du parametrage
        /// </summary>
        [DependOn("OngletSelectionne")]
        public ViewCommand PersonnaliserParametrageCommand
        {
            // DependOn on OngletSelectionne makes this command re-queried when the tab changes,
            // since its CanExecute reads the selected tab.
            get { return GetValue(PersonnaliserParametrageCommandProperty); }
        }

        /// <summary>
        /// Commande de revenir vers le parametrage standard
        /// </summary>
        [DependOn("OngletSelectionne")]
        public ViewCommand RevenirParametrageStandardCommand
        {
            // Also tied to OngletSelectionne, because revert availability is decided per tab.
            get { return GetValue(RevenirParametrageStandardCommandProperty); }
        }

        /// <summary>
        /// Commande de diffusion de parametrage
        /// </summary>
        public ViewCommand DiffuserParametrageCommand
        {
            // No DependOn here because export does not depend on the selected tab; both switching
            // handlers refresh it explicitly instead.
            get { return GetValue(DiffuserParametrageCommandProperty); }
        }

        /// <summary>
        /// Callback du CanExecute de DiffuserParametrageCommandProperty
        /// </summary>
        /// <param name="sender">éxécuteur du callback</param>
        /// <param name="e">Command can execute event</param>
        private static void DiffuserParametrageCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieParametrageGedModule> e)
        {
            // Export is allowed when either tab's loaded settings have a personalized origin,
            // whatever tab is shown; it reads OrigineParametrage rather than the personalized
            // flags used by the other two commands.
            e.CanExecute = (e.EntityView.CurrentItem.ParamGedEtat != null && e.EntityView.CurrentItem.ParamGedEtat.OrigineParametrage == EnumOrigineParametrage.Personnalise)
                || (e.EntityView.CurrentItem.ParamGedPlaquette != null && e.EntityView.CurrentItem.ParamGedPlaquette.OrigineParametrage == EnumOrigineParametrage.Personnalise);
        }

        /// <summary>
        /// Callback du PersonnaliserParametrageCommandProperty
        /// Personnaliser le parametrage de la GED pour le mandat
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParamGedVisuel>>.ViewCommandProperty<SaisieParametrageGedModule> PersonnaliserParametrageCommandProperty =
            new ViewBase<ItemOfEntity<ParamGedVisuel>>.ViewCommandProperty<SaisieParametrageGedModule>("PersonnaliserParametrageCommand", PersonnaliserParametrageCommandProperty_Execute, PersonnaliserParametrageCommandProperty_CanExecute);

        /// <summary>
        /// Callback du RevenirParametrageStandardCommandProperty
        /// Revenir avec le parametrage standard de la GED
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParamGedVisuel>>.ViewCommandProperty<SaisieParametrageGedModule> RevenirParametrageStandardCommandProperty =
            new ViewBase<ItemOfEntity<ParamGedVisuel>>.ViewCommandProperty<SaisieParametrageGedModule>("RevenirParametrageStandardCommand", RevenirParametrageStandardCommandProperty_Execute, RevenirParametrageStandardCommandProperty_CanExecute);

        /// <summary>
        /// Callback du DiffuserParametrageCommandProperty
        /// Diffuser le parametrage de la Ged
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParamGedVisuel>>.ViewCommandProperty<SaisieParametrageGedModule> DiffuserParametrageCommandProperty =
            new ViewBase<ItemOfEntity<ParamGedVisuel>>.ViewCommandProperty<SaisieParametrageGedModule>("DiffuserParametrageCommand", DiffuserParametrageCommandProperty_Execute, DiffuserParametrageCommandProperty_CanExecute);
        #endregion

        #region Méthodes privées

        /// <summary>
        /// On the first-item event a fresh ParamGedVisuel becomes the current entity, with both tab
        /// settings left for the tab Changed handler to load on demand.
        /// </summary>
        private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
        {
            ParamGedVisuel entity = new ParamGedVisuel();
            this.CurrentEntity = entity;
        }

        /// <summary>
        /// Saves each loaded tab independently: state header fields, then plaquette header data, so
        /// both are written when both tabs were visited and an unvisited tab is skipped.
        /// </summary>
        private void Manager_SaveExecuted(object sender, Windows.Data.ExecutedEventArgs e)
        {
            Wait.EnableWaitStatus();
            try
            {
                BusinessResult br;
                if (CurrentItem.ParamGedEtat != null)
                {
                    IParamGedService dataProvider = ServiceProviderHelper<IParamGedService>.Instance;
                    // Only the header values of the state settings are sent here; detail rows are
                    // written separately by the Validating handler when the settings are
                    // personalized.
                    dataProvider.EnregistrerDonneesParamGedEtat(CurrentItem.ParamGedEtat.Id, CurrentItem.ParamGedEtat.OrigineParametrage, CurrentItem.ParamGedEtat.CodeSectionPdf, CurrentItem.ParamGedEtat.Action, CurrentItem.ParamGedEtat.ConfirmationUtilisateur, CurrentItem.ParamGedEtat.CodeSectionPublication, out br);
                    // The state save result is handed to ThrowBusinessResult before the plaquette
                    // save is attempted.
                    this.ThrowBusinessResult(br);
                }

                // je ne veux pas de else, car dans le cas ou un lot d'état est passer en plus, on doit enregistrer le lot en
                // plus des paramètres d'etat
                if (CurrentItem.ParamGedPlaquette != null)
                {
                    IParamGedService dataProvider = ServiceProviderHelper<IParamGedService>.Instance;
                    // The plaquette save sends its Id, origin and the entity behind
                    // DonneesParDefaut, the default data edited on that tab.
                    dataProvider.EnregistrerDonneesParamGedPlaquette(CurrentItem.ParamGedPlaquette.Id, CurrentItem.ParamGedPlaquette.OrigineParametrage, CurrentItem.ParamGedPlaquette.DonneesParDefaut.Entity, out br);
                    this.ThrowBusinessResult(br);
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Handles format-state loading for the form showing this module; any sender that is not a
        /// UIForm raises ArgumentException.
        /// </summary>
        private void Manager_LoadFormatState(Object sender, FormatStateEventArgs e)
        {
            if (!(sender is UIForm))
            {
                throw new ArgumentException("sender must be a UIForm type");
            }

            // When the form is shown as a dialog, every saved window layout is forced to Float so
            // that no restored layout docks the dialog's panes; otherwise the saved states are
            // used unchanged.
            if (((UIForm)sender).IsDialogShowing)
            {
                foreach (UIFormFormatState uiFormFormatState in e.MainFormatState.FormatStates)
                {
                    uiFormFormatState.WindowState = UIFormFormatState.WindowStateEnum.Float;
                }
            }
        }
        #endregion

        #region Validation d'entités filles

        /// <summary>
        /// Validation sur ParamGedTypeEtatDetail
        /// </summary>
        /// <param name="sender">Le sender</param>
        /// <param name="e">Les arguments de l'évènement</param>
        private static void ParamGedTypeEtatDetailViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamGedTypeEtatDetail, ParamGedTypeEtatDetailView> e)
        {
            // Runs for every module because it is attached to the shared detail view instance; the
            // wait status is cleared in finally even if the service call throws.
            Wait.EnableWaitStatus();
            try
            {
                // The parent view gives the Id and origin of the owning state settings that the
                // row belongs to.
                ParamGedEtatView paramGedEtatView = e.EntityView.ParentView as ParamGedEtatView;
                // Rows are written immediately only for personalized settings; validating a row of
                // standard settings saves nothing here.
                if (paramGedEtatView.OrigineParametrage == EnumOrigineParametrage.Personnalise)
                {
                    BusinessResult br;
                    IParamGedService dataProvider = ServiceProviderHelper<IParamGedService>.Instance;
                    // The row's pending values, from UpdatingEntity, are sent with the parent Id
                    // and origin, and violations are handed to ThrowBusinessResult for the row's
                    // view.
                    dataProvider.EnregistrerParamGedTypeEtatDetail(e.EntityView.UpdatingEntity, paramGedEtatView.Id, paramGedEtatView.OrigineParametrage, out br);
                    if (br.HasViolations())
                    {
                        e.EntityView.ThrowBusinessResult(br);
                    }
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Validation sur ParamGedPlaquetteDetail
        /// </summary>
        /// <param name="sender">Le sender</param>
        /// <param name="e">Les arguments de l'évènement</param>
        private static void ParamGedPlaquetteDetailViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamGedPlaquetteDetail, ParamGedPlaquetteDetailView> e)
        {
            // Same pattern as the state detail handler, applied to plaquette detail rows and
            // cleared in finally.
            Wait.EnableWaitStatus();
            try
            {
                ParamGedPlaquetteView paramGedPlaquetteView = e.EntityView.ParentView as ParamGedPlaquetteView;
                // Only personalized plaquette settings get their detail rows saved on validation;
                // standard ones are left untouched.
                if (paramGedPlaquetteView.OrigineParametrage == EnumOrigineParametrage.Personnalise)
                {
                    BusinessResult br;
                    IParamGedService dataProvider = ServiceProviderHelper<IParamGedService>.Instance;
                    // The row being validated is sent with its parent's Id and origin, and any
                    // violations go back through the row's view.
                    dataProvider.EnregistrerParamGedPlaquetteDetail(e.EntityView.UpdatingEntity, paramGedPlaquetteView.Id, paramGedPlaquetteView.OrigineParametrage, out br);
                    if (br.HasViolations())
                    {
                        e.EntityView.ThrowBusinessResult(br);
                    }
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }
        #endregion
    }
}
