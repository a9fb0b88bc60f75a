/*
 * Drives a WPF screen for browsing and editing report definitions ("états"), backed by a tree of
 * états and a form showing the selected état's working version. Changes to the perimeter, status
 * and search filters reload or refilter the tree, and ChargerEtat brings one état in from the
 * streaming service. Changing the working version or the open tab then calls
 * CompleterChargementEtat to fetch only the part that tab needs, and NiveauChargementEtat records
 * the parts already loaded. Edit rights come from EstProprietaire, which compares the état's
 * perimeter with the user's own perimeter. Saving goes through Manager_SaveExecuted, which sends
 * the serialized état to the service, and then Manager_AfterSaveExecuted, which reloads the tree
 * and reselects the same état.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Windows;
    using Lanlavik;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ArbreEtat;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat;
    using EtatFormeView = Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.EtatFormeView;
    using ParamCaracteristiqueEtatView = Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamCaracteristiqueEtatView;
    using ParamVersionEtatView = Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat.ParamVersionEtatView;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes.Views;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIRules;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
    using Lanlavik.Compta.ComptaGenerale.Editions;
    using Lanlavik.Compta.ComptaGenerale.Editions.Analytiques;
    using Lanlavik.Compta.ComptaGenerale.Editions.Balances;
    using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers;
    using Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres;
    using Lanlavik.Compta.ComptaGenerale.Editions.Journaux;
    using Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes;
    using Lanlavik.CFGIP.Common;
    using Lanlavik.Data;
    using Lanlavik.Data.AdvancedFilter;
    using Lanlavik.Rights;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Streaming;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;
    using Lanlavik.Windows.Lookups;
    using Lanlavik.Windows.Lookups.Internal;

    /// <summary>
    /// Screen module for one état at a time. CurrentItem is the état being shown, ArbreEtatModule
    /// is the tree it was picked from, and Filtres holds the perimeter, version status and search
    /// text that feed the tree.
    /// </summary>
    public class ConsultationEtatModule : COItemAvecFiltreModule<ParamEtat, ParamEtatView, FiltreParamEtat, FiltreParamEtatView, ConsultationEtatModuleManager>
    {
        #region *** ViewProperty ***

        /// <summary>
        /// Name of the tab selected in the form. It is compared against the literal names
        /// "x_ExtendedTabItem_Composition", "x_ExtendedTabItem_Caracteristique" and so on, both to
        /// enable commands and to choose which part of the état to load.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEtatModule, string> NomOngletCourantProperty = new ViewValueProperty<ConsultationEtatModule, string>("NomOngletCourant");

        /// <summary>
        /// True between a successful duplication and the next save. While it is set, the header
        /// stays editable and the code-uniqueness check in ParamEtatViewInstance_Validating runs.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEtatModule, bool> DuplicationEnCoursProperty = new ViewValueProperty<ConsultationEtatModule, bool>("DuplicationEnCours");

        /// <summary>
        /// Right used for owner-only actions. ChargerEtat sets it to Update for owners and ReadOnly
        /// for others, and InsererFormesAutreEtatCommand requires Update.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEtatModule, RightType> DroitProprietaireProperty = new ViewValueProperty<ConsultationEtatModule, RightType>("DroitProprietaire");

        /// <summary>
        /// Right on the version management controls. ChargerEtat sets it from ownership in the same
        /// way as DroitProprietaire.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEtatModule, RightType> DroitGestionVersionsProperty = new ViewValueProperty<ConsultationEtatModule, RightType>("DroitGestionVersions");

        /// <summary>
        /// Version number of the working version. Setting it runs
        /// NoVersionTravailProperty_Changing, which may ask to save first, and then
        /// NoVersionTravailProperty_Changed, which swaps CurrentItem.VersionTravail and loads that
        /// version's content.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEtatModule, string> NoVersionTravailProperty = new ViewValueProperty<ConsultationEtatModule, string>("NoVersionTravail");

        /// <summary>
        /// Right on the composition view. Only DonnerNiveauChargementSelonOngletCourant changes it,
        /// setting Update when the composition tab is selected.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEtatModule, RightType> VueRightTypeProperty = new ViewValueProperty<ConsultationEtatModule, RightType>("VueRightType");

        /// <summary>
        /// Copies of the working version's standard and domain visibility conditions that the form
        /// displays. They are rebuilt by ActualiserAffichageConditionsEtat.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationEtatModule, List<FilterElement>> ConditionsVisibiliteStandardProperty = new ViewValueProperty<ConsultationEtatModule, List<FilterElement>>("ConditionsVisibiliteStandard");

        public static readonly ViewValueProperty<ConsultationEtatModule, List<FilterElement>> ConditionsVisibiliteDomaineProperty = new ViewValueProperty<ConsultationEtatModule, List<FilterElement>>("ConditionsVisibiliteDomaine");

        /// <summary>
        /// Opens the forme consultation window. It has no CanExecute handler, so it is always
        /// enabled.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationEtatModule> ParametrageFormeCommandProperty = new ViewCommandProperty<ConsultationEtatModule>("ParametrageFormeCommand", ParametrageFormeCommandProperty_Execute);

        /// <summary>
        /// The commands below share the same base guard: they need a working version, and all
        /// except ParametrageForme require the composition tab to be open.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationEtatModule> CreerFormeCommandProperty = new ViewCommandProperty<ConsultationEtatModule>("CreerFormeCommand", CreerFormeCommandProperty_Execute, CreerFormeCommandProperty_CanExecute);

        public static readonly ViewCommandProperty<ConsultationEtatModule> DescripteurFormeCommandProperty = new ViewCommandProperty<ConsultationEtatModule>("DescripteurFormeCommand", DescripteurFormeCommandProperty_Execute, DescripteurFormeCommandProperty_CanExecute);

        public static readonly ViewCommandProperty<ConsultationEtatModule> ModifierFormeCommandProperty = new ViewCommandProperty<ConsultationEtatModule>("ModifierFormeCommand", ModifierFormeCommandProperty_Execute, ModifierFormeCommandProperty_CanExecute);

        public static readonly ViewCommandProperty<ConsultationEtatModule> InsererFormesAutreEtatCommandProperty = new ViewCommandProperty<ConsultationEtatModule>("InsererFormesAutreEtatCommand", InsererFormesAutreEtatCommandProperty_Execute, InsererFormesAutreEtatCommandProperty_CanExecute);

        #endregion
        #region *** Variables ***
        /// <summary>
        /// Caches the user's own perimeter id once PerimetreDataProvider has returned one. It stays
        /// null, and the lookup is retried on the next read, while no perimeter has been found.
        /// </summary>
        private Guid? _perimetreId;
        /// <summary>
        /// Backing fields for the DelegateCommand properties, each created on first access.
        /// </summary>
        private DelegateCommand _OuvrirGestionVersionsCommand;
        private DelegateCommand _DupliquerEtatCommand;
        private DelegateCommand _OuvrirSaisieCriteresCommand;
        private DelegateCommand _modifierStatutListeEtatCommand;
        #endregion
        #region *** Constructeur ***

        /// <summary>
        /// Wires the handlers that tie the filters, the version number, the lookups and the save
        /// pipeline to this module. It then sets the starting rights and clears DuplicationEnCours
        /// before any état is loaded.
        /// </summary>
        public ConsultationEtatModule()
        {
            // Filter changes reload or refilter the tree, and changing the current forme row
            // updates its criteria memo and the criteria command.
            FiltreParamEtatView.PerimetreIdProperty.Changed += PerimetreIdProperty_Changed;
            FiltreParamEtatView.StatutVersionEtatProperty.Changed += StatutVersionEtatProperty_Changed;
            FiltreParamEtatView.RechercheProperty.Changed += RechercheProperty_Changed;
            ParamVersionEtatView.ListeEtatFormeProperty.CurrentItemChange += ListeEtatFormeProperty_CurrentItemChange;

            // Both version lookups get their list of versions from the current état. The flag
            // passed to InitialiserParametresLookupVersion differs between them: false for the
            // working-version selector, true for the history version column.
            UILookupModuleBase<GEVersionBaseLookupModule, GeVersionBase, EntityViewBase<GeVersionBase>, string, GEVersionBaseLookupParams, EntityViewBase<GEVersionBaseLookupParams>>.LookupEvents[NoVersionTravailProperty].Initialize += ConsultationEtatModule_Initialize;
            UILookupModuleBase<GEVersionBaseLookupModule, GeVersionBase, EntityViewBase<GeVersionBase>, string, GEVersionBaseLookupParams, EntityViewBase<GEVersionBaseLookupParams>>.LookupEvents[GEHistoriqueView.VersionProperty].Initialize += LookupVersionHistorique_Initialize;

            // Starting rights before any état is loaded. ChargerEtat and
            // DupliquerEtatCommand_Execute set them again later.
            DroitProprietaire = RightType.Update;
            DroitGestionVersions = RightType.ReadOnly;

            ParamEtatView.ParamEtatViewInstance.SetDefaultValues += ParamEtatViewInstance_SetDefaultValues;
            ParamEtatView.ParamEtatViewInstance.Validating += ParamEtatViewInstance_Validating;
            GEHistoriqueView.GEHistoriqueViewInstance.SetDefaultValues += GEHistoriqueViewInstance_SetDefaultValues;
            // An empty value is not accepted for the history row's version, nor for
            // NoVersionTravail below.
            GEHistoriqueView.VersionProperty.IsNullable = false;

            // Changing may veto the switch when unsaved changes are not resolved, and Changed
            // performs the switch.
            NoVersionTravailProperty.Changing += NoVersionTravailProperty_Changing;
            NoVersionTravailProperty.Changed += NoVersionTravailProperty_Changed;
            NoVersionTravailProperty.IsNullable = false;

            // SaveExecuted does the actual service write, and AfterSaveExecuted reloads the tree
            // and reselects the saved état.
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;

            DuplicationEnCours = false;

            // Adds to the characteristics list are intercepted (see
            // CaracteristiqueEtatProperty_PreviewAddItem), and the forme lookup in the composition
            // grid is narrowed by ConsultationEtatModule_Initialize1.
            ParamVersionEtatView.CaracteristiqueEtatProperty.PreviewAddItem += CaracteristiqueEtatProperty_PreviewAddItem;
            UILookupModuleBase<FormeLookupModule, Forme, EntityViewBase<Forme>, IdentifiantForme, FormeLookupParams, FormeLookupParamsView>.LookupEvents[EtatFormeView.IdentifiantEtatFormeProperty].Initialize += ConsultationEtatModule_Initialize1;
        }

        #endregion
        #region *** Propriétés Publiques ***

        public string NomOngletCourant
        {
            get { return GetValue(NomOngletCourantProperty); }
            set { SetValue(NomOngletCourantProperty, value); }
        }

        /// <summary>
        /// Set to true only by DupliquerEtatCommand_Execute. ChargerEtat and
        /// Manager_AfterSaveExecuted reset it to false.
        /// </summary>
        public bool DuplicationEnCours
        {
            get { return GetValue(DuplicationEnCoursProperty); }
            set { SetValue(DuplicationEnCoursProperty, value); }
        }

        public ArbreEtatModule ArbreEtatModule
        {
            get { return InstanceFor<ArbreEtatModule>(ArbreEtatModule.Description); }
        }

        public ParamEtatQueryDataProvider ParamEtatQueryDataProvider
        {
            get { return InstanceFor<ParamEtatQueryDataProvider>(ParamEtatQueryDataProvider.Description); }
        }

        public PerimetreDataProvider PerimetreDataProvider
        {
            get { return InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription); }
        }

        /// <summary>
        /// True when the current état belongs to the user's perimeter. Most rights and labels below
        /// switch on this value.
        /// </summary>
        public bool EstProprietaire
        {
            get
            {
                if (CurrentItem != null)
                {
                    // When no perimeter could be found, Guid.Empty is compared instead, so the
                    // result is false unless the état's own PerimetreId is also empty.
                    return (PerimetreId ?? Guid.Empty).IsEqual(CurrentItem.PerimetreId);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Chooses the resource key for the domain value column header, which differs for owners
        /// and for other users.
        /// </summary>
        public string LibelleTitreColonneDomaine
        {
            get
            {
                if (EstProprietaire)
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.ColonneValeurDomaineProprietaire");
                }
                else
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.ColonneValeurDomaine");
                }
            }
        }

        /// <summary>
        /// Owners do not see the separate standard value column. Other users see it next to their
        /// domain value.
        /// </summary>
        public Visibility VisibiliteColonneValeurStandard
        {
            get
            {
                if (EstProprietaire)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        public RightType DroitProprietaire
        {
            get { return GetValue(DroitProprietaireProperty); }
            set { SetValue(DroitProprietaireProperty, value); }
        }

        public RightType DroitGestionVersions
        {
            get { return GetValue(DroitGestionVersionsProperty); }
            set { SetValue(DroitGestionVersionsProperty, value); }
        }

        public string NoVersionTravail
        {
            get { return GetValue(NoVersionTravailProperty); }
            set { SetValue(NoVersionTravailProperty, value); }
        }

        /// <summary>
        /// Loads the user's perimeter for the current domain on first read and caches it in
        /// _perimetreId. The same successful lookup also fills TypePerimetreEnCours.
        /// </summary>
        public Guid? PerimetreId
        {
            get
            {
                if (!_perimetreId.HasValue)
                {
                    var resultPerimetre = PerimetreDataProvider.DonnerPerimetreParDomaineId(EntreeComptaUIContext.DefaultContext.IdDomaine);
                    // Nothing is cached when the result fails the business check or carries no
                    // perimeter, so the next read asks the provider again.
                    if (CheckBusinessResult(resultPerimetre) && resultPerimetre.Value != null)
                    {
                        TypePerimetreEnCours = resultPerimetre.Value.TypePerimetreId;
                        _perimetreId = resultPerimetre.Value.Id;
                    }
                }

                return _perimetreId;
            }
        }

        /// <summary>
        /// Filled only as a side effect of the first successful PerimetreId read.
        /// ConsultationEtatModule_Initialize1 reads it to decide whether to restrict the forme
        /// lookup to the perimeter.
        /// </summary>
        public TypePerimetre TypePerimetreEnCours { get; set; }

        /// <summary>
        /// Bit flags recording which parts of the état have been fetched. ChargerEtat passes the
        /// value to the service, CompleterChargementEtat ORs each new part into it, and
        /// NoVersionTravailProperty_Changed resets it to Versions.
        /// </summary>
        public NiveauContenuEtat NiveauChargementEtat { get; set; }

        /// <summary>
        /// Right on the characteristics. An owner may edit only while the working version is
        /// EnCours or Brouillon, and gets ReadOnly for any other status or when there is no
        /// version. A non-owner always gets Update, because their edits are saved as a
        /// personalisation (see Manager_SaveExecuted).
        /// </summary>
        [DependOn("NoVersionTravail")]
        public RightType CaracteristiqueRightType
        {
            get
            {
                if (EstProprietaire)
                {
                    var typeDroit = RightType.ReadOnly;
                    if (CurrentItem != null && CurrentItem.VersionTravail != null)
                    {
                        if (CurrentItem.VersionTravail.Statut == StatutVersion.EnCours ||
                            CurrentItem.VersionTravail.Statut == StatutVersion.Brouillon)
                        {
                            typeDroit = RightType.Update;
                        }
                    }

                    return typeDroit;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        /// <summary>
        /// Right on the composition grid. Unlike the characteristics, only an owner with a
        /// Brouillon or EnCours working version gets Update, and non-owners always get ReadOnly.
        /// </summary>
        [DependOn("NoVersionTravail")]
        public RightType CompositionRightType
        {
            get
            {
                if (EstProprietaire &&
                        CurrentItem != null &&
                        CurrentItem.VersionTravail != null &&
                       (CurrentItem.VersionTravail.Statut == StatutVersion.Brouillon || CurrentItem.VersionTravail.Statut == StatutVersion.EnCours))
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.ReadOnly;
                }
            }
        }

        /// <summary>
        /// The header (code, type) is editable only for a new état or a freshly duplicated one.
        /// Once the état is saved, it stays read-only.
        /// </summary>
        [DependOn("CurrentItem.IsAdding")]
        [DependOn("DuplicationEnCours")]
        public RightType EnteteRightType
        {
            get
            {
                if ((CurrentItem != null && CurrentItem.IsAdding) || DuplicationEnCours)
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.ReadOnly;
                }
            }
        }

        public RightType VueRightType
        {
            get { return GetValue(VueRightTypeProperty); }
            set { SetValue(VueRightTypeProperty, value); }
        }

        /// <summary>
        /// Same rule as CaracteristiqueRightType, applied to the domain visibility conditions.
        /// </summary>
        [DependOn("NoVersionTravail")]
        public RightType ConditionDomaineRightType
        {
            get
            {
                if (EstProprietaire)
                {
                    if (CurrentItem != null && CurrentItem.VersionTravail != null)
                    {
                        if (CurrentItem.VersionTravail.Statut == StatutVersion.EnCours ||
                            CurrentItem.VersionTravail.Statut == StatutVersion.Brouillon)
                        {
                            return RightType.Update;
                        }
                    }

                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        /// <summary>
        /// The standard conditions block is shown only to non-owners, who see it next to their own
        /// domain conditions.
        /// </summary>
        [DependOn("NoVersionTravail")]
        public Visibility VisibiliteConditionEtatStandard
        {
            get
            {
                if (EstProprietaire)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        [DependOn("NoVersionTravail")]
        public string ConditionEtatDomaineLibelle
        {
            get
            {
                if (EstProprietaire)
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.LblCondition");
                }
                else
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.LblConditionDomaineEtat");
                }
            }
        }

        /// <summary>
        /// Builds a new context on every read, describing how the advanced-filter editor is used
        /// for the visibility conditions: editable, assistant on, no formula, conditions combined
        /// with And.
        /// </summary>
        public static ContexteInformationFiltreEvolueCompta ContexteSaisieFiltreEvolue
        {
            get
            {
                return new ContexteInformationFiltreEvolueCompta(new ContexteSaisieFiltreEvolueCompta
                {
                    EstAffichageFormule = false,
                    EstModeConsultation = false,
                    EstNiveauCollaborateurInterdit = false,
                    EstAutresChampsVisible = true,
                    ProposerDonneesParametrees = true,
                    ValeursParDefautSaisie = new FiltreEvolueCompta
                    {
                        AssistantCondition = null,
                        FormuleCondition = string.Empty,
                        OperateurAssistantFormule = Operator.And,
                        PossedeAssistant = true,
                        PossedeCritereNonIndiv = false,
                        PossedeFormule = false,
                        PossedeVariableDico = false
                    }
                });
            }
        }

        /// <summary>
        /// Bound lists shown by the conditions tab. ActualiserAffichageConditionsEtat gives them
        /// fresh list instances, so they are separate from the entity's own lists.
        /// </summary>
        public List<FilterElement> ConditionsVisibiliteStandard
        {
            get { return GetValue(ConditionsVisibiliteStandardProperty); }
            set { SetValue(ConditionsVisibiliteStandardProperty, value); }
        }

        public List<FilterElement> ConditionsVisibiliteDomaine
        {
            get { return GetValue(ConditionsVisibiliteDomaineProperty); }
            set { SetValue(ConditionsVisibiliteDomaineProperty, value); }
        }
        #endregion
        #region *** Commandes ***

        /// <summary>
        /// Opens the version management dialog for the current état, after resolving any unsaved
        /// changes.
        /// </summary>
        public DelegateCommand OuvrirGestionVersionsCommand
        {
            get
            {
                if (_OuvrirGestionVersionsCommand == null)
                {
                    _OuvrirGestionVersionsCommand = new DelegateCommand("OuvrirGestionVersionsCommand", typeof(ConsultationEtatModule), OuvrirGestionVersionsCommand_Execute);
                }

                return _OuvrirGestionVersionsCommand;
            }
        }

        private void OuvrirGestionVersionsCommand_Execute(object parameter)
        {
            if (DemandeSauvegardeAvantAction())
            {
                // The dialog works on CurrentItem.UpdatingEntity. A true result means versions
                // changed, so the cached query results are dropped and the état is reloaded with
                // its default working version.
                bool result = UIFormProxy<ListeVersionEtatFormProxy>.Instance.OuvrirModale(CurrentItem.UpdatingEntity);
                if (result)
                {
                    ParamEtatQueryDataProvider.ClearCache();
                    ChargerEtat(CurrentEntity.PerimetreId, CurrentEntity.Code, CurrentEntity.TypeEtat);
                }
            }
        }

        public ViewCommand ParametrageFormeCommand
        {
            get { return GetValue(ParametrageFormeCommandProperty); }
        }

        #region *** ParametrageFormeCommandProperty ***

        /// <summary>
        /// Opens the forme consultation window.
        /// </summary>
        private static void ParametrageFormeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationEtatModule> e)
        {
            UIFormProxy<ConsultationFormeFormProxy>.Instance.Show();
        }

        #endregion

        [DependOn("NomOngletCourant")]
        public ViewCommand CreerFormeCommand
        {
            get { return GetValue(CreerFormeCommandProperty); }
        }

        #region *** CreerFormeCommandProperty ***

        /// <summary>
        /// Enabled only on the composition tab with a working version present. The DependOn on
        /// NomOngletCourant re-evaluates it when the tab changes.
        /// </summary>
        private static void CreerFormeCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationEtatModule> e)
        {
            e.CanExecute = e.EntityView.CurrentItem != null
                        && e.EntityView.CurrentItem.VersionTravail != null
                        && e.EntityView.NomOngletCourant.Equals("x_ExtendedTabItem_Composition");
        }

        private static void CreerFormeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationEtatModule> e)
        {
            UIFormProxy<ConsultationFormeFormProxy>.Instance.ShowAjoutForme();
        }

        #endregion

        [DependOn("CurrentItem.VersionTravail.ListeEtatForme.CurrentPosition")]
        [DependOn("NomOngletCourant")]
        public ViewCommand DescripteurFormeCommand
        {
            get { return GetValue(DescripteurFormeCommandProperty); }
        }

        #region *** DescripteurFormeCommandProperty ***

        /// <summary>
        /// Needs a selected composition row whose forme identity is complete (perimeter, code and
        /// type, checked by EstNouvelleFormeRenseignee), because Execute reads .Value on the
        /// nullable parts.
        /// </summary>
        private static void DescripteurFormeCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationEtatModule> e)
        {
            e.CanExecute = e.EntityView.CurrentItem != null
                        && e.EntityView.CurrentItem.VersionTravail != null
                        && e.EntityView.CurrentItem.VersionTravail.ListeEtatForme.IsNotNullOrEmpty()
                        && EstNouvelleFormeRenseignee(e.EntityView.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem)
                        && e.EntityView.NomOngletCourant.Equals("x_ExtendedTabItem_Composition");
        }

        /// <summary>
        /// Opens the descriptor of the selected row's forme, identified by perimeter, type and
        /// code. A false return means the forme was not found, and the user is told its code.
        /// </summary>
        private static void DescripteurFormeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationEtatModule> e)
        {
            bool existe = UIFormProxy<ConsultationFormeFormProxy>.Instance.ShowDescriptionForme(new IdentifiantForme
            {
                PerimetreId = e.EntityView.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.PerimetreIdForme.Value,
                TypeForme = e.EntityView.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.TypeFormeId.Value,
                Code = e.EntityView.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.CodeForme
            });

            if (!existe)
            {
                DialogBox.ShowInformation("ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.FormeNonTrouvee", e.EntityView.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.CodeForme);
            }
        }

        #endregion

        [DependOn("CurrentItem.VersionTravail.ListeEtatForme.CurrentPosition")]
        [DependOn("NomOngletCourant")]
        public ViewCommand ModifierFormeCommand
        {
            get { return GetValue(ModifierFormeCommandProperty); }
        }

        #region *** ModifierFormeCommandProperty ***

        /// <summary>
        /// Same guard as DescripteurFormeCommand, for opening the forme in modification mode.
        /// </summary>
        private static void ModifierFormeCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationEtatModule> e)
        {
            e.CanExecute = e.EntityView.CurrentItem != null
                        && e.EntityView.CurrentItem.VersionTravail != null
                        && e.EntityView.CurrentItem.VersionTravail.ListeEtatForme.IsNotNullOrEmpty()
                        && EstNouvelleFormeRenseignee(e.EntityView.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem)
                        && e.EntityView.NomOngletCourant.Equals("x_ExtendedTabItem_Composition");
        }

        private static void ModifierFormeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationEtatModule> e)
        {
            bool existe = UIFormProxy<ConsultationFormeFormProxy>.Instance.ShowModificationForme(new IdentifiantForme
            {
                PerimetreId = e.EntityView.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.PerimetreIdForme.Value,
                TypeForme = e.EntityView.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.TypeFormeId.Value,
                Code = e.EntityView.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.CodeForme
            });
            if (!existe)
            {
                DialogBox.ShowInformation("ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.FormeNonTrouvee", e.EntityView.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.CodeForme);
            }
        }

        #endregion

        /// <summary>
        /// Duplicates the current état on the service and switches the screen to the copy, in edit
        /// mode, with a header that can be edited.
        /// </summary>
        public DelegateCommand DupliquerEtatCommand
        {
            get
            {
                if (_DupliquerEtatCommand == null)
                {
                    _DupliquerEtatCommand = new DelegateCommand("DupliquerEtatCommand", typeof(ConsultationEtatModule), DupliquerEtatCommand_Execute, DupliquerEtatCommand_CanExecute);
                }

                return _DupliquerEtatCommand;
            }
        }

        /// <summary>
        /// Only for an état that already exists: not one being added, and not in the New edit
        /// state.
        /// </summary>
        private bool DupliquerEtatCommand_CanExecute(object parameter)
        {
            return CurrentItem != null && !IsAdding && EditState != Lanlavik.Data.EditState.New;
        }

        /// <summary>
        /// The user confirms, then resolves any pending changes. If either step is refused, nothing
        /// is duplicated.
        /// </summary>
        private void DupliquerEtatCommand_Execute(object parameter)
        {
            MessageBoxResult result = DialogBox.ShowMessage("ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.DemandeDuplication", MessageBoxButton.YesNo, CurrentItem.Code);
            if (result == MessageBoxResult.Yes && DemandeSauvegardeAvantAction())
            {
                // The copy is taken from the currently selected working version of the current
                // état.
                var parametresChargement = new ParametresChargementParamEtat
                {
                    PerimetreId = CurrentItem.PerimetreId,
                    TypeEtat = CurrentItem.TypeEtat,
                    EtatCode = CurrentItem.Code,
                    NoVersion = NoVersionTravail
                };

                var geEtatStreamingService = Lanlavik.ServiceModel.ServiceProviderHelper<IGEEtatStreamingService>.Instance;
                try
                {
                    using (var result2 = geEtatStreamingService.DupliquerParamEtat(parametresChargement))
                    {
                        if (CheckBusinessResult(result2.Br))
                        {
                            if (result2.Etat != null)
                            {
                                // The returned copy becomes the current item, with owner rights
                                // and version management read-only until it is saved.
                                Manager.MoveCurrentTo(result2.Etat);
                                DroitGestionVersions = RightType.ReadOnly;
                                DroitProprietaire = RightType.Update;

                                // Clearing first means the next assignment is always a change from
                                // empty, so NoVersionTravailProperty_Changed switches to the
                                // copy's first version. Both NoVersionTravail handlers ignore the
                                // empty value itself.
                                NoVersionTravail = string.Empty;
                                NoVersionTravail = CurrentItem.Versions[0].NumeroVersion;
                                // The copy is put in edit mode straight away so it can be saved.
                                // DuplicationEnCours then opens the header and enables the
                                // uniqueness check in validation.
                                CurrentItem.BeginEdit();
                                DuplicationEnCours = true;
                            }
                        }
                    }
                }
                finally
                {
                    // Releases the streaming service in every case, including when the call
                    // throws.
                    ServiceStreamingHelper.LibererServiceStreaming(geEtatStreamingService);
                }
            }
        }

        /// <summary>
        /// Needs owner rights, a Brouillon or EnCours working version, and the composition tab. The
        /// DependOn attributes on the property re-evaluate it when any of these inputs change.
        /// </summary>
        private static void InsererFormesAutreEtatCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationEtatModule> e)
        {
            e.CanExecute = e.EntityView.DroitProprietaire == RightType.Update
                        && e.EntityView.CurrentItem != null
                        && e.EntityView.CurrentItem.VersionTravail != null
                        && (e.EntityView.CurrentItem.VersionTravail.Statut == StatutVersion.Brouillon
                         || e.EntityView.CurrentItem.VersionTravail.Statut == StatutVersion.EnCours) // Il n'y a pas de statut versions validées pour l'instant mais par sécurité
                        && e.EntityView.NomOngletCourant.Equals("x_ExtendedTabItem_Composition");
        }

        [DependOn("NomOngletCourant")]
        [DependOn("DroitProprietaire")]
        [DependOn("NoVersionTravail")]
        public ViewCommand InsererFormesAutreEtatCommand
        {
            get { return GetValue(InsererFormesAutreEtatCommandProperty); }
        }

        /// <summary>
        /// The static command handler forwards to the instance method on the view that raised it.
        /// </summary>
        private static void InsererFormesAutreEtatCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationEtatModule> e)
        {
            e.EntityView.InsererFormesAutreEtat(e);
        }

        /// <summary>
        /// Lets the user pick another état in a single-selection lookup, fetches that état's
        /// composition, and inserts its forme rows into the current composition at the selected
        /// row.
        /// </summary>
        private void InsererFormesAutreEtat(ViewCommandExecutedEventArgs<ConsultationEtatModule> e)
        {
            LookupHelper lookupManager = LookupHelper.CreateHelper(e.EntityView);
            lookupManager.KindId = "CO.Administrations.GenerateurEtats.ParamEtatLookupKind";
            lookupManager.IsMultiSelection = false;

            // The lookup is narrowed through ConsultationEtatModule_Initialize2 to état types
            // whose formes may be added to this état type.
            UILookupModuleBase<ParamEtatLookupModule, ParamEtat, EntityViewBase<ParamEtat>, EntityKey, ParamEtatQuery, EntityViewBase<ParamEtatQuery>>.LookupEvents[lookupManager].Initialize += ConsultationEtatModule_Initialize2;

            if (lookupManager.ShowDialog() == DialogResult.OK)
            {
                Wait.EnableWaitStatus();
                try
                {
                    // Takes the first selected key. Its Code, PerimetreId and TypeEtat entries
                    // identify the état whose formes are loaded.
                    var key = lookupManager.SelectedKeys.Cast<EntityKey>().ElementAt(0);

                    var parametresChargement = new ParametresChargementParamEtat
                    {
                        EtatCode = (string)key[ParamEtatView.CodeProperty.Name],
                        PerimetreId = (Guid)key[ParamEtatView.PerimetreIdProperty.Name],
                        TypeEtat = (TypeEtat)key[ParamEtatView.TypeEtatProperty.Name],
                    };

                    var geEtatStreamingService = Lanlavik.ServiceModel.ServiceProviderHelper<IGEEtatStreamingService>.Instance;
                    try
                    {
                        using (var result = geEtatStreamingService.ChargerParamEtatFormeEtat(parametresChargement))
                        {
                            if (e.EntityView.CheckBusinessResult(result.Br))
                            {
                                if (result.Etat != null && result.Etat.VersionTravail != null && result.Etat.VersionTravail.ListeEtatForme.IsNotNullOrEmpty())
                                {
                                    // The merge works on the underlying entity's forme list, not
                                    // on the view list.
                                    var listeFormesFinales = ((Lanlavik.Data.EditableAdapterBase<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamVersionEtat>)(e.EntityView.CurrentItem.VersionTravail)).UpdatingEntity.ListeEtatForme;
                                    // EtatFormeRules merges the other état's formes into that list
                                    // at the current grid position.
                                    EtatFormeRules.InsererListeEtatFormeComposition(listeFormesFinales, result.Etat.VersionTravail.ListeEtatForme, e.EntityView.CurrentItem.VersionTravail.ListeEtatForme.CurrentPosition);
                                    e.EntityView.BeginEdit();

                                    // The view list is then cleared and refilled from the merged
                                    // entity list, so the grid shows the result. BeginEdit above
                                    // marks the état as changed so it can be saved.
                                    e.EntityView.CurrentItem.VersionTravail.ListeEtatForme.Clear();
                                    e.EntityView.CurrentItem.VersionTravail.ListeEtatForme.SetValues(listeFormesFinales, false);
                                }
                            }
                        }
                    }
                    finally
                    {
                        ServiceStreamingHelper.LibererServiceStreaming(geEtatStreamingService);
                    }
                }
                finally
                {
                    // The wait status is turned off in a finally block, so it is removed even if
                    // the load fails or throws.
                    Wait.DisableWaitStatus();
                }
            }
        }

        /// <summary>
        /// Limits the état lookup to the single type given by EtatRules for the current état type.
        /// When the rule returns no type, ListeTypeEtat is left null.
        /// </summary>
        private void ConsultationEtatModule_Initialize2(object sender, InitializeLookupModuleEventArgs<ParamEtatQuery> e)
        {
            TypeEtat? typeEtatForLookup = EtatRules.DonnerTypeEtatPourAjoutEtatForme(this.CurrentItem.TypeEtat);
            List<TypeEtat> typesEtatsForLookup = null;

            if(typeEtatForLookup.HasValue)
            {
                typesEtatsForLookup = new List<TypeEtat>();
                typesEtatsForLookup.Add(typeEtatForLookup.Value);
            }

            e.Params.ListeTypeEtat = typesEtatsForLookup;
        }

        /// <summary>
        /// The DependOn attributes re-evaluate the command when the composition rows change, or
        /// when the current row's priority flag or forme type changes.
        /// </summary>
        [DependOn("CurrentItem.VersionTravail.ListeEtatForme.Count")]
        [DependOn("CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.EstCriterePrioritaire")]
        [DependOn("CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.TypeFormeId")]
        public DelegateCommand OuvrirSaisieCriteresCommand
        {
            get
            {
                if (_OuvrirSaisieCriteresCommand == null)
                {
                    _OuvrirSaisieCriteresCommand = new DelegateCommand("OuvrirSaisieCriteresCommand", typeof(ConsultationEtatModule), OuvrirSaisieCriteresCommand_Execute, OuvrirSaisieCriteresCommand_CanExecute);
                }

                return _OuvrirSaisieCriteresCommand;
            }
        }

        /// <summary>
        /// Enabled only for a current forme row marked as priority criteria, whose type is Balance,
        /// EtatFinancierPlatModeleBilanActifPassif, GrandLivre, Journal or SuiviDesTiers. Any other
        /// type, or a missing flag or type, gives false.
        /// </summary>
        private bool OuvrirSaisieCriteresCommand_CanExecute(object parameter)
        {
            if (CurrentItem != null && CurrentItem.VersionTravail != null && CurrentItem.VersionTravail.ListeEtatForme.IsNotNullOrEmpty() && CurrentItem.VersionTravail.ListeEtatForme.CurrentItem != null)
            {
                if (CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.EstCriterePrioritaire.HasValue &&
                    CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.EstCriterePrioritaire.Value &&
                    CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.TypeFormeId.HasValue &&
                    (CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.TypeFormeId == TypeForme.Balance ||
                     CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.TypeFormeId == TypeForme.EtatFinancierPlatModeleBilanActifPassif ||
                     CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.TypeFormeId == TypeForme.GrandLivre ||
                     CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.TypeFormeId == TypeForme.Journal ||
                     CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.TypeFormeId == TypeForme.SuiviDesTiers))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Opens the advanced criteria dialog for the current forme row. When the user confirms,
        /// the returned criteria are written back into the row along with a new memo.
        /// </summary>
        private void OuvrirSaisieCriteresCommand_Execute(object parameter)
        {
            SaisieCriteresEditionForm formFenetreCriteres = new SaisieCriteresEditionForm();

            // The dialog edits a deep copy, so the row's own criteria stay untouched when the
            // dialog is cancelled (a null result).
            CriteresEditionBase criteresSaisis = CloneableManager.DeepCopy(this.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.Entity.CriteresGeneration);

            var critereResultat = formFenetreCriteres.AfficherFenetreCriteresAvances(ModeFonctionnementFenetreCriteres.CriteresAvances, criteresSaisis, this.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.TypeFormeId.Value, CurrentItem.TypeEtat, null);
            if (critereResultat != null)
            {
                BusinessResult finalResult = new BusinessResult();

                // A row without criteria first receives the default criteria for its forme type,
                // so the typed SetValues below has an object to write into.
                if (CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.CriteresGeneration == null)
                {
                    var result = CriteresEditionRules.ObtenirCriteresParDefaut(CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.TypeFormeId.Value, EntreeComptaUIContext.DefaultContext.DossierId, InstanceFor<FournisseurDonneesEcriture>(FournisseurDonneesEcriture.DefaultDescription), true);
                    finalResult.Merge(result);
                    if (CheckBusinessResult(finalResult))
                    {
                        this.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.Entity.CriteresGeneration = result.Value;
                    }
                }

                // finalResult only collects the default-criteria load; when the row already had
                // criteria, nothing is merged into it.
                if (finalResult.IsSuccess)
                {
                    // Edit mode is opened only when it is not already open, and is closed by
                    // EndEdit after the update.
                    if (!this.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.IsEditing)
                    {
                        this.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.BeginEdit();
                    }

                    // CriteresGeneration is cast to the criteria view matching the forme type, and
                    // the dialog result is cast to the same criteria class before SetValues copies
                    // it in.
                    switch (CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.TypeFormeId.Value)
                    {
                        case TypeForme.BalanceAnalytique:
                            ((object)this.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.CriteresGeneration as EntityViewBase<Lanlavik.Compta.ComptaGenerale.Editions.Analytiques.SaisieCriteresEditionBalanceAnalytique>).SetValues(critereResultat as Lanlavik.Compta.ComptaGenerale.Editions.Analytiques.SaisieCriteresEditionBalanceAnalytique, true);
                            break;
                        case TypeForme.CompteExploitationAnalytique:
                            ((object)this.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.CriteresGeneration as EntityViewBase<Lanlavik.Compta.ComptaGenerale.Editions.Analytiques.SaisieCriteresEditionCompteExploitationAnalytique>).SetValues(critereResultat as Lanlavik.Compta.ComptaGenerale.Editions.Analytiques.SaisieCriteresEditionCompteExploitationAnalytique, true);
                            break;
                        case TypeForme.GrandLivreAnalytique:
                            ((object)this.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.CriteresGeneration as EntityViewBase<Lanlavik.Compta.ComptaGenerale.Editions.Analytiques.SaisieCriteresEditionGrandLivreAnalytique>).SetValues(critereResultat as Lanlavik.Compta.ComptaGenerale.Editions.Analytiques.SaisieCriteresEditionGrandLivreAnalytique, true);
                            break;
                        case TypeForme.Balance:
                            ((object)this.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.CriteresGeneration as EntityViewBase<Lanlavik.Compta.ComptaGenerale.Editions.Balances.CriteresEditionBalance>).SetValues(critereResultat as Lanlavik.Compta.ComptaGenerale.Editions.Balances.CriteresEditionBalance, true);
                            break;
                        case TypeForme.EtatFinancierPlatModeleBilanActifPassif:
                            ((object)this.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.CriteresGeneration as EntityViewBase<Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers.CriteresEditionEtatFinancier>).SetValues(critereResultat as Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers.CriteresEditionEtatFinancier, true);
                            break;
                        case TypeForme.GrandLivre:
                            ((object)this.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.CriteresGeneration as EntityViewBase<Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre>).SetValues(critereResultat as Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivre, true);
                            break;
                        case TypeForme.Journal:
                            ((object)this.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.CriteresGeneration as EntityViewBase<Lanlavik.Compta.ComptaGenerale.Editions.Journaux.CriteresEditionJournaux>).SetValues(critereResultat as Lanlavik.Compta.ComptaGenerale.Editions.Journaux.CriteresEditionJournaux, true);
                            break;
                        case TypeForme.SuiviDesTiers:
                            ((object)this.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.CriteresGeneration as EntityViewBase<Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers.CriteresEditionSuiviDesTiers>).SetValues(critereResultat as Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers.CriteresEditionSuiviDesTiers, true);
                            break;
                    }

                    // The memo is a text summary of the new criteria, rebuilt from the dialog
                    // result.
                    this.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.MemoCriteres = EtatFormeRules.ObtenirMemo(critereResultat);
                    this.CurrentItem.VersionTravail.ListeEtatForme.CurrentItem.EndEdit();
                }
            }
        }

        public DelegateCommand ModifierStatutListeEtatCommand
        {
            get
            {
                if (_modifierStatutListeEtatCommand == null)
                {
                    _modifierStatutListeEtatCommand = new DelegateCommand("ModifierStatutListeEtatCommand", typeof(ConsultationEtatModule), ModifierStatutListeEtatCommand_Execute, ModifierStatutListeEtatCommand_CanExecute);
                }

                return _modifierStatutListeEtatCommand;
            }
        }

        /// <summary>
        /// Batch status change is offered only while the tree is filtered on Brouillon or EnCours
        /// versions. The Execute method passes that status on to the dialog.
        /// </summary>
        private bool ModifierStatutListeEtatCommand_CanExecute(object parameter)
        {
            return Filtres.StatutVersionEtat != null &&
                   (Filtres.StatutVersionEtat.Value == StatutVersion.Brouillon || Filtres.StatutVersionEtat.Value == StatutVersion.EnCours);
        }

        /// <summary>
        /// Collects every état left visible by the tree's filter and owned by the user's perimeter,
        /// then opens the batch status dialog on them. On OK the tree is reloaded.
        /// </summary>
        private void ModifierStatutListeEtatCommand_Execute(object parameter)
        {
            // recuperer la liste d'etats filtree
            var filtreNoeudView = ArbreEtatModule.CurrentItems.GetFilteredCollection();
            // Each UI node is unwrapped to its entity before being flattened into ParamEtat
            // objects.
            var filtreNoeud = filtreNoeudView.Select(noeudView => { return noeudView.Entity; });

            // Transformer la liste de noeuds (UI) en liste de paramEtat
            var listeParamEtatSelectionnes = TransformerListeNoeudArbreEtatUIEnListeParamEtat(filtreNoeud).Where(paramEtat => paramEtat.PerimetreId.IsEqual(PerimetreId ?? Guid.Empty)).ToList();

            if (UIFormProxy<ModificationStatutVersionEtatEnLotFormProxy>.Instance.OuvrirModale(listeParamEtatSelectionnes, Filtres.StatutVersionEtat.Value) == DialogResult.OK)
            {
                // Rafraichir la liste
                ParamEtatQueryDataProvider.ClearCache();
                ChargerArbreEtat();

                // After the reload, the first top-level node is selected, or null if the tree is
                // empty.
                ArbreEtatModule.NoeudSelectionne = ArbreEtatModule.CurrentItems.FirstOrDefault();
            }
        }

        /// <summary>
        /// Flattens tree nodes into ParamEtat objects, recursing into nodes that have children. For
        /// example, a type node with two état children produces two ParamEtat objects and nothing
        /// for the type node itself.
        /// </summary>
        private List<ParamEtat> TransformerListeNoeudArbreEtatUIEnListeParamEtat(IEnumerable<NoeudArbreEtatUI> listeNoeudEtat)
        {
            List<ParamEtat> listeParamEtat = new List<ParamEtat>();
            ParamEtat objet;

            // Transformer la liste de noeuds (UI) en liste de paramEtat
            foreach (var noeudEtatSelectionne in listeNoeudEtat)
            {
                // A node with a null child list counts as an état leaf. A node with an empty but
                // non-null child list adds nothing.
                if (noeudEtatSelectionne.ListeNoeudEnfant == null)
                {
                    objet = new ParamEtat();
                    objet.PerimetreId = noeudEtatSelectionne.PerimetreId;
                    objet.Code = noeudEtatSelectionne.CodeEtat;
                    objet.TypeEtat = noeudEtatSelectionne.TypeNoeud;
                    objet.Libelle = noeudEtatSelectionne.Libelle;

                    // Only number and status are copied for each version, which is what the batch
                    // status dialog receives. A leaf without versions gets Versions left unset.
                    if (noeudEtatSelectionne.ListeVersion != null)
                    {
                        objet.Versions = new List<ParamVersionEtat>();
                        foreach (var versionNoeud in noeudEtatSelectionne.ListeVersion)
                        {
                            objet.Versions.Add(new ParamVersionEtat { NumeroVersion = versionNoeud.NumeroVersion, Statut = versionNoeud.Statut });
                        }
                    }

                    listeParamEtat.Add(objet);
                }
                else
                {
                    listeParamEtat.AddRange(TransformerListeNoeudArbreEtatUIEnListeParamEtat(noeudEtatSelectionne.ListeNoeudEnfant));
                }
            }

            return listeParamEtat;
        }
        #endregion
        #region *** Méthodes privées ***

        /// <summary>
        /// Setup order: the tree is given this module as its owner before the filter is applied,
        /// and the screen then opens on a blank new état through Manager.Add.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();

            ArbreEtatModule.InitializeModuleOwner(this);
            AppliquerFiltre();
            Manager.Add();
        }

        protected override FiltreParamEtat CreerFiltreEntity()
        {
            return new FiltreParamEtat();
        }

        protected override string ObtenirCodeFenetre()
        {
            return CstVueCodeFenetre.ConsultationEtat;
        }

        /// <summary>
        /// Falls back to EtatUIRules' default layout when no saved layout state was found.
        /// </summary>
        protected override void VueModuleConstruireMainFormatState(object sender, MainFormatStateApresChargementEventArgs e)
        {
            base.VueModuleConstruireMainFormatState(sender, e);

            // Réinitialisation des layouts
            if (e.FormatState == null)
            {
                e.FormatState = EtatUIRules.DonnerFormatStateParDefaut();
            }
        }

        /// <summary>
        /// Guards a change of tree node. A new, unsaved état is simply discarded. An edited état
        /// prompts the user: Cancel keeps the current node, No discards the changes and moves, and
        /// Yes validates and saves.
        /// </summary>
        private void ArbreEtatModule_NoeudSelectionneChanging(object sender, NoeudSelectionneChangingEventArgs<NoeudArbreEtatUIView> e)
        {
            if (EditState == EditState.New)
            {
                CancelEdit();
            }
            else
            {
                if (EditState == EditState.Editing)
                {
                    var result = DialogBox.ShowApplyUpdates();
                    if (result == MessageBoxResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        if (result == MessageBoxResult.No)
                        {
                            CancelEdit();
                        }
                        else
                        {
                            // On Yes the node change itself is always cancelled. When validation
                            // succeeds, the save is started with the requested node as sender, and
                            // Manager_AfterSaveExecuted recognises that sender and reselects that
                            // node after the reload.
                            if (CurrentItem.Validate(CultureInfo.CurrentCulture))
                            {
                                e.Cancel = true;
                                Manager.SaveExecutedDefault(e.NewValue);
                            }
                            else   // L'ecran reste alors dans son etat actuel
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refilters the existing tree by the search text, only when the text actually changed.
        /// </summary>
        private void RechercheProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreParamEtat, FiltreParamEtatView, string> e)
        {
            if (!Equals(e.CurrentValue, e.OldValue))
            {
                ArbreEtatModule.RafraichirArbreRecherche(Filtres.Recherche);
            }
        }

        /// <summary>
        /// A new perimeter filter rebuilds the tree from the service and selects its first node.
        /// </summary>
        private void PerimetreIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreParamEtat, FiltreParamEtatView, Guid?> e)
        {
            if (!Equals(e.CurrentValue, e.OldValue))
            {
                ChargerArbreEtat();

                ArbreEtatModule.NoeudSelectionne = ArbreEtatModule.CurrentItems.FirstOrDefault();
            }
        }

        /// <summary>
        /// A new status filter rebuilds the tree, selects its first node, and refreshes the batch
        /// status command, whose CanExecute depends on this filter.
        /// </summary>
        private void StatutVersionEtatProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreParamEtat, FiltreParamEtatView, StatutVersion?> e)
        {
            if (e.CurrentValue != e.OldValue)
            {
                ChargerArbreEtat();

                ArbreEtatModule.NoeudSelectionne = ArbreEtatModule.CurrentItems.FirstOrDefault();

                ModifierStatutListeEtatCommand.Refresh();
            }
        }

        /// <summary>
        /// Validates the current état before a save. The code-uniqueness check applies only to new
        /// or duplicated états; the composition checks run whenever composition rows exist.
        /// </summary>
        private void ParamEtatViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamEtat, ParamEtatView> e)
        {
            // Vérification de l'unicité du code dans la persistance
            if (CurrentItem.IsAdding || DuplicationEnCours)
            {
                // Loads all états of the entity's perimeter, with no status filter, so the new
                // code is compared against every existing état there.
                var filtres = new ParamEtatQuery { PerimetreId = e.EntityView.PerimetreId };

                var result = ParamEtatQueryDataProvider.ChargerListeParamEtatSelonFiltreEtStatutVersion(filtres, null);
                e.BusinessResult.Merge(result);

                // Vérification au niveau local de l'unicité du code
                if (e.BusinessResult.IsSuccess && !EnumerableHelper.IsNullOrEmpty(result.Value))
                {
                    e.BusinessResult.Merge(EtatUIRules.ControlerUniciteCodeEtat(result.Value, e.EntityView));
                }
            }

            // VALIDATION 1
            // Il faut avoir au moins un élément dans ListeEtatForme
            if (CurrentItem.VersionTravail.ListeEtatForme != null)
            {
                // A composition counts as empty when it has no rows, or when it has a single row
                // with an empty forme code. Two rows with blank codes pass this check.
                if (CurrentItem.VersionTravail.ListeEtatForme.Count == 0 ||
                   (CurrentItem.VersionTravail.ListeEtatForme.Count == 1) && CurrentItem.VersionTravail.ListeEtatForme[0].CodeForme.IsNullOrEmpty())
                {
                    e.BusinessResult.AddError(() => e.EntityView.VersionTravail.ListeEtatForme,
                                                COBusinessErrorKinds.DonneeObligatoire,
                                                "ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.MsgErrEtatSansLigneComposition");
                    return;
                }

                // VALIDATION 2 : Il faut s'assurer que les formes prioritaires dans la composition du modele d'éditions aient leur critère de renseignés.
                if (CurrentItem.VersionTravail.ListeEtatForme.Any(etatForme => etatForme.EstCriterePrioritaire.HasValue &&
                                                                               etatForme.EstCriterePrioritaire.Value &&
                                                                               etatForme.CriteresGeneration == null))
                {
                    // Every row marked as priority criteria must have criteria set. The first
                    // failing rule returns, so at most one composition error is added.
                    e.BusinessResult.AddError(() =>e.EntityView.VersionTravail.ListeEtatForme, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.MsgErrCriteresNonDefinis");
                    return;
                }
            }
        }

        /// <summary>
        /// Defaults for a new état: type from the selected tree node, or TypeInvalide when no node
        /// is selected, and an empty code.
        /// </summary>
        private void ParamEtatViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamEtat, ParamEtatView> e)
        {
            if (ArbreEtatModule.NoeudSelectionne != null)
            {
                e.NewEntity.TypeEtat = ArbreEtatModule.NoeudSelectionne.TypeNoeud;
            }
            else
            {
                e.NewEntity.TypeEtat = TypeEtat.TypeInvalide;
            }

            e.NewEntity.Code = string.Empty;
            e.NewEntity.Versions = new List<ParamVersionEtat>();
            // A new état gets exactly one version, created by EtatRules, with empty condition
            // lists and no history.
            e.NewEntity.Versions.Add(EtatRules.CreerVersionParamEtat(true));
            e.NewEntity.Versions[0].ListeConditionVisibiliteDomaine = new List<Lanlavik.Data.AdvancedFilter.FilterElement>();
            e.NewEntity.Versions[0].ListeConditionVisibiliteStandard = new List<Lanlavik.Data.AdvancedFilter.FilterElement>();

            e.NewEntity.Historiques = new List<GEHistorique>();

            e.NewEntity.DomaineId = EntreeComptaUIContext.DefaultContext.IdDomaine;
            // The état belongs to the current domain and the user's perimeter, or Guid.Empty when
            // no perimeter was found.
            e.NewEntity.PerimetreId = PerimetreId ?? Guid.Empty;
        }

        /// <summary>
        /// Every attempted add on the characteristics list is marked as handled, and nothing is
        /// added here.
        /// </summary>
        private void CaracteristiqueEtatProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<ParamCaracteristiqueEtatView> e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Narrows the forme lookup in the composition grid.
        /// </summary>
        private void ConsultationEtatModule_Initialize1(object sender, InitializeLookupModuleEventArgs<FormeLookupParams> e)
        {
            // The perimeter is restricted only when the user's perimeter type is Standard.
            // Otherwise PerimetreId is null.
            e.Params.PerimetreId = TypePerimetreEnCours == TypePerimetre.Standard ? PerimetreId : null;
            e.Params.UniquementFormeNonUtilisableAppli = true;
            e.Params.UniquementFormeStructure = false;

            if (CurrentItem != null)
            {
                // The forme type is derived from the état type. It can be changed in the lookup
                // only for Bloc états and is read-only for every other type.
                e.Params.TypeForme = EtatRules.ObtenirTypeFormePourTypeEtat(CurrentItem.TypeEtat);

                if(CurrentItem.TypeEtat == Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat.Bloc)
                {
                    e.Params.EstTypeFormeLectureSeule = false;
                }
                else
                {
                    e.Params.EstTypeFormeLectureSeule = true;
                }
            };
        }

        /// <summary>
        /// After a save, rebuilds the tree and reselects the saved état. When the save was started
        /// from the tree (the sender is a node view), that node's type and code are used. Otherwise
        /// the current item's type, code and working version are restored.
        /// </summary>
        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            TypeEtat typeEtatCourant;
            string codeEtatCourant;
            string sauvegardeNoVersionTravail = null;

            if (sender is NoeudArbreEtatUIView)
            {
                // la source de la sauvegarde est l'arbre des etats
                var view = sender as NoeudArbreEtatUIView;
                typeEtatCourant = view.TypeNoeud;
                codeEtatCourant = view.CodeEtat;
                sauvegardeNoVersionTravail = null;
            }
            else
            {
                // la source de la sauvegarde est la modale de consultation
                typeEtatCourant = CurrentItem.TypeEtat;
                codeEtatCourant = CurrentItem.Code;
                sauvegardeNoVersionTravail = NoVersionTravail;
            }

            // On doit recharger l'arbre pour recharger les caractéristiques des états
            ParamEtatQueryDataProvider.ClearCache();
            // The tree is rebuilt because the cache was cleared just before, so characteristics
            // changed by the save are shown.
            ChargerArbreEtat();

            // Reselectionner le noeud (apres rechargement de l'arbre)
            // - Reselection du noeud Type d'etat
            ArbreEtatModule.CurrentItems.MoveCurrentTo(ArbreEtatModule.CurrentItems.First(noeud => noeud.TypeNoeud == typeEtatCourant));
            // - Reselection du noeud etat
            ArbreEtatModule.CurrentItems.CurrentItem.ListeNoeudEnfant.MoveCurrentTo(ArbreEtatModule.CurrentItems.CurrentItem.ListeNoeudEnfant.First(noeud => noeud.CodeEtat.Equals(codeEtatCourant)));
            // The node selection is done in two steps: first the type node, then the état child
            // with the same code. First throws if either is missing from the reloaded tree, so the
            // saved état must still pass the current filters.
            RightType estMultiDestinataireRightType = CurrentItem.VersionTravail.EstMultiDestinataireRightType;
            // The multi-recipient right is captured before the node is reassigned and written back
            // afterwards, so the value in place before the reselection is kept.
            ArbreEtatModule.NoeudSelectionne = ArbreEtatModule.CurrentItems.CurrentItem.ListeNoeudEnfant.CurrentItem;

            if (sauvegardeNoVersionTravail != null)
            {
                // Restores the version being edited, but only when the save came from the form. A
                // tree-triggered save keeps whichever version the reselection chose.
                NoVersionTravail = sauvegardeNoVersionTravail;
            }

            CurrentItem.VersionTravail.EstMultiDestinataireRightType = estMultiDestinataireRightType;

            // pour réadapter le statut de la commande Dupliquer les états.
            DupliquerEtatCommand.RaiseCanExecuteChanged();
            // The duplicate is now saved, so the header locks again and DupliquerEtatCommand's
            // CanExecute is re-evaluated.
            DuplicationEnCours = false;
        }

        /// <summary>
        /// Writes the état to the service, with one path for owners and one for other users. Owners
        /// send the full definition with its history, and other users send it as a personalisation.
        /// Either failure sets e.Success to false.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            if (EstProprietaire)
            {
                #region *** Bloc C# sauvegarde caractéristiques ***

                // EtatRules turns the current entity into the form stored in the database. The
                // history list is then attached separately.
                var param = new ParametreEnregistrementEtat
                {
                    ParamEtat = EtatRules.TransformerCaracteristiquePourBDD(CurrentEntity)
                };
                param.ParamEtat.Historiques = CurrentEntity.Historiques;

                var streamParam = new Lanlavik.ServiceModel.Streaming.StreamParameters();
                var geEtatStreamingService = Lanlavik.ServiceModel.ServiceProviderHelper<IGEEtatStreamingService>.Instance;

                try
                {
                    // The parameters are serialized with DataContractSerializer into a memory
                    // stream that is sent as the request body.
                    using (streamParam.InStream = new MemoryStream())
                    {
                        var formatter = new System.Runtime.Serialization.DataContractSerializer(typeof(ParametreEnregistrementEtat));
                        formatter.WriteObject(streamParam.InStream, param);

                        // The stream is rewound after writing, so the service reads it from the
                        // start.
                        streamParam.InStream.Position = 0;

                        using (var result = geEtatStreamingService.EnregistrerParamEtat(streamParam))
                        {
                            if (CheckBusinessResult(result.Br))
                            {
                                // The server's save timestamp becomes the modification date
                                // without opening an edit. It also becomes the creation date when
                                // none is set yet or the date is default(DateTime).
                                CurrentItem.SetValueWithoutEdit(ParamEtatView.DateModificationProperty, result.DateEnregistrement);

                                if (!CurrentItem.DateCreation.HasValue || DateHelper.IsEqualTo(CurrentItem.DateCreation.Value, default(DateTime)))
                                {
                                    CurrentItem.SetValueWithoutEdit(ParamEtatView.DateCreationProperty, result.DateEnregistrement);
                                }
                            }
                            else
                            {
                                e.Success = false;
                            }
                        }
                    }
                }
                finally
                {
                    ServiceStreamingHelper.LibererServiceStreaming(geEtatStreamingService);
                }

                #endregion
            }
            else
            {
                #region *** Bloc C# personnalisation caractéristiques ***

                // The same serialization is used here, but the history is not attached and the
                // dates are not updated from the response.
                var param = new ParametreEnregistrementEtat
                {
                    ParamEtat = EtatRules.TransformerCaracteristiquePourBDD(CurrentEntity)
                };

                var streamParam = new Lanlavik.ServiceModel.Streaming.StreamParameters();
                var geEtatStreamingService = Lanlavik.ServiceModel.ServiceProviderHelper<IGEEtatStreamingService>.Instance;

                try
                {
                    using (streamParam.InStream = new MemoryStream())
                    {
                        var formatter = new System.Runtime.Serialization.DataContractSerializer(typeof(ParametreEnregistrementEtat));
                        formatter.WriteObject(streamParam.InStream, param);

                        streamParam.InStream.Position = 0;

                        ResponseBase result = geEtatStreamingService.EnregistrerPersonnalisationParamEtat(streamParam);
                        if (!CheckBusinessResult(result.Br))
                        {
                            e.Success = false;
                        }
                    }
                }
                finally
                {
                    ServiceStreamingHelper.LibererServiceStreaming(geEtatStreamingService);
                }

                #endregion
            }

            // After a successful save, the cached état list is cleared so local labels and
            // modification dates are read again.
            if (e.Success)
            {
                // on remet à jour la liste d'etat (Mise à jour des libellés locaux et des dates de modification d'oû vidage du cache;
                InstanceFor<EtatApplicationQueryDataProvider>(EtatApplicationQueryDataProvider.Description).ClearCache();
            }
        }

        /// <summary>
        /// Before switching to another version of an existing état, any pending changes must be
        /// saved or discarded. If the user cancels, the switch is vetoed. Clearing the value and
        /// assigning it while adding never prompt.
        /// </summary>
        private void NoVersionTravailProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<ParamEtat>, ConsultationEtatModule, string> e)
        {
            if (CurrentItem != null && !CurrentItem.IsAdding && !e.ProposedValue.IsNullOrEmpty() && !this.DemandeSauvegardeAvantAction())
            {
                e.CancelValue = true;
            }
        }

        /// <summary>
        /// Makes the version whose number matches the new value the working version, then loads the
        /// content that the open tab needs for it.
        /// </summary>
        private void NoVersionTravailProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ParamEtat>, ConsultationEtatModule, string> e)
        {
            if (!e.CurrentValue.IsNullOrEmpty() && CurrentItem != null)
            {
                var version = CurrentItem.Versions.FirstOrDefault<ParamVersionEtatView>(versionEtat => versionEtat.NumeroVersion.Equals(e.CurrentValue));
                if (version != null)
                {
                    // The version is assigned without opening an edit, so a version switch alone
                    // does not mark the état as modified.
                    CurrentItem.SetValueWithoutEdit(ParamEtatView.VersionTravailProperty, version.Entity);

                    // The content is loaded only when a tab is known and the état has a code,
                    // which excludes a blank new état.
                    if (!NomOngletCourant.IsNullOrEmpty() && !CurrentItem.Code.IsNullOrEmpty())
                    {
                        // Only the version list counts as loaded for the new version, so the tab's
                        // content is fetched again for it.
                        NiveauChargementEtat = NiveauContenuEtat.Versions;

                        CompleterChargementEtat(DonnerNiveauChargementSelonOngletCourant());

                        // Car à null si l'onglet n'a pas été chargé.
                        if (((int)NiveauChargementEtat & (int)NiveauContenuEtat.Formes) == 2 && CurrentEntity.VersionTravail.ListeEtatForme == null)
                        {
                            CurrentEntity.VersionTravail.ListeEtatForme = new List<EtatForme>();
                        }

                        ActualiserAffichageConditionsEtat();
                    }
                }
            }
        }

        /// <summary>
        /// When the selected composition row changes, its criteria memo is filled in if criteria
        /// exist and no memo is set yet. The criteria command is then refreshed for the new row.
        /// </summary>
        private void ListeEtatFormeProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<EtatFormeView> e)
        {
            if ((e.NewCurrentItem != null)
                && (e.NewCurrentItem.CriteresGeneration != null)
                && (e.NewCurrentItem.MemoCriteres.IsNullOrEmpty()))
            {
                e.NewCurrentItem.MemoCriteres = EtatFormeRules.ObtenirMemo(e.NewCurrentItem.Entity.CriteresGeneration);
            }

            OuvrirSaisieCriteresCommand.Refresh();
        }

        /// <summary>
        /// Defaults for a new history row: a new id, the current local time, the current user's
        /// code as author, and the working version when one is selected.
        /// </summary>
        private void GEHistoriqueViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<GEHistorique, GEHistoriqueView> e)
        {
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.DateModification = DateTime.Now;
            e.NewEntity.Auteur = EntreeComptaUIContext.DefaultContext.CodeCollaborateur;
            if (this.CurrentItem != null && this.CurrentItem.Versions != null && this.CurrentItem.Versions.CurrentItem != null)
            {
                e.NewEntity.Version = NoVersionTravail;
            }
        }

        /// <summary>
        /// Working-version selector: the full version description is shown.
        /// </summary>
        private void ConsultationEtatModule_Initialize(object sender, InitializeLookupModuleEventArgs<GEVersionBaseLookupParams> e)
        {
            this.InitialiserParametresLookupVersion(e.Params, false);
        }

        /// <summary>
        /// History version column: only version numbers are shown.
        /// </summary>
        private void LookupVersionHistorique_Initialize(object sender, InitializeLookupModuleEventArgs<GEVersionBaseLookupParams> e)
        {
            this.InitialiserParametresLookupVersion(e.Params, true);
        }

        /// <summary>
        /// Initial data load: builds the tree, selects the first node, and marks characteristics
        /// and versions as the levels to request in the next ChargerEtat call.
        /// </summary>
        protected override void ChargerDonneesInterne()
        {
            ChargerArbreEtat();

            // Chargement du premier noeud
            ArbreEtatModule.NoeudSelectionne = ArbreEtatModule.CurrentItems.FirstOrDefault();

            NiveauChargementEtat = NiveauContenuEtat.Caracteristiques | NiveauContenuEtat.Versions;
        }

        /// <summary>
        /// Rebuilds the tree from the service using the perimeter and status filters. On a failed
        /// business result, the tree keeps its previous content.
        /// </summary>
        public void ChargerArbreEtat()
        {
            var filtres = new ParamEtatQuery { PerimetreId = Filtres.PerimetreId };
            var result = ParamEtatQueryDataProvider.ChargerListeParamEtatSelonFiltreEtStatutVersion(filtres, Filtres.StatutVersionEtat);
            if (CheckBusinessResult(result))
            {
                // The user's own perimeter, or Guid.Empty, is passed with the états so that the
                // tree can tell owned états from others.
                ArbreEtatModule.RafraichirArbre(result.Value, PerimetreId ?? Guid.Empty);
            }
        }

        /// <summary>
        /// Returns true when the caller may go on. That is the case when nothing is recordable,
        /// when the user chose Yes and the état validated and saved, or when the user chose No and
        /// the changes were cancelled. Cancel, or any other answer, returns false. CurrentItem must
        /// not be null.
        /// </summary>
        private bool DemandeSauvegardeAvantAction()
        {
            bool succes = true;
            if (CurrentItem.IsRecordable)
            {
                var result = DialogBox.ShowApplyUpdates();
                switch (result)
                {
                    case MessageBoxResult.Yes:
                        // Validation runs first, and SaveExecutedDefault runs only if it passes.
                        // Either one failing returns false.
                        succes = CurrentItem.Validate(CultureInfo.CurrentCulture) && Manager.SaveExecutedDefault(this);
                        break;
                    case MessageBoxResult.No:
                        Manager.CancelExecutedDefault(this);
                        break;
                    default:
                        succes = false;
                        break;
                }
            }
            return succes;
        }

        /// <summary>
        /// Loads one état from the service at the levels in NiveauChargementEtat, makes it the
        /// current item, picks its default working version, and sets rights, conditions, history
        /// order and command states.
        /// </summary>
        public void ChargerEtat(Guid perimetreId, string codeEtat, TypeEtat typeEtat)
        {
            bool etatCharge = false;

            #region *** WCF ***

            var param = new ParametresChargementParamEtat
            {
                EtatCode = codeEtat,
                NiveauChargement = NiveauChargementEtat,
                PerimetreId = perimetreId,
                TypeEtat = typeEtat
            };

            var geEtatStreamingService = Lanlavik.ServiceModel.ServiceProviderHelper<IGEEtatStreamingService>.Instance;

            try
            {
                using (var result = geEtatStreamingService.ChargerParamEtat(param))
                {
                    if (CheckBusinessResult(result.Br))
                    {
                        etatCharge = true;

                        // Cleared before the move so that the assignment below is a change from
                        // empty.
                        NoVersionTravail = string.Empty;

                        Manager.MoveCurrentTo(result.Etat);
                    }
                }
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(geEtatStreamingService);
            }
            #endregion

            if (etatCharge)
            {
                // Assigning the version number goes through NoVersionTravailProperty_Changed,
                // which may reset NiveauChargementEtat and load the open tab's content. The flag
                // tests below read NiveauChargementEtat after that.
                NoVersionTravail = ((GeVersionBase)EtatRules.DonnerVersionTravailDefaut(CurrentEntity.Versions)).NumeroVersion;

                if (CurrentEntity.VersionTravail != null)
                {
                    // When forme rows were requested but none came back, an empty list is put in
                    // place for the grid to work on.
                    if (((int)NiveauChargementEtat & (int)NiveauContenuEtat.Formes) == 2 && CurrentEntity.VersionTravail.ListeEtatForme.IsNullOrEmpty())
                    {
                        CurrentEntity.VersionTravail.ListeEtatForme = new List<EtatForme>();
                    }

                    // The multi-recipient option is editable only when the generation settings say
                    // the état is sent to several recipients.
                    if (!CurrentEntity.VersionTravail.GenerationEtat.IsNullOrEmpty())
                    {
                        CurrentItem.VersionTravail.EstMultiDestinataireRightType = EtatRules.EstEtatMultiDestinataires(CurrentEntity.VersionTravail.GenerationEtat) ? RightType.Update : RightType.ReadOnly;
                    }
                }

                // Affectation des droits d'accès
                if (EstProprietaire)
                {
                    // Owners may manage versions and owner-only actions. Other users get read-only
                    // access to both.
                    DroitProprietaire = RightType.Update;
                    DroitGestionVersions = RightType.Update;
                }
                else
                {
                    DroitProprietaire = RightType.ReadOnly;
                    DroitGestionVersions = RightType.ReadOnly;
                }

                ActualiserAffichageConditionsEtat();

                // The Historiques flag is tested as (NiveauChargementEtat & Historiques) compared
                // with 32. History is sorted only when it was requested and is present.
                if (((int)NiveauChargementEtat & (int)NiveauContenuEtat.Historiques) == 32 && CurrentItem.Historiques != null)
                {
                    AppliquerTriHistorique();
                }

                // A freshly loaded état is never a pending duplicate, and the forme commands are
                // refreshed for its composition.
                DuplicationEnCours = false;

                DescripteurFormeCommand.Refresh();
                ModifierFormeCommand.Refresh();
            }
        }

        /// <summary>
        /// Copies the working version's condition lists into the bound properties. A null list
        /// becomes an empty list, and both properties are null when there is no current entity or
        /// working version.
        /// </summary>
        public void ActualiserAffichageConditionsEtat()
        {
            if (CurrentEntity != null && CurrentEntity.VersionTravail != null)
            {
                if (CurrentEntity.VersionTravail.ListeConditionVisibiliteStandard != null)
                {
                    ConditionsVisibiliteStandard = new List<FilterElement>(CurrentEntity.VersionTravail.ListeConditionVisibiliteStandard);
                }
                else
                {
                    ConditionsVisibiliteStandard = new List<FilterElement>();
                }

                if (CurrentEntity.VersionTravail.ListeConditionVisibiliteDomaine != null)
                {
                    ConditionsVisibiliteDomaine = new List<FilterElement>(CurrentEntity.VersionTravail.ListeConditionVisibiliteDomaine);
                }
                else
                {
                    ConditionsVisibiliteDomaine = new List<FilterElement>();
                }
            }
            else
            {
                ConditionsVisibiliteStandard = null;
                ConditionsVisibiliteDomaine = null;
            }
        }

        /// <summary>
        /// Fetches one part of the selected working version (NoVersionTravail) and writes it into
        /// the current item without opening an edit. For example, the composition tab passes Formes
        /// | Generation, which sets the forme list (empty if none) and, when present, the
        /// generation settings and multi-recipient right.
        /// </summary>
        public void CompleterChargementEtat(NiveauContenuEtat niveauContenu)
        {
            bool nouvelleCaracteristiqueChargee = false;

            #region *** WCF ***

            var param = new ParametresChargementParamEtat
            {
                EtatCode = CurrentItem.Code,
                NiveauChargement = niveauContenu,
                PerimetreId = CurrentItem.PerimetreId,
                TypeEtat = CurrentItem.TypeEtat,
                NoVersion = NoVersionTravail
            };

            var geEtatStreamingService = Lanlavik.ServiceModel.ServiceProviderHelper<IGEEtatStreamingService>.Instance;

            try
            {
                using (var result = geEtatStreamingService.ChargerParamEtat(param))
                {
                    if (CheckBusinessResult(result.Br))
                    {
                        // Only these exact values and combinations are applied. Any other
                        // combination is sent to the service, but nothing from the result is
                        // copied.
                        switch (niveauContenu)
                        {
                            case NiveauContenuEtat.Caracteristiques:
                                CurrentItem.VersionTravail.SetValueWithoutEdit(ParamVersionEtatView.CaracteristiqueEtatProperty, result.Etat.VersionTravail.CaracteristiqueEtat);
                                break;
                            case NiveauContenuEtat.Formes:
                            case NiveauContenuEtat.Generation:
                            case NiveauContenuEtat.Formes | NiveauContenuEtat.Generation:
                                if ((niveauContenu & NiveauContenuEtat.Formes) == NiveauContenuEtat.Formes)
                                {
                                    if (result.Etat.VersionTravail.ListeEtatForme.IsNullOrEmpty())
                                    {
                                        // An empty or null forme list from the service is replaced
                                        // with a new empty list before it is assigned.
                                        result.Etat.VersionTravail.ListeEtatForme = new List<EtatForme>();
                                    }

                                    CurrentItem.VersionTravail.SetValueWithoutEdit(ParamVersionEtatView.ListeEtatFormeProperty, result.Etat.VersionTravail.ListeEtatForme);
                                }

                                if (result.Etat.VersionTravail.GenerationEtat.IsNotNullOrEmpty())
                                {
                                    CurrentItem.VersionTravail.SetValueWithoutEdit(ParamVersionEtatView.GenerationEtatProperty, result.Etat.VersionTravail.GenerationEtat);
                                    CurrentItem.VersionTravail.EstMultiDestinataireRightType = EtatRules.EstEtatMultiDestinataires(result.Etat.VersionTravail.GenerationEtat) ? RightType.Update : RightType.ReadOnly;
                                }

                                break;
                            case NiveauContenuEtat.Conditions:
                                CurrentItem.VersionTravail.SetValueWithoutEdit(ParamVersionEtatView.ListeConditionVisibiliteStandardProperty, result.Etat.VersionTravail.ListeConditionVisibiliteStandard);
                                CurrentItem.VersionTravail.SetValueWithoutEdit(ParamVersionEtatView.ListeConditionVisibiliteDomaineProperty, result.Etat.VersionTravail.ListeConditionVisibiliteDomaine);

                                // Only the conditions case refreshes the bound condition lists
                                // after the call.
                                nouvelleCaracteristiqueChargee = true;
                                break;
                            case NiveauContenuEtat.Notes:
                                if (result.Etat.Note != null)
                                {
                                    CurrentItem.SetValueWithoutEdit(ParamEtatView.NoteProperty, result.Etat.Note);
                                }
                                else
                                {
                                    // A missing note is replaced with one that has an empty
                                    // comment, so the note tab always has an object to bind to.
                                    CurrentItem.SetValueWithoutEdit(ParamEtatView.NoteProperty, new ParamNoteEtat { Commentaire = string.Empty });
                                }
                                break;
                            case NiveauContenuEtat.Historiques:
                                CurrentItem.SetValueWithoutEdit(ParamEtatView.HistoriquesProperty, result.Etat.Historiques);

                                if (CurrentItem.Historiques != null)
                                {
                                    AppliquerTriHistorique();
                                }

                                break;
                        }
                    }
                }
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(geEtatStreamingService);
            }
            #endregion

            if (nouvelleCaracteristiqueChargee)
            {
                ActualiserAffichageConditionsEtat();
            }

            // NiveauChargementEtat gains the requested level after the call, whatever the business
            // result was.
            NiveauChargementEtat |= niveauContenu;
        }

        /// <summary>
        /// Fills the version lookup with number, label and status for each version of the current
        /// entity. It has an empty list when there is no current item or no versions.
        /// </summary>
        private void InitialiserParametresLookupVersion(GEVersionBaseLookupParams parametres, bool afficherUniquementNumeroVersion)
        {
            parametres.AfficherUniquementNumeroVersion = afficherUniquementNumeroVersion;
            parametres.ListeVersion = new List<GeVersionBase>();

            if (this.CurrentItem != null && CurrentItem.Versions != null)
            {
                GeVersionBase versionBase;

                foreach (ParamVersionEtat version in CurrentItem.Entity.Versions)
                {
                    versionBase = new GeVersionBase
                    {
                        NumeroVersion = version.NumeroVersion,
                        Libelle = version.Libelle,
                        Statut = version.Statut
                    };

                    parametres.ListeVersion.Add(versionBase);
                }
            }
        }

        /// <summary>
        /// Orders history newest first. The existing sort descriptions are cleared first, so
        /// repeated calls do not stack them.
        /// </summary>
        private void AppliquerTriHistorique()
        {
            CurrentItem.Historiques.SortDescriptions.Clear();
            CurrentItem.Historiques.SortDescriptions.Add(new SortDescription() { PropertyName = GEHistoriqueView.DateModificationProperty.Name, Direction = ListSortDirection.Descending });
        }

        /// <summary>
        /// True only when the row has a perimeter, a non-empty code and a type, which is the full
        /// identity needed to open its forme.
        /// </summary>
        private static bool EstNouvelleFormeRenseignee(EtatFormeView etatFormeCourant)
        {
            if (etatFormeCourant != null)
            {
                if (etatFormeCourant.PerimetreIdForme.HasValue && !string.IsNullOrEmpty(etatFormeCourant.CodeForme) && etatFormeCourant.TypeFormeId.HasValue)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Maps the open tab to the content level it needs, for example Composition to Formes |
        /// Generation. An empty or unknown tab name gives Aucun.
        /// </summary>
        private NiveauContenuEtat DonnerNiveauChargementSelonOngletCourant()
        {
            NiveauContenuEtat niveauChargement = NiveauContenuEtat.Aucun;

            if (!NomOngletCourant.IsNullOrEmpty())
            {
                if (NomOngletCourant.Equals("x_ExtendedTabItem_Caracteristique"))
                {
                    niveauChargement |= NiveauContenuEtat.Caracteristiques;
                }
                else if (NomOngletCourant.Equals("x_ExtendedTabItem_Generation"))
                {
                    niveauChargement |= NiveauContenuEtat.Generation;
                }
                else if (NomOngletCourant.Equals("x_ExtendedTabItem_Conditions"))
                {
                    niveauChargement |= NiveauContenuEtat.Conditions;
                }
                else if (NomOngletCourant.Equals("x_ExtendedTabItem_Historique"))
                {
                    niveauChargement |= NiveauContenuEtat.Historiques;
                }
                else if (NomOngletCourant.Equals("x_ExtendedTabItem_Composition"))
                {
                    niveauChargement |= NiveauContenuEtat.Formes;
                    niveauChargement |= NiveauContenuEtat.Generation;
                    // Opening the composition tab also makes the composition view editable.
                    VueRightType = RightType.Update;
                }
                else if (NomOngletCourant.Equals("x_ExtendedTabItem_Note"))
                {
                    niveauChargement |= NiveauContenuEtat.Notes;
                }
            }

            return niveauChargement;
        }

        #endregion
        #region *** Gestion des messages ***

        /// <summary>
        /// This module subscribes only to Forme notifications.
        /// </summary>
        protected override TypeMessageNotification TypesMessageAEcouter
        {
            get
            {
                return TypeMessageNotification.Forme;
            }
        }

        /// <summary>
        /// Any Forme notification clears the cached formes, so the next lookup reads them from the
        /// service again.
        /// </summary>
        protected override void TraiterMessagesRecusInterne(TraiterMessagesNotificationRecusEventArgs e)
        {
            if (!e.ListeMessage.IsNullOrEmpty() && (e.ListeMessage.Any(message => message.TypeMessage == TypeMessageNotification.Forme)))
            {
                // réinitialiser le cache
                InstanceFor<FormeQueryDataProvider>(FormeQueryDataProvider.Description).ClearCache();
            }
        }

        #endregion
    }
}
