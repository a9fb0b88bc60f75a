/*
 * Loads and shows every versioned copy of one data definition, one entry per parametrage version,
 * and lets the user open the formulas and messages attached to each copy. Initialiser fetches the
 * versions from a service, converts each into a UI item stamped with its version id, then sets the
 * period and date-type fields of every formula and value list before selecting the first item. The
 * nullable version-id property and the current item are linked in both directions by two event
 * handlers. Each command reads the current item and its command parameter, so it only makes sense
 * after Initialiser has filled the list.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Host;
    using Lanlavik.Windows.Input;
    using Lanlavik.Windows.Lookups;
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;

    /// <summary>
    /// Represents a DonneeDefinitionEtParametrageVersionModule.
    /// </summary>
    public class DonneeDefinitionEtParametrageVersionModule : UIListModule<UIDonneeDefinition, UIDonneeDefinitionView>
    {
        #region Fields
        /// <summary>
        /// Donnee Definition Id courante dont on affiche les versions
        /// </summary>
        private Guid _donneeDefinitionId;

        /// <summary>
        /// ObjectProvider d'un singleton : ici contexte vide
        /// </summary>
        private static readonly IObjectProvider _objectProvider = new ObjectContext(null);

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes static members of the <see cref="DonneeDefinitionEtParametrageVersionModule"/> class.
        /// </summary>
        static DonneeDefinitionEtParametrageVersionModule()
        {
            // The static constructor runs once, before the first instance is built, so this
            // setting is made on the shared static property descriptor and applies to every module
            // instance.
            UIDonneeDefinitionSelectionneeVersionIdProperty.IsNullable = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DonneeDefinitionEtParametrageVersionModule"/> class.
        /// </summary>
        public DonneeDefinitionEtParametrageVersionModule()
            : base()
        {
            // This handler and the next one link the selected item and the version-id property in
            // both directions: a new current item writes its version id, and a changed version id
            // moves the current item to the entry carrying it.
            UIDonneeDefinitionSelectionneeVersionIdProperty.Changed += UIDonneeDefinitionSelectionneeVersionIdProperty_Changed;
            CurrentItemsProperty.CurrentItemChange += new EventHandler<CurrentItemChangeEventArgs<UIDonneeDefinitionView>>(CurrentItemsProperty_CurrentItemChange);
            // Every time the Nuple lookup opens, its parameters are narrowed to the active
            // perimeter before it runs.
            NupleLookupModule.LookupEvents[DonneeDefinitionView.NupleIdProperty].Initialize += NupleLookupModule_Initialize;

        }
        #endregion Constructors

        #region properties



        /// <inheritdoc />
        public RightType DroitModificationClasseMapee
        {
            // Returns None whatever the current item is or what the user holds.
            get { return RightType.None; }
        }

        /// <summary>
        /// Declares a dependency on CurrentItems.CurrentPosition, because the getter below reads
        /// CurrentItems.CurrentItem.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]

        public Boolean VisibiliteDonneeSaisie
        {
            get
            {
                // True only when an item is current and its EstCalculee is false or null;
                // GetValueOrDefault turns null into false. With no current item the result is
                // false, and with EstCalculee = true it is false.
                return CurrentItems.CurrentItem != null ? !CurrentItems.CurrentItem.DonneeDefinition.EstCalculee.GetValueOrDefault() : false;
            }
        }

        #region UIDonneeDefinitionSelectionneeVersionId

        /// <summary>
        /// Property UIDonneeDefinitionSelectionneeVersionId.
        /// </summary>
        public static readonly ViewValueProperty<DonneeDefinitionEtParametrageVersionModule, Nullable<Guid>> UIDonneeDefinitionSelectionneeVersionIdProperty =
            new ViewValueProperty<DonneeDefinitionEtParametrageVersionModule, Nullable<Guid>>("UIDonneeDefinitionSelectionneeVersionId");

        /// <summary>
        /// Gets or sets a value indicating the UIDonneeDefinitionSelectionneeVersionId of this instance.
        /// </summary>
        /// <value>The value of the UIDonneeDefinitionSelectionneeVersionId property.</value>
        public Nullable<Guid> UIDonneeDefinitionSelectionneeVersionId
        {
            get { return GetValue(UIDonneeDefinitionSelectionneeVersionIdProperty); }
            // Setting this value raises the Changed handler registered in the constructor, which
            // moves the current item to the matching version.
            set { SetValue(UIDonneeDefinitionSelectionneeVersionIdProperty, value); }
        }
        #endregion UIDonneeDefinitionSelectionneeVersionId

        #region SaisieFormuleParametrageCalculeeCommand


        /// <summary>
        /// Property SaisieFormuleParametrageCalculeeCommand.
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionEtParametrageVersionModule> SaisieFormuleParametrageCalculeeCommandProperty =
            new ViewCommandProperty<DonneeDefinitionEtParametrageVersionModule>("SaisieFormuleParametrageCalculeeCommand", SaisieFormuleParametrageCalculeeCommand_Execute);

        /// <summary>
        /// Gets the SaisieFormuleParametrageCalculeeCommand command.
        /// </summary>
        public ViewCommand SaisieFormuleParametrageCalculeeCommand
        {
            get { return GetValue(SaisieFormuleParametrageCalculeeCommandProperty); }
        }

        /// <summary>
        /// Execute method for the action SaisieFormuleParametrageCalculeeCommand.
        /// </summary>
        private static void SaisieFormuleParametrageCalculeeCommand_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionEtParametrageVersionModule> e)
        {
            // The cast uses as, so a parameter of another type becomes null and is passed on to
            // OuvrirSaisieFormule unchanged.
            UIDonneeCalculeeParametrageGrilleView param = e.Parameter as UIDonneeCalculeeParametrageGrilleView;
            UIDonneeDefinitionView uiDo = e.EntityView.CurrentItems.CurrentItem;
            // Opens the calculation formula of the current definition. Every formula command in
            // this module passes the same trailing pair false, true and differs only in the
            // formula type and the grid view type.
            DonneeDefinitionParametrageHorsDossierModule.OuvrirSaisieFormule(param, uiDo, EnumTypeFormule.Calcul, false, true);
        }
        #endregion SaisieFormuleParametrageCalculeeCommand

        #region SaisieFormuleControleSaisieCalculeeCommand


        /// <summary>
        /// Property SaisieFormuleControleSaisieCalculeeCommand.
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionEtParametrageVersionModule> SaisieFormuleControleSaisieCalculeeCommandProperty =
            new ViewCommandProperty<DonneeDefinitionEtParametrageVersionModule>("SaisieFormuleControleSaisieCalculeeCommand", SaisieFormuleControleSaisieCalculeeCommand_Execute);

        /// <summary>
        /// Gets the SaisieFormuleControleSaisieCalculeeCommand command.
        /// </summary>
        public ViewCommand SaisieFormuleControleSaisieCalculeeCommand
        {
            get { return GetValue(SaisieFormuleControleSaisieCalculeeCommandProperty); }
        }

        /// <summary>
        /// Execute method for the action SaisieFormuleControleSaisieCalculeeCommand.
        /// </summary>
        private static void SaisieFormuleControleSaisieCalculeeCommand_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionEtParametrageVersionModule> e)
        {
            UIDonneeCalculeeParametrageGrilleView param = e.Parameter as UIDonneeCalculeeParametrageGrilleView;
            UIDonneeDefinitionView uiDo = e.EntityView.CurrentItems.CurrentItem;
            // Same call as the calculation command but with the ControleSaisie formula type, still
            // on a calculated-data grid view.
            DonneeDefinitionParametrageHorsDossierModule.OuvrirSaisieFormule(param, uiDo, EnumTypeFormule.ControleSaisie, false, true);
        }
        #endregion SaisieFormuleControleSaisieCalculeeCommand

        #region SaisieTexteControleSaisieCalculeeCommand


        /// <summary>
        /// Property SaisieTexteControleSaisieCalculeeCommand.
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionEtParametrageVersionModule> SaisieTexteControleSaisieCalculeeCommandProperty =
            new ViewCommandProperty<DonneeDefinitionEtParametrageVersionModule>("SaisieTexteControleSaisieCalculeeCommand", SaisieTexteControleSaisieCalculeeCommandProperty_Execute);

        /// <summary>
        /// Gets the SaisieTexteControleSaisieCalculeeCommand command.
        /// </summary>
        public ViewCommand SaisieTexteControleSaisieCalculeeCommand
        {
            get { return GetValue(SaisieTexteControleSaisieCalculeeCommandProperty); }
        }

        /// <summary>
        /// Execute method for the action SaisieTexteControleSaisieCalculeeCommand.
        /// </summary>
        private static void SaisieTexteControleSaisieCalculeeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionEtParametrageVersionModule> e)
        {
            UIDonneeCalculeeParametrageGrilleView param = e.Parameter as UIDonneeCalculeeParametrageGrilleView;
            // Unlike the formula commands, this one dereferences the parameter at once. It
            // therefore needs a UIDonneeCalculeeParametrageGrilleView whose ListeParametrage has a
            // current item with a ControleSaisie.
            ControleSaisieView valeurView = param.ListeParametrage.CurrentItem.ControleSaisie;
            // The user message is put in a form with EstEnConsultation set to true, so the text
            // opens for reading.
            ParamDonneeValeurForm _par = new ParamDonneeValeurForm() { Valeur = valeurView.MessageUtilisateur, EstEnConsultation = true };
            // Only an OK button is offered and the dialog result is not read, so nothing is
            // written back to valeurView.
            UIFormProxy<SaisieTexteEnrichiFormProxy>.Instance.ShowDialog(_par, DialogHostButton.OK);
        }
        #endregion SaisieTexteControleSaisieCalculeeCommand

        #region SaisieFormuleInitialisationSaisieCommand


        /// <summary>
        /// Property SaisieFormuleInitialisationSaisieCommand.
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionEtParametrageVersionModule> SaisieFormuleInitialisationSaisieCommandProperty =
            new ViewCommandProperty<DonneeDefinitionEtParametrageVersionModule>("SaisieFormuleInitialisationSaisieCommand", SaisieFormuleInitialisationSaisieCommandProperty_Execute);

        /// <summary>
        /// Gets the SaisieFormuleInitialisationSaisieCommand command.
        /// </summary>
        public ViewCommand SaisieFormuleInitialisationSaisieCommand
        {
            get { return GetValue(SaisieFormuleInitialisationSaisieCommandProperty); }
        }

        /// <summary>
        /// Execute method for the action SaisieFormuleInitialisationSaisieCommand.
        /// </summary>
        private static void SaisieFormuleInitialisationSaisieCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionEtParametrageVersionModule> e)
        {
            // Entered-data commands cast to UIDonneeSaisieParametrageGrilleView instead of the
            // calculated-data grid view.
            UIDonneeSaisieParametrageGrilleView param = e.Parameter as UIDonneeSaisieParametrageGrilleView;
            UIDonneeDefinitionView uiDo = e.EntityView.CurrentItems.CurrentItem;
            DonneeDefinitionParametrageHorsDossierModule.OuvrirSaisieFormule(param, uiDo, EnumTypeFormule.InitialisationSaisie, false, true);
        }
        #endregion SaisieFormuleInitialisationSaisieCommand

        #region SaisieFormuleRepriseSaisieCommand


        /// <summary>
        /// Property SaisieFormuleRepriseSaisieCommand.
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionEtParametrageVersionModule> SaisieFormuleRepriseSaisieCommandProperty =
            new ViewCommandProperty<DonneeDefinitionEtParametrageVersionModule>("SaisieFormuleRepriseSaisieCommand", SaisieFormuleRepriseSaisieCommandProperty_Execute);

        /// <summary>
        /// Gets the SaisieFormuleRepriseSaisieCommand command.
        /// </summary>
        public ViewCommand SaisieFormuleRepriseSaisieCommand
        {
            get { return GetValue(SaisieFormuleRepriseSaisieCommandProperty); }
        }

        /// <summary>
        /// Execute method for the action SaisieFormuleRepriseSaisieCommand.
        /// </summary>
        private static void SaisieFormuleRepriseSaisieCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionEtParametrageVersionModule> e)
        {
            UIDonneeSaisieParametrageGrilleView param = e.Parameter as UIDonneeSaisieParametrageGrilleView;
            UIDonneeDefinitionView uiDo = e.EntityView.CurrentItems.CurrentItem;
            // Same pattern as the initialisation command, with the RepriseSaisie formula type.
            DonneeDefinitionParametrageHorsDossierModule.OuvrirSaisieFormule(param, uiDo, EnumTypeFormule.RepriseSaisie, false, true);
        }
        #endregion SaisieFormuleRepriseSaisieCommand

        #region SaisieFormuleControleSaisieSaisieCommand


        /// <summary>
        /// Property SaisieFormuleControleSaisieSaisieCommand.
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionEtParametrageVersionModule> SaisieFormuleControleSaisieSaisieCommandProperty =
            new ViewCommandProperty<DonneeDefinitionEtParametrageVersionModule>("SaisieFormuleControleSaisieSaisieCommand", SaisieFormuleControleSaisieSaisieCommand_Execute);

        /// <summary>
        /// Gets the SaisieFormuleControleSaisieSaisieCommand command.
        /// </summary>
        public ViewCommand SaisieFormuleControleSaisieSaisieCommand
        {
            get { return GetValue(SaisieFormuleControleSaisieSaisieCommandProperty); }
        }

        /// <summary>
        /// Execute method for the action SaisieFormuleControleSaisieSaisieCommand.
        /// </summary>
        private static void SaisieFormuleControleSaisieSaisieCommand_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionEtParametrageVersionModule> e)
        {
            UIDonneeSaisieParametrageGrilleView param = e.Parameter as UIDonneeSaisieParametrageGrilleView;
            UIDonneeDefinitionView uiDo = e.EntityView.CurrentItems.CurrentItem;
            // Same formula type as the calculated-data control command, but applied to an
            // entered-data grid view.
            DonneeDefinitionParametrageHorsDossierModule.OuvrirSaisieFormule(param, uiDo, EnumTypeFormule.ControleSaisie, false, true);
        }
        #endregion SaisieFormuleControleSaisieSaisieCommand

        #region SaisieTexteControleSaisieSaisieCommand


        /// <summary>
        /// Property SaisieTexteControleSaisieSaisieCommand.
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionEtParametrageVersionModule> SaisieTexteControleSaisieSaisieCommandProperty =
            new ViewCommandProperty<DonneeDefinitionEtParametrageVersionModule>("SaisieTexteControleSaisieSaisieCommand", SaisieTexteControleSaisieSaisieCommandProperty_Execute);

        /// <summary>
        /// Gets the SaisieTexteControleSaisieSaisieCommand command.
        /// </summary>
        public ViewCommand SaisieTexteControleSaisieSaisieCommand
        {
            get { return GetValue(SaisieTexteControleSaisieSaisieCommandProperty); }
        }

        /// <summary>
        /// Execute method for the action SaisieTexteControleSaisieSaisieCommand.
        /// </summary>
        private static void SaisieTexteControleSaisieSaisieCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionEtParametrageVersionModule> e)
        {
            UIDonneeSaisieParametrageGrilleView param = e.Parameter as UIDonneeSaisieParametrageGrilleView;
            // Mirror of the calculated-data text command: it needs an entered-data grid view with
            // a current parametrage item, and it fails on any other parameter.
            ControleSaisieView valeurView = param.ListeParametrage.CurrentItem.ControleSaisie;
            // The user message is put in a form with EstEnConsultation set to true, so the text
            // opens for reading.
            ParamDonneeValeurForm _par = new ParamDonneeValeurForm() { Valeur = valeurView.MessageUtilisateur, EstEnConsultation = true }; 
            // Only an OK button is offered and the dialog result is not read, so nothing is
            // written back to valeurView.
            UIFormProxy<SaisieTexteEnrichiFormProxy>.Instance.ShowDialog(_par, DialogHostButton.OK);
        }
        #endregion SaisieTexteControleSaisieSaisieCommand

        #endregion

        #region Events

        private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<UIDonneeDefinitionView> e)
        {
            // When the list loses its current item, for example after being emptied, the version
            // id keeps its last value.
            if (e.NewCurrentItem != null)
            {
                // VersionId was stamped from the version key in Initialiser, so this property
                // follows the version of the selected item.
                UIDonneeDefinitionSelectionneeVersionId = e.NewCurrentItem.DonneeDefinition.VersionId;
            }
        }

        /// <summary>
        /// Evenement sur la modification de la valeur de UIDonneeDefinitionSelectionneeVersionIdProperty
        /// </summary>
        private void UIDonneeDefinitionSelectionneeVersionIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<UIDonneeDefinition>, DonneeDefinitionEtParametrageVersionModule, Nullable<Guid>> e)
        {
            // MoveCurrentToFirst with a predicate reports whether a match was found. When no item
            // carries the new id, such as a null value or an unknown version, the selection falls
            // back to the first item.
            if (!CurrentItems.MoveCurrentToFirst(d => GuidHelper.IsEqual(d.DonneeDefinition.VersionId, e.CurrentValue)))
                CurrentItems.MoveCurrentToFirst();
        }

        /// <summary>
        /// Gère l'événement d'initialisation du lookup des Nuples.
        /// </summary>
        /// <param name="e">Evénement</param>
        private void NupleLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupNuple> e)
        {
            // Replaces the whole list with a single entry, the active perimeter id, each time the
            // lookup initializes.
            e.Params.ListePerimetreId = new List<Guid>() { ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif };
        }
        #endregion Events

        #region Méthodes

        /// <summary>
        /// Called by the form when its parameter carries a Guid. This method reloads the list for
        /// that definition and then prepares the date fields of every item.
        /// </summary>
        public void Initialiser(Guid donneeDefinitionId)
        {
            _donneeDefinitionId = donneeDefinitionId;

            // The service receives the authorized perimeter list and the active perimeter, and
            // returns one definition per parametrage version, keyed by that version.
            BusinessResult<Dictionary<VersionParametrage, DonneeDefinition>> resultat = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeDonneeDefinitionVersionneePourDonneeDefinitionId(donneeDefinitionId, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
            // When the result check fails, the list is not reloaded, but the loop below still runs
            // over the items already loaded, followed by the reset to the first item.
            if (CheckBusinessResult(resultat))
            {
                List<UIDonneeDefinition> listDonneeDefinitionVersionnee = resultat.Value.Select(kvp =>
                {
                    UIDonneeDefinition uiDonneeDefinition = null;
                    // Each entry needs its perimeter view, fetched through the static empty object
                    // provider that every instance shares.
                    BusinessResult<VuePerimetre> resultatObtenirPerimetre = UIVuePerimetreRules.ObtenirPerimetre(kvp.Value.PerimetreId, _objectProvider);
                    CheckBusinessResult(resultatObtenirPerimetre);
                    // Fetches the suffix and business identifier of the container from the class
                    // and Nuple ids of the definition. These feed the conversion below.
                    BusinessResult<ElementParametrable> versionParametrage = DonneeDefinitionView.ObtenirSuffixeEtNomContenant(this, kvp.Value.ClasseMetierId, kvp.Value.NupleId);
                    CheckBusinessResult(versionParametrage);
                    // The version id must be set on the definition before conversion so the UI
                    // item carries it. Both the current-item handler and the version-id handler
                    // rely on this value.
                    kvp.Value.VersionId = kvp.Key.Id;
                    uiDonneeDefinition = ConvertisseurDonneeDefinitionUIDonneeDefinition.ObtenirUIDonneeDefinitionDepuisDonneeDefinition(kvp.Value, resultatObtenirPerimetre.Value, versionParametrage.Value.SuffixePerimetre, versionParametrage.Value.IdentifiantMetier, true, false);
                    return uiDonneeDefinition;
                }).ToList();
                // The converted list replaces the entities of the module, and CurrentItems,
                // enumerated next, reflects them.
                CurrentEntities.LoadFrom(listDonneeDefinitionVersionnee);
            }


            foreach (UIDonneeDefinitionView donneeDef in CurrentItems)
            {
                // The date-application type is worked out once per definition and copied onto each
                // of its formula and value lists.
                EnumTypeDateApplication typeDate = donneeDef.DonneeDefinition.ObtenirTypeDateApplication();
                if (donneeDef.ListeUIParametrageDonneeCalculee != null)
                {
                    donneeDef.ListeUIParametrageDonneeCalculee.ForEach(formule =>
                    {
                        formule.TypeDateApplication = typeDate;
                        // Picks the last element in list order whose start date is on or before
                        // today. For start dates D1, D2, D3 in that order with D2 ≤ today < D3,
                        // the result is D2.
                        DonneeCalculeeParametrageView premierelementApplicationAFaire = formule.ListeParametrage.LastOrDefault(d => d.DateDebutApplication.IsLessThanOrEqualTo(DateTime.Now.Date));
                        // When no element has started yet, DateDebutPeriode keeps whatever value
                        // it already had.
                        if (premierelementApplicationAFaire != null)
                        {
                            formule.DateDebutPeriode = premierelementApplicationAFaire.DateDebutApplication;
                        }
                    });
                }
                if (donneeDef.ListeUIParametrageDonneeSaisie != null)
                {
                    donneeDef.ListeUIParametrageDonneeSaisie.ForEach(valeur =>
                    {
                        valeur.TypeDateApplication = typeDate;
                        // Same rule as for calculated formulas: the last entered-data element in
                        // list order whose start date is on or before today sets the period start.
                        DonneeSaisieParametrageView premierelementApplicationAFaire = valeur.ListeParametrage.LastOrDefault(d => d.DateDebutApplication.IsLessThanOrEqualTo(DateTime.Now.Date));
                        if (premierelementApplicationAFaire != null)
                        {
                            valeur.DateDebutPeriode = premierelementApplicationAFaire.DateDebutApplication;
                        }
                    });
                }
            }
            // Selecting the first item raises the current-item change, which writes its version id
            // into the version-id property.
            CurrentItems.MoveCurrentToFirst();
        }
        #endregion Méthodes

    }
}
