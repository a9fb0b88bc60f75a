/*
 * Manages the user interface for a data-definition filter. The module holds a
 * FiltreDonneeDefinition through its view and exposes commands to apply the filter, reset it, or
 * open help. It checks the paired yes/no criteria for contradictions and can save the filter per
 * module id and user code through IPreferencesService. It raises the static weak event
 * FiltreDonneeDefinitionChanged when the filter is applied or loaded. There are three ways to load
 * a filter: from the user's last saved filter, from search parameters (which also lock fields
 * through the RightType properties and turn off saving), or by passing an entity directly. The
 * first two both end in ChargerFiltre(filtre, filtreOuvert, executionAutomatique). The constructor
 * hooks lookup and process-selection events so that business-class and n-uple choices stay within
 * the selected processes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module UI du filtre de données de définition.
    /// </summary>
    public class FiltreDonneeDefinitionModule : UIItemModule<FiltreDonneeDefinition, FiltreDonneeDefinitionView>
    {
        /// <summary>
        /// Identifiant du module serveur
        /// </summary>
        public string IdModule
        {
            // Used together with the current user code as the key for both EnregistrerFiltre and
            // ChargerFiltreDepuisBase, so it must be set before either is called.
            get;
            set;
        }

        /// <summary>
        /// Decides whether AppliquerFiltre also saves the filter as the user's preference. It
        /// starts true and is set to false only by
        /// ChargerFiltre(ParamDonneeDefinitionRechercherForm). Nothing in this class sets it back,
        /// so once a filter has been loaded from search parameters, later applies on this instance
        /// are never saved.
        /// </summary>
        private bool _activerPersistance = true;

        #region Commands
        /// <summary>
        /// Accède à <see cref="ViewCommandProperty{TView}"/> pour la propriété <see cref="AideFiltreCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<FiltreDonneeDefinitionModule> AideFiltreCommandProperty
            = new ViewCommandProperty<FiltreDonneeDefinitionModule>("AideFiltreCommand", AideFiltreCommandProperty_Execute);

        /// <summary>
        /// Obtient la commande d'aide pour le filtre
        /// </summary>
        public ViewCommand AideFiltreCommand
        {
            get { return GetValue(AideFiltreCommandProperty); }
        }

        /// <summary>
        /// Execution de la commande AideFiltreCommand
        /// </summary>
        private static void AideFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<FiltreDonneeDefinitionModule> e)
        {
            // Opens the help topic whose resource key is shown here; neither the sender nor the
            // event arguments are used.
            FenetreAideHelper.AfficherAide("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.AideContextuel");
        }

        /// <summary>
        /// Accède à <see cref="ViewCommandProperty{TView}"/> pour la propriété <see cref="AppliquerFiltreCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<FiltreDonneeDefinitionModule> AppliquerFiltreCommandProperty
            = new ViewCommandProperty<FiltreDonneeDefinitionModule>("AppliquerFiltreCommand", AppliquerFiltreCommandProperty_Execute);

        /// <summary>
        /// Obtient la commande d'appliquer le filtre
        /// </summary>
        public ViewCommand AppliquerFiltreCommand
        {
            get { return GetValue(AppliquerFiltreCommandProperty); }
        }

        /// <summary>
        /// Execution de la commande AppliquerFiltreCommand
        /// </summary>
        private static void AppliquerFiltreCommandProperty_Execute(object sender, ViewCommandPropertyEventArgs<FiltreDonneeDefinitionModule> e)
        {
            // Hands the work to the instance method AppliquerFiltre, which checks the filter,
            // saves the view, optionally saves the preference, and raises the change event. A
            // missing argument or view makes the command do nothing.
            if (e != null && e.EntityView != null)
            {
                e.EntityView.AppliquerFiltre();
            }
        }


        /// <summary>
        /// Vérifie que le filtre n'est pas incohérent.
        /// </summary>
        /// <param name="view">Vue courante d'<see cref="FiltreDonneeDefinition"/></param>
        /// <returns><see cref="BusinessResult"/> indiquant les éventuelles incohérences d'un filtre de données de définition</returns>
        /// <exception cref="System.ArgumentNullException">Le filtre à vérifier ne peut pas être null</exception>
        public static BusinessResult VerifierCoherenceFiltre(FiltreDonneeDefinitionView view)
        {
            // Static, so it can check any filter view without a module instance. It returns an
            // empty BusinessResult when the filter has no contradiction.
            if (view == null)
            {
                throw new ArgumentNullException("view", "Le filtre ne doit pas être null");
            }

            // Collects one tab-indented "- label" line per contradictory criterion; these lines
            // become a single warning message at the end.
            var violations = new StringBuilder();

            // Vérif sur les propriétés booléennes pour lesquelles les deux true et false peuvent être actifs en même temps
            if (!view.EstDonneeCalculee.GetValueOrDefault() && !view.EstDonneeSaisie.GetValueOrDefault())
            {
                // GetValueOrDefault treats null as false. The pair is only reported when neither
                // side is true, because such a filter can match no data. Example:
                // EstDonneeCalculee = null and EstDonneeSaisie = false gives two lines, one for
                // "calculated" and one for "entered"; if either is true, nothing is added.
                violations.AppendLineFormat("\t- {0} {1}", ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleDonnees"), ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleCalculees"));
                violations.AppendLineFormat("\t- {0} {1}", ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleDonnees"), ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleSaisies"));
            }
            if (!view.EstDonneeObsolete.GetValueOrDefault() && !view.EstDonneeNonObsolete.GetValueOrDefault())
            {
                violations.AppendLineFormat("\t- {0} {1}", ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleDonnees"), ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleObsoletes"));
                violations.AppendLineFormat("\t- {0} {1}", ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleDonnees"), ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleNonObsoletes"));
            }
            if (!view.EstForcable.GetValueOrDefault() && !view.EstNonForcable.GetValueOrDefault())
            {
                violations.AppendLineFormat("\t- {0} {1}", ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleDonnees"), ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleForcable"));
                violations.AppendLineFormat("\t- {0} {1}", ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleDonnees"), ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleNonForcable"));
            }
            if (!view.EstDecomposable.GetValueOrDefault() && !view.EstNonDecomposable.GetValueOrDefault())
            {
                violations.AppendLineFormat("\t- {0} {1}", ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleDonnees"), ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleDecomposable"));
                violations.AppendLineFormat("\t- {0} {1}", ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleDonnees"), ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleNonDecomposable"));
            }
            if (!view.EstUnique.GetValueOrDefault() && !view.EstNonUnique.GetValueOrDefault())
            {
                violations.AppendLineFormat("\t- {0} {1}", ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleDonnees"), ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleFiltreUnique"));
                violations.AppendLineFormat("\t- {0} {1}", ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleDonnees"), ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleFiltreNonUnique"));
            }
            // The last three pairs (chart of accounts, domain override, file override) add a
            // single line each, using one label for the whole pair instead of one per side.
            if (!view.EstPlanComptableAgricole.GetValueOrDefault() && !view.EstPlanComptableGeneral.GetValueOrDefault())
            {
                violations.AppendLineFormat("\t- {0}", ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibellePlanComptableAgricole"));
            }
            if (!view.EstSurchargeableDomaine.GetValueOrDefault() && !view.EstNonSurchargeableDomaine.GetValueOrDefault())
            {
                violations.AppendLineFormat("\t- {0}", ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleSurchargeDomaine"));
            }
            if (!view.EstSurchargeableDossier.GetValueOrDefault() && !view.EstNonSurchargeableDossier.GetValueOrDefault())
            {
                violations.AppendLineFormat("\t- {0}", ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.LibelleSurchargeDossier"));
            }

            // Stays empty when violations is empty, which callers read as "coherent".
            BusinessResult incoherences = new BusinessResult();
            if (violations.Length > 0)
            {
                // All contradictions are merged into one violation of kind FiltreIncoherent at
                // Warning level, not error, so the caller can ask the user whether to continue.
                // The joined lines are inserted into the resource format string with the invariant
                // culture; TrimEnd removes the final line break left by the last AppendLineFormat.
                incoherences.Violations.Add(
                                        BusinessErrorKindsApplicationParametree.FiltreIncoherent,
                                        BusinessViolationLevel.Warning,
                                        string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                                        ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.InformationFiltreIncoherent"),
                                                        violations.ToString().TrimEnd())
                                        );
            }
            // Example: a filter with obsolete and non-obsolete both unchecked, and nothing else
            // contradictory, returns one warning whose message contains two lines.
            return incoherences;
        }

        /// <summary>
        /// Accède à <see cref="ViewCommandProperty{TView}"/> pour la propriété <see cref="AnnulerFiltreCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<FiltreDonneeDefinitionModule> AnnulerFiltreCommandProperty
            = new ViewCommandProperty<FiltreDonneeDefinitionModule>("AnnulerFiltreCommand", AnnulerFiltreCommandProperty_Execute);

        /// <summary>
        /// Obtient la commande d'annuler le filtre
        /// </summary>
        public ViewCommand AnnulerFiltreCommand
        {
            get { return GetValue(AnnulerFiltreCommandProperty); }
        }

        /// <summary>
        /// Execution de la commande AnnulerFiltreCommand
        /// </summary>
        private static void AnnulerFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<FiltreDonneeDefinitionModule> e)
        {
            // Any answer other than OK leaves the filter and the view exactly as they were.
            if (DialogBox.Confirm(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.FiltreDonneeDefinitionControl.SupprimerFiltre")) == MessageBoxResult.OK)
            {
                // Cancels the view's pending edits through its manager first; the current entity
                // is then replaced by a new default filter built for the active administration
                // version.
                e.EntityView.Manager.CancelExecutedDefault(e.EntityView);
                var filtresDefaut = new FiltreDonneeDefinition();
                FiltreDonneeDefinitionView.InitialiserFiltre(filtresDefaut, ApplicationParametreeUIContext.DefaultContext.VersionAdministrationId);
                e.EntityView.CurrentEntity = filtresDefaut;
                // Applying again runs the usual path: check, save the view, save the preference if
                // enabled, raise the event. Listeners therefore receive the reset filter, and with
                // saving enabled the default becomes the user's saved filter.
                e.EntityView.AppliquerFiltre();
            }
        }


        #region RightTypeLookupVersion
        /// <summary>
        /// Accède à <see cref="ViewValueProperty{TView, TValue}"/> pour la propriété <see cref="RightTypeLookupVersion"/>.
        /// </summary>
        public static readonly ViewValueProperty<FiltreDonneeDefinitionModule, RightType> RightTypeLookupVersionProperty
            = new ViewValueProperty<FiltreDonneeDefinitionModule, RightType>("RightTypeLookupVersion", RightType.Update);

        /// <summary>
        /// Obtient ou définit les droits RightTypeLookupVersion pour le champ LookupVersion
        /// </summary>
        public RightType RightTypeLookupVersion
        {
            // Defaults to Update. ChargerFiltre(ParamDonneeDefinitionRechercherForm) sets it to
            // ReadOnly when the search parameters ask for the version lookup to be blocked.
            get { return GetValue(RightTypeLookupVersionProperty); }
            set { SetValue(RightTypeLookupVersionProperty, value); }
        }
        #endregion
        #region RightTypeTypeDonnee
        /// <summary>
        /// Accède à <see cref="ViewValueProperty{TView, TValue}"/> pour la propriété <see cref="RightTypeTypeDonnee"/>.
        /// </summary>
        public static readonly ViewValueProperty<FiltreDonneeDefinitionModule, RightType> RightTypeTypeDonneeProperty
            = new ViewValueProperty<FiltreDonneeDefinitionModule, RightType>("RightTypeTypeDonnee", RightType.Update);

        /// <summary>
        /// Obtient ou définit les droits RightTypeTypeDonnee pour le champ TypeDonnee et Format
        /// </summary>
        public RightType RightTypeTypeDonnee
        {
            // Defaults to Update. It becomes ReadOnly when the search parameters fix a data type
            // or give a non-empty format, since those values are then forced into the filter.
            get { return GetValue(RightTypeTypeDonneeProperty); }
            set { SetValue(RightTypeTypeDonneeProperty, value); }
        }
        #endregion
        #region RightTypeEstDonneeSaisieOuCalculee
        /// <summary>
        /// Accède à <see cref="ViewValueProperty{TView, TValue}"/> pour la propriété <see cref="RightTypeEstDonneeSaisieOuCalculee"/>.
        /// </summary>
        public static readonly ViewValueProperty<FiltreDonneeDefinitionModule, RightType> RightTypeEstDonneeSaisieOuCalculeeProperty
            = new ViewValueProperty<FiltreDonneeDefinitionModule, RightType>("RightTypeEstDonneeSaisieOuCalculee", RightType.Update);

        /// <summary>
        /// Obtient ou définit les droits RightTypeEstDonneeSaisieOuCalculee pour les champ EstDonneeSaisie et EstDonneeCalculee
        /// </summary>
        public RightType RightTypeEstDonneeSaisieOuCalculee
        {
            // Defaults to Update. It becomes ReadOnly whenever the search parameters give
            // EstDonneeCalulee, because the entered/calculated pair is then derived from it.
            get { return GetValue(RightTypeEstDonneeSaisieOuCalculeeProperty); }
            set { SetValue(RightTypeEstDonneeSaisieOuCalculeeProperty, value); }
        }
        #endregion

        #region RightTypeEffacerFiltre
        /// <summary>
        /// Accède à <see cref="ViewValueProperty{TView, TValue}"/> pour la propriété <see cref="RightTypeEffacerFiltre"/>.
        /// </summary>
        public static readonly ViewValueProperty<FiltreDonneeDefinitionModule, RightType> RightTypeEffacerFiltreProperty
            = new ViewValueProperty<FiltreDonneeDefinitionModule, RightType>("RightTypeEffacerFiltre");

        /// <summary>
        /// Obtient ou définit les droits RightTypeEffacerFiltre pour le bouton d'effacement du filtre
        /// </summary>
        public RightType RightTypeEffacerFiltre
        {
            // Unlike the other rights properties, this descriptor is built without an explicit
            // default. It is set to Update by ChargerFiltreDepuisBase, and from
            // ActiverEffacerFiltre by ChargerFiltre(ParamDonneeDefinitionRechercherForm).
            get { return GetValue(RightTypeEffacerFiltreProperty); }
            set { SetValue(RightTypeEffacerFiltreProperty, value); }
        }
        #endregion
        #region RightTypeListeNuple
        /// <summary>
        /// Accède à <see cref="ViewValueProperty{TView, TValue}"/> pour la propriété <see cref="RightTypeListeNuple"/>.
        /// </summary>
        public static readonly ViewValueProperty<FiltreDonneeDefinitionModule, RightType> RightTypeListeNupleProperty
            = new ViewValueProperty<FiltreDonneeDefinitionModule, RightType>("RightTypeListeNuple", RightType.Update);

        /// <summary>
        /// Obtient ou définit les droits RightTypeListeNuple pour les champ ListeNuple
        /// </summary>
        public RightType RightTypeListeNuple
        {
            // Defaults to Update. It becomes ReadOnly when the search parameters ask for the
            // n-uple lookup to be blocked.
            get { return GetValue(RightTypeListeNupleProperty); }
            set { SetValue(RightTypeListeNupleProperty, value); }
        }
        #endregion

        #endregion

        #region Handlers validation

        /// <summary>
        /// Obtient la description du module de FiltreDonneeDefinition
        /// </summary>
        public static readonly ObjectDescription<FiltreDonneeDefinitionModule> FiltreModuleDescription = new ObjectDescription<FiltreDonneeDefinitionModule>(ObjectScope.Local);

        /// <summary>
        /// Obtient le gestionnaire parent du module FiltreDonneeDefinition, soit le module de définition par exemple.
        /// </summary>
        public IHandlersRepository ModuleOwner { get; set; }

        /// <summary>
        /// Obtient le gestionnaire parent du module FiltreDonneeDefinition, soit le module de définition par exemple.
        /// </summary>
        protected override IHandlersRepository ParentHandlersRepository
        {
            // Handler resolution for this module goes to whatever owner was assigned to
            // ModuleOwner. Until it is set, this returns null.
            get { return ModuleOwner; }
        }

        #endregion

        #region Events
        /// <summary>
        /// Static, so a single argument object is shared by every raise from every module instance.
        /// Its fields are overwritten just before each invocation.
        /// </summary>
        private static FiltreDonneeDefinitionChangedEventArgs _filtreDonneeDefinitionChangedEventArgs = new FiltreDonneeDefinitionChangedEventArgs();

        /// <summary>
        /// Weak event déclenché lors de la modification du filtre de données de définition
        /// </summary>
        public static event EventHandler<FiltreDonneeDefinitionChangedEventArgs> FiltreDonneeDefinitionChanged
        {
            // Subscriptions go through WeakEventHelper into a static field shared by all
            // instances, instead of a normal delegate field.
            add { WeakEventHelper.Add(ref _filtreDonneeDefinitionChanged, value); }
            remove { WeakEventHelper.Remove(ref _filtreDonneeDefinitionChanged, value); }
        }
        private static WeakEvent<FiltreDonneeDefinitionChangedEventArgs> _filtreDonneeDefinitionChanged;

        // déclenche FiltreDonneeDefinitionChangedEvent
        private void OnFiltreDonneeDefinitionChanged(FiltreDonneeDefinition filtre, bool? filtreOuvert)
        {
            // With no subscriber, nothing is assigned and nothing is invoked.
            if (_filtreDonneeDefinitionChanged != null)
            {
                _filtreDonneeDefinitionChangedEventArgs.Entity = filtre;
                _filtreDonneeDefinitionChangedEventArgs.FiltreOuvert = filtreOuvert;
                try
                {
                    // Handlers receive this module as the sender and read Entity and FiltreOuvert
                    // from the shared arguments during the call.
                    WeakEventHelper.Invoke(ref _filtreDonneeDefinitionChanged, this, _filtreDonneeDefinitionChangedEventArgs);
                }
                finally
                {
                    // Entity is cleared even if a handler throws, so the shared arguments do not
                    // keep a reference to the filter afterwards. FiltreOuvert is not cleared; the
                    // next raise overwrites it.
                    _filtreDonneeDefinitionChangedEventArgs.Entity = null;
                }
            }
        }
        #endregion

        /// <summary>
        /// Constructeur du module <see cref="FiltreDonneeDefinitionModule"/>.
        /// </summary>
        public FiltreDonneeDefinitionModule()
        {
            // The lookup initialize handlers and the process-change handler all read CurrentItem
            // of this instance. They let the process selection narrow the business-class and
            // n-uple lookups and keep earlier selections consistent with it.
            ClasseMetierLookupModule.LookupEvents[FiltreDonneeDefinitionView.ListeClasseMetierIdProperty].Initialize += ClasseMetierLookupModule_Initialize;
            NupleLookupModule.LookupEvents[FiltreDonneeDefinitionView.ListeNupleIdProperty].Initialize += NupleLookupModule_Initialize;
            FiltreDonneeDefinitionView.ListeProcessusIdProperty.ItemsChanged += ListeProcessusIdProperty_ItemsChanged;
        }

        /// <summary>
        /// Runs only when at least one process remains selected; emptying the process list keeps
        /// any business classes and n-uples already selected. Each list is pruned only if it is
        /// non-empty and its catalogue query passes CheckBusinessResult; if the query fails, the
        /// list is left unchanged.
        /// </summary>
        private void ListeProcessusIdProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<Guid> e)
        {
            if (e.CurrentItems.Count > 0)
            {
                //suppression des classes métiers qui ne font pas partie des processus sélectionnés
                if (CurrentItem.ListeClasseMetierId != null && CurrentItem.ListeClasseMetierId.Count > 0)
                {
                    // Loads the whole business-class catalogue (null parameter) on every process
                    // change, then filters it in memory by ProcessusId.
                    var rechercheClasseMetier = InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirListeClasseMetier(null);
                    if (CheckBusinessResult(rechercheClasseMetier))
                    {
                        var listeClasseMetierDeProcessusSelectionne = rechercheClasseMetier.Value.Where(cm => e.CurrentItems.Any(p => Equals(p, cm.ProcessusId)));
                        if (listeClasseMetierDeProcessusSelectionne != null && listeClasseMetierDeProcessusSelectionne.Any())
                        {
                            // Keeps an id only when some class belonging to a selected process has
                            // that Id. Example: processes {P1}, selected classes {C1 in P1, C2 in
                            // P2}: C2 is removed and C1 stays. If no catalogue class belongs to
                            // the selected processes, the else branch clears the whole list.
                            CurrentItem.ListeClasseMetierId.RemoveWhere(g => listeClasseMetierDeProcessusSelectionne.Count(k => Equals(k.Id, g)) == 0);
                        }
                        else
                        {
                            CurrentItem.ListeClasseMetierId.Clear();
                        }
                    }
                }
                //suppression des nuplets qui ne font pas partie des processus sélectionnés
                if (CurrentItem.ListeNupleId != null && CurrentItem.ListeNupleId.Count > 0)
                {
                    // Same pruning as for business classes, applied to n-uples using the full
                    // n-uple catalogue and their ProcessusId.
                    var rechercheNuple = InstanceFor<NupleDataProvider>(NupleDataProvider.DataProviderDescription).ObtenirListeNuple();
                    if (CheckBusinessResult(rechercheNuple))
                    {
                        var listeNupleDeProcessusSelectionne = rechercheNuple.Value.Where(n => e.CurrentItems.Any(p => Equals(p, n.ProcessusId)));
                        if (listeNupleDeProcessusSelectionne != null && listeNupleDeProcessusSelectionne.Any())
                        {
                            CurrentItem.ListeNupleId.RemoveWhere(g => listeNupleDeProcessusSelectionne.Count(k => Equals(k.Id, g)) == 0);
                        }
                        else
                        {
                            CurrentItem.ListeNupleId.Clear();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Before the n-uple lookup opens, it is limited to the active perimeter and to the
        /// selected processes. When no process is selected, ListeProcessusId is set to null rather
        /// than to an empty list. ToList passes a new list, not the entity's own collection.
        /// </summary>
        private void NupleLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupNuple> e)
        {
            e.Params.ListePerimetreId = new List<Guid> { ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif };
            e.Params.ListeProcessusId = CurrentItem.ListeProcessusId == null || CurrentItem.ListeProcessusId.Count == 0 ? null : CurrentItem.ListeProcessusId.ToList();
        }

        /// <summary>
        /// Same process restriction as the n-uple lookup, but without a perimeter restriction.
        /// </summary>
        private void ClasseMetierLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupClasseMetier> e)
        {
            e.Params.ListeProcessusId = CurrentItem.ListeProcessusId == null || CurrentItem.ListeProcessusId.Count == 0 ? null : CurrentItem.ListeProcessusId.ToList();
        }

        /// <summary>
        /// Enregistrer la paramètre de retour du filtre courant
        /// </summary>
        private bool EnregistrerFiltre()
        {
            // Saves the whole current entity under this module id and the current user code;
            // returns true only if the result passes CheckBusinessResult.
            var enregistrementFiltreResult = ServiceProviderHelper<IPreferencesService>.Instance.EnregistrerFiltre(IdModule, ApplicationParametreeUIContext.DefaultContext.CodeUtilisateur, CurrentItem.Entity);
            return CheckBusinessResult(enregistrementFiltreResult);
        }

        /// <summary>
        /// Applique le filtre courant
        /// </summary>
        public void AppliquerFiltre()
        {
            // Order matters. Contradictions are shown first, and answering No stops the operation
            // before anything is saved or raised. Answering Yes goes on with the warning still
            // present in the result.
            var incoherences = VerifierCoherenceFiltre(CurrentItem);
            if (incoherences.HasViolations(BusinessViolationLevel.Warning) && DialogBox.Warning(incoherences.GetAllViolationMessages(), MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                return;
            }

            // The view is saved through its manager before any preference write. When saving is
            // disabled, the event is raised without writing the preference; otherwise it is raised
            // only if that write succeeds.
            if (CheckBusinessResult(incoherences) && Manager.SaveExecutedDefault(this))
            {
                if (!_activerPersistance || EnregistrerFiltre())
                {
                    // FiltreOuvert is sent as null on apply, unlike loading from search
                    // parameters, which sends true.
                    OnFiltreDonneeDefinitionChanged(CurrentItem != null ? CurrentItem.Entity : null, default(bool?));
                }
            }
        }

        /// <summary>
        /// Charger le dernier filtre sauvegardé pour l'utilisateur courant
        /// </summary>
        /// <param name="executionAutomatique">Indique si l'exécution doit être faite automatiquement. Si null on utilisera le params passé à ce moment-là.</param>
        public void ChargerFiltreDepuisBase(bool? executionAutomatique)
        {
            // If the read fails, the current filter and rights are left untouched. On success, the
            // clear button is enabled and the result is loaded with a null FiltreOuvert. A null
            // saved value becomes a default filter inside ChargerFiltre.
            var dernierFiltreResult = ServiceProviderHelper<IPreferencesService>.Instance.ObtenirDernierFiltre(IdModule, ApplicationParametreeUIContext.DefaultContext.CodeUtilisateur);
            if (CheckBusinessResult(dernierFiltreResult))
            {
                RightTypeEffacerFiltre = RightType.Update;
                ChargerFiltre(dernierFiltreResult.Value, null, executionAutomatique);
            }
        }

        /// <summary>
        /// Charger une nouvelle définition de filtres
        /// </summary>
        /// <param name="parametreRecherche">Paramètres passés à la recherche des données de définition</param>
        public void ChargerFiltre(ParamDonneeDefinitionRechercherForm parametreRecherche)
        {
            // Builds a filter from search parameters, locks the fields those parameters fix, turns
            // off saving, and loads the result with automatic execution.
            if (parametreRecherche == null)
            {
                throw new ArgumentNullException("parametreRecherche", "Les paramètres de recherche ne doivent pas être null");
            }

            // Utilisation du mapping pour récupérer les informations provenants du ParamDonneeDefinitionRechercherForm
            var filtreDonneeDefinition = new FiltreDonneeDefinition();
            FiltreDonneeDefinitionView.InitialiserFiltre(filtreDonneeDefinition, ApplicationParametreeUIContext.DefaultContext.VersionAdministrationId);
            // Maps the single nullable EstDonneeCalulee onto the pair: null makes both true; true
            // gives calculated = true and entered = false; false gives calculated = false and
            // entered = true. The pair is therefore never both false, so it never triggers the
            // coherence warning.
            filtreDonneeDefinition.EstDonneeCalculee = !(parametreRecherche.EstDonneeCalulee == false);
            filtreDonneeDefinition.EstDonneeSaisie = !(parametreRecherche.EstDonneeCalulee ?? false);
            filtreDonneeDefinition.Format = parametreRecherche.Format;
            // Without a data type, ListeTypeDonnee keeps whatever InitialiserFiltre set.
            if (parametreRecherche.TypeDonnee != null)
            {
                filtreDonneeDefinition.ListeTypeDonnee = new List<EnumTypeDonnee> { parametreRecherche.TypeDonnee.Value };
            }

            // Each right is recomputed on every call, so values from an earlier set of search
            // parameters do not carry over.
            RightTypeLookupVersion = parametreRecherche.BloquerLookupVersion ? RightType.ReadOnly : RightType.Update;
            RightTypeTypeDonnee = parametreRecherche.TypeDonnee != null || !string.IsNullOrEmpty(parametreRecherche.Format) ? RightType.ReadOnly : RightType.Update;
            RightTypeEstDonneeSaisieOuCalculee = parametreRecherche.EstDonneeCalulee != null ? RightType.ReadOnly : RightType.Update;
            RightTypeEffacerFiltre = parametreRecherche.ActiverEffacerFiltre ? RightType.Update : RightType.ReadOnly;
            RightTypeListeNuple = parametreRecherche.BloquerLookupNuple ? RightType.ReadOnly : RightType.Update;

            // on charge le nouveau filtre
            _activerPersistance = false;
            // Passing true for executionAutomatique means the change event is always raised, and
            // filtreOuvert = true reaches listeners.
            ChargerFiltre(filtreDonneeDefinition, true, true);
        }

        /// <summary>
        /// Charger une nouvelle définition de filtres
        /// </summary>
        /// <param name="filtre"></param>
        /// <param name="filtreOuvert"></param>
        /// <param name="executionAutomatique">Indique si l'exécution doit être faite automatiquement. Si null on utilisera le params passé à ce moment-là.</param>
        public void ChargerFiltre(FiltreDonneeDefinition filtre, bool? filtreOuvert, bool? executionAutomatique)
        {
            // Common entry point for loading. A null filter becomes a fresh default for the
            // administration version. A non-null filter has its VersionId overwritten in place,
            // which changes the caller's object.
            if (filtre == null)
            {
                filtre = new FiltreDonneeDefinition();
                FiltreDonneeDefinitionView.InitialiserFiltre(filtre, ApplicationParametreeUIContext.DefaultContext.VersionAdministrationId);
            }
            else
            {
                filtre.VersionId = ApplicationParametreeUIContext.DefaultContext.VersionAdministrationId;
            }
            // The entity is assigned before the event so that handlers and the event arguments see
            // the same loaded filter. This path does not go through coherence checking, the
            // manager save, or preference saving.
            CurrentEntity = filtre;
            // The event is raised when executionAutomatique is true or null. When it is false, the
            // event is raised only if FiltreDonneeDefinitionRules.EstRenseigne accepts the filter
            // for the administration version; otherwise the filter is loaded silently.
            if (executionAutomatique == true || executionAutomatique == null || FiltreDonneeDefinitionRules.EstRenseigne(filtre, ApplicationParametreeUIContext.DefaultContext.VersionAdministrationId))
            {
                OnFiltreDonneeDefinitionChanged(CurrentEntity, filtreOuvert);
            }
        }
    }
}
