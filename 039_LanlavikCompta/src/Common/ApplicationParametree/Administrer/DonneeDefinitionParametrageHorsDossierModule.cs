/*
 * Backs a screen that lists data definitions, either calculated or entered, and edits their dated
 * parametrage periods grouped in grids by perimeter and by the agricultural chart-of-accounts
 * flag. Initialiser loads the definitions, builds the four per-definition change dictionaries and
 * picks the selected row. The selected-id property and the current row of CurrentItems are kept in
 * step by two handlers, and a newly selected row gets its missing grids created for the active
 * perimeter, with an immediate save when any were added. On save, only the current row is checked,
 * its added, modified and removed periods go to the parametrage service, and a change notification
 * is sent once something was stored. Initialiser must run before any save, because the save path
 * indexes the dictionaries by definition id.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Compta.ComptaGenerale.Calculs;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
    using Lanlavik.Configuration;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Host;
    using Lanlavik.Windows.Input;
    using Lanlavik.Windows.Lookups;
    using UIContext = Lanlavik.Compta.Common.ApplicationParametree.Commun.ApplicationParametreeUIContext;

    /// <summary>
    /// Module de données de l'écran Paramétrages
    /// </summary>
    public class DonneeDefinitionParametrageHorsDossierModule :
        UIListModule<UIDonneeDefinition, UIDonneeDefinitionView>
    {
        /// <summary>
        /// Shared by every instance of the module and built with a null argument; Initialiser uses
        /// it only to resolve the perimeter of each loaded definition.
        /// </summary>
        private static readonly IObjectProvider _objectProvider = new ObjectContext(null);

        #region Déclaration des propriétés du module de données

        /// <summary>
        /// Propriété représentant l'Id de la donnée sélectionnée
        /// </summary>
        public static readonly ViewValueProperty<DonneeDefinitionParametrageHorsDossierModule, Guid> UIDonneeDefinitionSelectionneeIdProperty = new ViewValueProperty<DonneeDefinitionParametrageHorsDossierModule, Guid>("UIDonneeDefinitionSelectionneeId") { IsNullable = false };
        /// <summary>
        /// Propriété définissant la commande associée à l'affichage de l'historique des valeurs de la donnée sélectionnée
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule> VersionCommandProperty = new ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule>("VersionCommand", VersionCommandProperty_Execute);
        /// <summary>
        /// Opens a help page whose resource key depends on whether the current definition is
        /// calculated; a definition whose EstCalculee is null gets the entered-data help.
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule> AideEcranCommandProperty = new ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule>("AideEcranCommand", AideEcranCommandProperty_Execute);
        /// <summary>
        /// Commande pour saisir un contrôle de saisie
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule> AssignerControleSaisieCommandProperty = new ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule>("AssignerControleSaisieCommand", AssignerControleSaisieCommandProperty_Execute, AssignerControleSaisieCommandProperty_CanExecute);
        /// <summary>
        /// Holds the list last passed to Initialiser; each call replaces it.
        /// </summary>
        private IEnumerable<DonneeDefinition> _listeDonneeMem;

        /// <summary>
        /// Commande pour initialiser la SaisieFormuleCommand
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule> SaisieFormuleParametrageCalculeeCommandProperty =
            new ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule>("SaisieFormuleParametrageCalculeeCommand", SaisieFormuleParametrageCalculeeCommand_Execute);

        /// <summary>
        /// Commande pour initialiser la SaisieFormuleControleSaisieCalculeeCommand
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule> SaisieFormuleControleSaisieCalculeeCommandProperty =
            new ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule>("SaisieFormuleControleSaisieCalculeeCommand", SaisieFormuleControleSaisieCalculeeCommand_Execute);

        /// <summary>
        /// Opens the rich text dialog that edits the user message of the input control of the
        /// current period of a calculated-data grid passed as the command parameter.
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule> SaisieTexteControleSaisieCalculeeCommandProperty =
            new ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule>("SaisieTexteControleSaisieCalculeeCommand", SaisieTexteControleSaisieCalculeeCommandProperty_Execute);

        /// <summary>
        /// Commande pour pour dupliquer un parametrage
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule> DupliquerParametrageCommandProperty =
            new ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule>("DupliquerParametrageCommand", DupliquerParametrageCommandProperty_Execute);

        /// <summary>
        /// Commande pour rechercher une DonneeDefinition sélectionnée
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule> RechercherDonneeDefinitionCommandProperty =
            new ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule>("RechercherDonneeDefinitionCommand", RechercherDonneeDefinitionCommandProperty_Execute, RechercherDonneeDefinitionCommandProperty_CanExecute);

        /// <summary>
        /// Commande pour initialiser la SaisieFormuleInitialisationSaisieCommand
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule> SaisieFormuleInitialisationSaisieCommandProperty =
            new ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule>("SaisieFormuleInitialisationSaisieCommand", SaisieFormuleInitialisationSaisieCommandProperty_Execute);

        /// <summary>
        /// Commande pour initialiser la SaisieFormuleRepriseSaisieCommandProperty;
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule> SaisieFormuleRepriseSaisieCommandProperty =
            new ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule>("SaisieFormuleRepriseSaisieCommand", SaisieFormuleRepriseSaisieCommandProperty_Execute);
        /// <summary>
        /// Commande pour initialiser la SaisieFormuleControleSaisieSaisieCommand
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule> SaisieFormuleControleSaisieSaisieCommandProperty =
            new ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule>("SaisieFormuleControleSaisieSaisieCommand", SaisieFormuleControleSaisieSaisieCommand_Execute);

        /// <summary>
        /// Same as the calculated-data message command, but the command parameter is an
        /// entered-data grid.
        /// </summary>
        public static readonly ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule> SaisieTexteControleSaisieSaisieCommandProperty =
            new ViewCommandProperty<DonneeDefinitionParametrageHorsDossierModule>("SaisieTexteControleSaisieSaisieCommand", SaisieTexteControleSaisieSaisieCommandProperty_Execute);
        #endregion

        /// <summary>
        /// Initialise une nouvelle instance de la classe. 
        /// </summary>
        public DonneeDefinitionParametrageHorsDossierModule()
            : base(UIListModuleOptions.ItemSaveMode)
        {
            // Setting the selected id moves the current row to the matching definition, or to the
            // first row when nothing matches.
            UIDonneeDefinitionSelectionneeIdProperty.Changed += UIDonneeDefinitionSelectionneeIdProperty_Changed;
            // Each change of current row writes the row's id back into the selected-id property
            // and creates its missing parametrage grids, so selection and id stay aligned
            // whichever side changes first.
            CurrentItemsProperty.CurrentItemChange += CurrentItemsProperty_CurrentItemChange;
            // Saving goes through Manager_SaveExecuted, which sends the current row's parametrage
            // changes to the service instead of relying on entity change tracking alone.
            Manager.SaveExecuted += Manager_SaveExecuted;
            // Before a refresh, pending changes are either saved, discarded, or the refresh is
            // reported as failed, depending on the user's answer.
            Manager.RefreshExecuted += Manager_RefreshExecuted;
            // The lookup attached to the selected-id property is fed the entities loaded in this
            // module, so it offers only the definitions given to Initialiser.
            UIDonneeDefinitionLookupModule.LookupEvents[UIDonneeDefinitionSelectionneeIdProperty].Initialize += DonneeDefinitionParametrageHorsDossierModule_Initialize;
        }
        
        /// <summary>
        /// Acts only when there are unsaved changes. Yes saves, and the refresh succeeds only if
        /// that save does. No discards the pending changes and lets the refresh go on. Cancel
        /// leaves e.Success false, so the refresh is reported as failed and nothing is saved or
        /// discarded.
        /// </summary>
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            if (IsRecordable)
            {
                MessageBoxResult retour = Lanlavik.Windows.DialogBox.ShowApplyUpdates();
                if (retour == MessageBoxResult.Yes)
                {
                    e.Success = Manager.SaveExecutedDefault(this);
                }
                else
                {
                    e.Success = (retour != MessageBoxResult.Cancel);
                    if (e.Success)
                    {
                        Manager.CancelExecutedDefault(this);
                    }
                }
            }
        }

        /// <summary>
        /// Only shows a warning when the compiled formula cannot be broken down; it returns
        /// nothing, so a non-decomposable formula never blocks the save that called it.
        /// </summary>
        private static void TesterFormuleDecomposable(Noeud expressionCompilee)
        {
            if (!(expressionCompilee.EstDecomposable))
            {
                Lanlavik.Windows.DialogBox.Warning(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionParametrageHorsDossierForm.FormuleNonDetaillable"), MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Saves the current row only, since the module is built in item save mode. A calculated
        /// definition must first pass ControlerDonneeCalculee; a failure marks the save as failed
        /// and returns before any service call. When EstCalculee is null, neither branch runs, the
        /// result stays false and no notification is sent.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            if (CurrentItems.CurrentItem != null)
            {
                // Récupération de l'objet modifié
                UIDonneeDefinitionView donneeDefinition = CurrentItems.CurrentItem;

                // Starts at false so that the notification below is sent only when one of the
                // branches reports that something was actually stored.
                BusinessResult<bool> retourBr = new BusinessResult<bool>() { Value = false };

                // EstCalculee is nullable, so comparing with true excludes both false and null.
                if (donneeDefinition.DonneeDefinition.EstCalculee == true)
                {
                    if (!CheckBusinessResult(ControlerDonneeCalculee(donneeDefinition)))
                    {
                        e.Success = false;
                        return;
                    }
                    // MergeAll carries the stored/not-stored flag as well as any errors from the
                    // calculated-data save.
                    retourBr.MergeAll(DeterminerEtEnregistrerDonneeCalculee(donneeDefinition));

                }

                // Kept as a separate test on false rather than an else, so a null EstCalculee
                // skips the entered-data save too.
                if (donneeDefinition.DonneeDefinition.EstCalculee == false)
                {
                    // Entered definitions skip the extraction and decomposition checks and go
                    // straight to collecting and saving their periods.
                    retourBr.MergeAll(DeterminerEtEnregistrerDonneeSaisie(donneeDefinition));
                }

                // Value is true only when the service accepted at least one added, modified or
                // removed period, so saving with no period change sends no notification.
                if (CheckBusinessResult(retourBr) && retourBr.Value)
                {
                    // The modification message is queued first and then sent in the same step,
                    // through the lazily created notification manager of this module.
                    NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
                    NotificationManager.EnvoyerMessages();
                }
            }
        }

        #region Définition des propriétés

#pragma warning disable 1591 // Donnees avec leur valeurs par défaut : pas de documentation

        /// <summary>
        /// Id de la donnée sélectionnée
        /// </summary>
        public Guid UIDonneeDefinitionSelectionneeId
        {
            // Read and written through the view property, whose Changed event drives the current
            // row; writing here is how Initialiser selects a row.
            get { return GetValue(UIDonneeDefinitionSelectionneeIdProperty); }
            set { SetValue(UIDonneeDefinitionSelectionneeIdProperty, value); }
        }

        /// <summary>
        /// Commande pour l'édition de la forme de la donnée sélectionnée
        /// </summary>
        public ViewCommand VersionCommand
        {
            // Command that shows the value history dialog for the current definition.
            get { return GetValue(VersionCommandProperty); }
        }

        /// <summary>
        /// Saves pending changes first with the default save; if that save fails, no dialog opens.
        /// The history form is chosen by EstCalculee, a null value counting as entered data, and
        /// receives the definition id.
        /// </summary>
        private static void VersionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionParametrageHorsDossierModule> e)
        {
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                // The current row is read after the save, so the dialog gets the id of the row
                // that was current when the command ran.
                DonneeDefinitionView currentItem = e.EntityView.CurrentItems.CurrentItem.DonneeDefinition;
                if (currentItem.EstCalculee.GetValueOrDefault(false))
                {
                    UIFormProxy<DonneeDefinitionCalculeeEtParametrageVersionFormProxy>.Instance.ShowDialog(currentItem.Id, DialogHostButton.OK | DialogHostButton.Cancel);
                }
                else
                {
                    UIFormProxy<DonneeDefinitionSaisieEtParametrageVersionFormProxy>.Instance.ShowDialog(currentItem.Id, DialogHostButton.OK | DialogHostButton.Cancel);
                }
            }
        }

        public ViewCommand AideEcranCommand
        {
            // Command that shows contextual help for the current definition type.
            get { return GetValue(AideEcranCommandProperty); }
        }

        /// <summary>
        /// Picks one of two help resources from the current definition's EstCalculee, null counting
        /// as entered data.
        /// </summary>
        private static void AideEcranCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionParametrageHorsDossierModule> e)
        {
            if (e.EntityView.CurrentItems.CurrentItem.DonneeDefinition.EstCalculee.GetValueOrDefault(false))
            {
                FenetreAideHelper.AfficherAide("//ApplicationParametree.Administrer.DonneeDefinitionParametrageHorsDossierForm.AideEcran");
            }
            else
            {
                FenetreAideHelper.AfficherAide("//ApplicationParametree.Administrer.DonneeDefinitionParametrageHorsDossierForm.AideEcranSaisie");
            }

        }

        /// <summary>
        /// Re-evaluated whenever the current position changes, so bound controls follow the
        /// selected row.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public bool VisibiliteDonneeSaisie
        {
            get
            {
                // True only when a row is current and it is not calculated; a null EstCalculee
                // counts as entered, so such a row shows the entered-data parts.
                return CurrentItems.CurrentItem != null && !CurrentItems.CurrentItem.DonneeDefinition.EstCalculee.GetValueOrDefault(false);
            }
        }

        /// <summary>
        /// Définit si le domaine courant peut modifier la date de fin de surcharge.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public RightType DroitDateFinSurcharge
        {
            // Grants Update only when the current row has a domain overload end date; otherwise
            // the enum's default value is returned, including when no row is current.
            get
            {
                if (CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.DonneeDefinition.SurchargeDonneeDefinition.DateFinSurchargeDomaine.HasValue)
                {
                    return RightType.Update;
                }
                return default(RightType);
            }
        }

        /// <summary>
        /// Commande pour saisir un contrôle de saisie
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand AssignerControleSaisieCommand
        {
            // Bound with the comparison name as its string parameter; its availability is
            // re-evaluated on each change of current row.
            get { return GetValue(AssignerControleSaisieCommandProperty); }
        }

        /// <summary>
        /// The parameter must be the name of a TypeFormuleComparaison member, since Enum.Parse
        /// throws on any other text. Bool data never gets a control from this command. Sign
        /// comparisons are enabled only for counter, monetary and decimal data, while ValeurNonNull
        /// is not in the switch and stays enabled. Example: "ValeurPositive" on a date-type data
        /// gives false, "ValeurNonNull" on the same data gives true.
        /// </summary>
        private static void AssignerControleSaisieCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<DonneeDefinitionParametrageHorsDossierModule> e)
        {
            string parametre = e.Parameter as string;
            e.CanExecute = e.EntityView.CurrentItems.CurrentItem != null
                && parametre != null
                && e.EntityView.CurrentItems.CurrentItem.DonneeDefinition.TypeDonnee != EnumTypeDonnee.Bool;

            if (e.CanExecute)
            {
                // True for the three data types for which a zero literal is produced by the
                // execute handler.
                bool donneeNumeriqueExproduible = (e.EntityView.CurrentItems.CurrentItem.DonneeDefinition.TypeDonnee == EnumTypeDonnee.CompteurAutomatique
                    || e.EntityView.CurrentItems.CurrentItem.DonneeDefinition.TypeDonnee == EnumTypeDonnee.Monetaire
                    || e.EntityView.CurrentItems.CurrentItem.DonneeDefinition.TypeDonnee == EnumTypeDonnee.Decimal);
                // Parsing happens only after the null and bool checks, so a missing parameter
                // disables the command without reaching Enum.Parse.
                TypeFormuleComparaison typeFormule = (TypeFormuleComparaison)Enum.Parse(typeof(TypeFormuleComparaison), parametre);

                switch (typeFormule)
                {
                    case TypeFormuleComparaison.ValeurDifferenteDeZero:
                    case TypeFormuleComparaison.ValeurStrictementPositive:
                    case TypeFormuleComparaison.ValeurPositive:
                    case TypeFormuleComparaison.ValeurStrictementnegative:
                    case TypeFormuleComparaison.ValeurNegative:
                        e.CanExecute = donneeNumeriqueExproduible;
                        break;
                }
            }
        }

        /// <summary>
        /// Builds one comparison formula on the current definition's business code and appends it
        /// to the control formula of the current period of the current grid. Example: a monetary
        /// data with code MONT and ValeurStrictementPositive gives "this.MONT &gt; MONNAIE(0)"; an
        /// existing control "VALPRES(this.MONT)" then becomes "VALPRES(this.MONT) ET this.MONT &gt;
        /// MONNAIE(0)".
        /// </summary>
        private static void AssignerControleSaisieCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionParametrageHorsDossierModule> e)
        {
            string formule;

            // The parameter is parsed again here because the execute handler does not receive the
            // value computed in CanExecute.
            TypeFormuleComparaison typeFormule = (TypeFormuleComparaison)Enum.Parse(typeof(TypeFormuleComparaison), e.Parameter as string);

            if (typeFormule == TypeFormuleComparaison.ValeurNonNull)
            {
                // Presence test: only the business code is needed, with no comparator or zero
                // value.
                formule = String.Format(CultureInfo.InvariantCulture, "VALPRES(this.{0})", e.EntityView.CurrentItems.CurrentItem.Entity.DonneeDefinition.CodeMetier);
            }
            else
            {
                // Zero literal per data type: monetary needs the MONNAIE wrapper, counters and
                // decimals use a plain 0. Other types leave it null, and CanExecute disables sign
                // comparisons for them.
                string valeurAComparer = null;
                string comparateur = null;
                switch (e.EntityView.CurrentItems.CurrentItem.DonneeDefinition.TypeDonnee)
                {
                    case EnumTypeDonnee.Monetaire:
                        valeurAComparer = "MONNAIE(0)";
                        break;
                    case EnumTypeDonnee.Decimal:
                    case EnumTypeDonnee.CompteurAutomatique:
                        valeurAComparer = "0";
                        break;
                    case EnumTypeDonnee.DateApplication:
                    default:
                        break;
                }
                // Maps each sign comparison to its operator; ValeurNonNull never reaches this
                // switch because it is handled above.
                switch (typeFormule)
                {
                    case TypeFormuleComparaison.ValeurDifferenteDeZero:
                        comparateur = "<>";
                        break;
                    case TypeFormuleComparaison.ValeurStrictementPositive:
                        comparateur = ">";
                        break;
                    case TypeFormuleComparaison.ValeurPositive:
                        comparateur = ">=";
                        break;
                    case TypeFormuleComparaison.ValeurStrictementnegative:
                        comparateur = "<";
                        break;
                    case TypeFormuleComparaison.ValeurNegative:
                        comparateur = "<=";
                        break;
                }

                // The invariant culture keeps the formula text independent of the user's regional
                // settings.
                formule = String.Format(CultureInfo.InvariantCulture, "this.{0} {1} {2}", e.EntityView.CurrentItems.CurrentItem.Entity.DonneeDefinition.CodeMetier, comparateur, valeurAComparer);
            }
            ControleSaisieView controleSaisie;
            // Chooses between the calculated and entered grid lists by the same flag as elsewhere;
            // here a null EstCalculee takes the entered-data list.
            if (e.EntityView.CurrentItems.CurrentItem.DonneeDefinition.EstCalculee.HasValue && e.EntityView.CurrentItems.CurrentItem.DonneeDefinition.EstCalculee.Value)
            {
                // The target is the control of the period currently selected in the grid currently
                // selected, not of every period.
                controleSaisie = e.EntityView.CurrentItems.CurrentItem.ListeUIParametrageDonneeCalculee.CurrentItem.ListeParametrage.CurrentItem.ControleSaisie;
            }
            else
            {
                controleSaisie = e.EntityView.CurrentItems.CurrentItem.ListeUIParametrageDonneeSaisie.CurrentItem.ListeParametrage.CurrentItem.ControleSaisie;
            }
            // Both the control and its formula are put into edit state before the expression is
            // written.
            controleSaisie.CheckEditState();
            controleSaisie.DonneeFormule.CheckEditState();
            // A blank or whitespace expression is replaced; otherwise the new condition is joined
            // with " ET ", so repeated use accumulates conditions instead of overwriting them.
            if (!string.IsNullOrWhiteSpace(controleSaisie.DonneeFormule.ExpressionMetier))
            {
                controleSaisie.DonneeFormule.ExpressionMetier += " ET " + formule;
            }
            else
            {
                controleSaisie.DonneeFormule.ExpressionMetier = formule;
            }
        }

        /// <summary>
        /// Finds the loaded row whose definition id equals the new value. When MoveCurrentTo leaves
        /// the position at 0 where it already was, no current-item change is raised, so parametrage
        /// is initialised here instead. Example: after Initialiser loads rows with the first one
        /// current, setting the first row's id keeps the position at 0 and only this branch
        /// prepares its grids. With no match, as for Guid.Empty, a non-empty list moves to its
        /// first row.
        /// </summary>
        private void UIDonneeDefinitionSelectionneeIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<UIDonneeDefinition>, DonneeDefinitionParametrageHorsDossierModule, Guid> e)
        {
            UIDonneeDefinitionView newVal = CurrentItems.FirstOrDefault(d => d.DonneeDefinition.Id.IsEqual(e.CurrentValue));
            if (newVal != null)
            {
                // Position before the move, compared afterwards to detect a move that raised no
                // change.
                int positionAttendue = CurrentItems.CurrentPosition;
                CurrentItems.MoveCurrentTo(newVal);
                if (positionAttendue == CurrentItems.CurrentPosition && positionAttendue == 0)
                {
                    // Initialisation du paramétrage des variables de l'onglet d'édition des paramètres
                    InitialiserParametrage(newVal);
                }
            }
            else if (CurrentItems.Count > 0)
            {
                // Moving to the first row raises a current-item change, whose handler writes that
                // row's id back into the property.
                CurrentItems.MoveCurrentToFirst();
            }
        }

        /// <summary>
        /// A null new item, as when the list is empty, leaves the selected id and the grids
        /// unchanged.
        /// </summary>
        private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<UIDonneeDefinitionView> e)
        {
            if (e.NewCurrentItem != null)
            {
                // Keeps the selected-id property equal to the row shown, whether the move came
                // from the grid or from the property.
                UIDonneeDefinitionSelectionneeId = e.NewCurrentItem.DonneeDefinition.Id;
                InitialiserParametrage(e.NewCurrentItem);
            }
        }

        /// <summary>
        /// Dispatches on EstCalculee; a null value creates nothing. When any grid was added, the
        /// module saves at once through the default save so the new periods are stored immediately.
        /// </summary>
        private void InitialiserParametrage(UIDonneeDefinitionView donneeDefinition)
        {
            bool sauvegardeAutomatique = false;
            if (donneeDefinition.DonneeDefinition.EstCalculee == true)
            {
                // The helper returns true only when it added at least one grid; |= keeps the flag
                // raised once set.
                sauvegardeAutomatique |= InitialiserParametrageCalculee(donneeDefinition);
            }
            else if (donneeDefinition.DonneeDefinition.EstCalculee == false)
            {
                sauvegardeAutomatique |= InitialiserParametrageSaisie(donneeDefinition);
            }
            if (sauvegardeAutomatique)
            {
                Manager.SaveExecutedDefault(this);
            }
        }

        /// <summary>
        /// Gives the lookup the module's own loaded entities as its list of choices.
        /// </summary>
        private void DonneeDefinitionParametrageHorsDossierModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupListe<UIDonneeDefinition>> e)
        {
            e.Params.ListeDonnee = CurrentEntities;
        }

        /// <summary>
        /// Indicateur de lecture seule
        /// </summary>
        public bool LectureSeule { get; set; }

        /// <summary>
        /// Entry point that loads the screen. Each definition gets empty modified and removed lists
        /// for both calculated and entered periods, and ToDictionary throws if two definitions
        /// share an id. The grid is emptied and the id reset before the service call, so a failed
        /// call leaves an empty screen. With a requested id, selection goes to it; otherwise the
        /// first loaded definition is selected.
        /// </summary>
        public void Initialiser(IEnumerable<DonneeDefinition> listeDonneeSelectionnee, Guid? donneeSelectionneeId, bool lectureSeule)
        {
            // Read by every formula and message command to open their dialogs in consultation
            // mode.
            LectureSeule = lectureSeule;
            _listeDonneeMem = listeDonneeSelectionnee;

            //Gestion des éléments supprimés/ajoutés/modifié pour les formules des paramétrages des données calculées ou de saisies
            ListeModificationParametrageCalculee = listeDonneeSelectionnee.ToDictionary(dd => dd.Id, dd => new List<DonneeCalculeeParametrage>());
            ListeSuppressionParametrageCalculee = listeDonneeSelectionnee.ToDictionary(dd => dd.Id, dd => new List<DonneeCalculeeParametrage>());
            ListeModificationParametrageSaisie = listeDonneeSelectionnee.ToDictionary(dd => dd.Id, dd => new List<DonneeSaisieParametrage>());
            ListeSuppressionParametrageSaisie = listeDonneeSelectionnee.ToDictionary(dd => dd.Id, dd => new List<DonneeSaisieParametrage>());

            // Clearing first means a service failure below leaves no rows from a previous call on
            // screen.
            CurrentEntities.LoadFrom(new List<UIDonneeDefinition>(0));
            // Resetting to Guid.Empty ensures that setting the requested id afterwards is a change
            // even when it equals the previously selected one.
            UIDonneeDefinitionSelectionneeId = Guid.Empty;
            // One call for all ids returns those that appear in a relation key, instead of one
            // call per definition.
            BusinessResult<List<Guid>> listeDonneeDefinitionIdDansCleRelationBr = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeDonneeDefinitionIdDansCleRelation(
                listeDonneeSelectionnee.Select(dd => dd.Id),
                UIContext.DefaultContext.PerimetreIdActif, null);
            // On failure, CheckBusinessResult reports the errors and the grid stays empty.
            if (CheckBusinessResult(listeDonneeDefinitionIdDansCleRelationBr))
            {
                List<UIDonneeDefinition> donneesUiItems = listeDonneeSelectionnee
                    .Select(dd =>
                    {
                        // Each definition's perimeter and its suffix and business identifier are
                        // fetched one definition at a time; the results are checked, which reports
                        // their errors, and their values are passed to the converter.
                        BusinessResult<VuePerimetre> perimetreBr = UIVuePerimetreRules.ObtenirPerimetre(
                            dd.PerimetreId,
                            _objectProvider);
                        CheckBusinessResult(perimetreBr);
                        BusinessResult<ElementParametrable> elementParametrableBr = DonneeDefinitionView.ObtenirSuffixeEtNomContenant(
                            this,
                            dd.ClasseMetierId,
                            dd.NupleId);
                        CheckBusinessResult(elementParametrableBr);
                        // Membership in the list returned above marks the row as part of a
                        // relation key.
                        bool estCleRelation = listeDonneeDefinitionIdDansCleRelationBr.Value.Contains(dd.Id);
                        return ConvertisseurDonneeDefinitionUIDonneeDefinition.ObtenirUIDonneeDefinitionDepuisDonneeDefinition(dd, perimetreBr.Value, elementParametrableBr.Value.SuffixePerimetre, elementParametrableBr.Value.IdentifiantMetier, false, estCleRelation);
                    })
                    .ToList();
                CurrentEntities.LoadFrom(donneesUiItems);
                // Refresh applies the newly loaded entities to the CurrentItems view before any
                // selection is made.
                CurrentItems.Refresh();
                if (donneeSelectionneeId != null)
                {
                    // Setting the property moves the current row through its Changed handler.
                    UIDonneeDefinitionSelectionneeId = donneeSelectionneeId.Value;

                    //Si pas de donnée sélectionnée (peut être du au parametrage UnitDependantProperty) on sélectionne la première
                    if (CurrentItems.CurrentItem == null)
                    {
                        // Second attempt with a predicate when the property change left no current
                        // row.
                        CurrentItems.MoveCurrentToFirst(d => d.DonneeDefinition.Id.IsEqual(UIDonneeDefinitionSelectionneeId));
                    }
                }
                else
                {
                    // par défaut on sélectionne la première
                    UIDonneeDefinition premier = donneesUiItems.FirstOrDefault();
                    if (premier != null)
                    {
                        // The first converted row is selected by id; with an empty list nothing is
                        // selected.
                        UIDonneeDefinitionSelectionneeId = premier.DonneeDefinition.Id;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the formula assistant for a calculated-data grid, for the period that is current
        /// in that grid. Only extraction and control formulas are supported; initialisation and
        /// reprise throw ArgumentOutOfRangeException. The period end is the day before the next
        /// period's start, and the last period has no end. With affecterFormuleSurRetour set, the
        /// assistant's result is written back into the current period's formula view.
        /// </summary>
        public static void OuvrirSaisieFormule(UIDonneeCalculeeParametrageGrilleView formule,
            UIDonneeDefinitionView donneeDefinition,
            EnumTypeFormule typeFormule,
            bool affecterFormuleSurRetour,
            bool estEnConsultation)
        {
            // pour obtenir la période d'application
            DonneeCalculeeParametrageView paramActuelView = formule.ListeParametrage.CurrentItem;

            DateTime? finPeriode = null;
            // True only when the current period is not the last one; for the last period
            // finPeriode stays null and the period shows as open-ended.
            if (formule.ListeParametrage.CurrentPosition < formule.ListeParametrage.Count - 1)
            {
                DonneeCalculeeParametrageView paramSuiv = formule.ListeParametrage.ElementAtOrDefault(formule.ListeParametrage.CurrentPosition + 1);
                if (paramSuiv != null)
                {
                    // Example: if the next period starts on day D, the current one ends on day D
                    // minus one. The next period's start date must have a value here.
                    finPeriode = paramSuiv.DateDebutApplication.Value.AddDays(-1);
                }
            }

            // le type passe par le UIParametrage est DonneeDefinition.TypeDonnee dans PrepareAssistantSaisieForm
            Action<DonneeFormule> actionRetour = null;
            DonneeFormule formuleAModifier = null;
            switch (typeFormule)
            {
                case EnumTypeFormule.FormuleExtraction:
                    // The assistant receives the updating entity of the formula, while the return
                    // action targets the formula view of the grid's current period.
                    formuleAModifier = paramActuelView.DonneeFormule.UpdatingEntity;
                    if (affecterFormuleSurRetour)
                    {
                        // The lambda reads CurrentItem when the assistant returns, so it writes
                        // into whatever period is current in the grid at that moment.
                        actionRetour = (formuleRetour)
                            => AssistantSaisieFormuleProxyManager.MethodeRetourSaisieFormule(formuleRetour, formule.ListeParametrage.CurrentItem.DonneeFormule);
                    }
                    break;
                case EnumTypeFormule.ControleSaisie:
                    // Control formulas are typed Bool below and skip the circular-reference check.
                    formuleAModifier = paramActuelView.ControleSaisie.DonneeFormule.UpdatingEntity;
                    if (affecterFormuleSurRetour)
                    {
                        actionRetour = (formuleRetour)
                            => AssistantSaisieFormuleProxyManager.MethodeRetourSaisieFormule(formuleRetour, formule.ListeParametrage.CurrentItem.ControleSaisie.DonneeFormule);
                    }
                    break;
                case EnumTypeFormule.InitialisationSaisie:
                case EnumTypeFormule.RepriseSaisie:
                default:
                    throw new ArgumentOutOfRangeException(string.Format(CultureInfo.InvariantCulture, "OuvrirSaisieFormule : type non géré : {0}", typeFormule.ToString()));
            }
            // Circular references are checked only for extraction formulas, and the control
            // formula's expected type is Bool whatever the data type.
            AssistantSaisieFormuleProxyManager.OuvrirSaisieFormule(new ParamAssistantSaisieFormuleForm
            {
                DonneeFormule = formuleAModifier,
                ClasseMetierId = donneeDefinition.DonneeDefinition.ClasseMetierId,
                DonneeDefinitionId = donneeDefinition.DonneeDefinition.Id,
                CodeMetierComplet = donneeDefinition.CodeMetierComplet,
                LibelleDonneeDefinition = donneeDefinition.DonneeDefinition.Libelle,
                PerimetreFormuleId = formule.PerimetreActuel.Id,
                EstPlanComptableAgricole = formule.EstPlanComptableAgricole,
                VerifierReferenceCirculaireSurDonneeFormule = (typeFormule != EnumTypeFormule.ControleSaisie),
                TypeDonnee = typeFormule == EnumTypeFormule.ControleSaisie ? EnumTypeDonnee.Bool : (EnumTypeDonnee?)donneeDefinition.DonneeDefinition.TypeDonnee,
                PeriodeParametrage = DateApplicationRules.ObtenirPeriodeEnChaine(paramActuelView.DateDebutApplication,
                                                                                 finPeriode,
                                                                                 donneeDefinition.DonneeDefinition.ObtenirTypeDateApplication()),
                MasquerInformationDonnee = false,
                ActionRetour = actionRetour,
                EstEnConsultation = estEnConsultation,
                EstSurClasseMappee = donneeDefinition.DonneeDefinition.EstMappee,
                AutoriserMotClefThis = true,
                MethodeValidation = null
            });
        }

        /// <summary>
        /// Entered-data counterpart: handles initialisation, reprise and control formulas, and
        /// throws for extraction. The formulas are read from the updating entity of the current
        /// period. Unlike the calculated overload, the circular-reference check is always off.
        /// </summary>
        public static void OuvrirSaisieFormule(UIDonneeSaisieParametrageGrilleView formule,
            UIDonneeDefinitionView donneeDefinition,
            EnumTypeFormule typeFormule,
            bool affecterFormuleSurRetour,
            bool estEnConsultation)
        {
            // The updating entity of the current period supplies both the formulas to edit and the
            // start date of the period.
            DonneeSaisieParametrage paramActuel = formule.ListeParametrage.CurrentItem.UpdatingEntity;

            DateTime? finPeriode = null;
            // Same end-of-period rule as the calculated overload: only a period followed by
            // another one gets an end date.
            if (formule.ListeParametrage.CurrentPosition < formule.ListeParametrage.Count - 1)
            {
                DonneeSaisieParametrageView paramSuiv = formule.ListeParametrage.ElementAtOrDefault(formule.ListeParametrage.CurrentPosition + 1);
                if (paramSuiv != null)
                {
                    finPeriode = paramSuiv.DateDebutApplication.Value.AddDays(-1);
                }
            }

            // le type passe par le UIParametrage est DonneeDefinition.TypeDonnee dans PrepareAssistantSaisieForm
            Action<DonneeFormule> actionRetour = null;
            DonneeFormule formuleAModifier = null;
            switch (typeFormule)
            {
                case EnumTypeFormule.InitialisationSaisie:
                    // Initialisation formula, typed with the definition's own data type below.
                    formuleAModifier = paramActuel.DonneeFormuleInitialisation;
                    if (affecterFormuleSurRetour)
                    {
                        actionRetour = (formuleRetour) => AssistantSaisieFormuleProxyManager.MethodeRetourSaisieFormule(formuleRetour, formule.ListeParametrage.CurrentItem.DonneeFormuleInitialisation);
                    }
                    break;
                case EnumTypeFormule.RepriseSaisie:
                    // Reprise formula; its read-only case is decided by the calling command, not
                    // here.
                    formuleAModifier = paramActuel.DonneeFormuleReprise;
                    if (affecterFormuleSurRetour)
                    {
                        actionRetour = (formuleRetour) => AssistantSaisieFormuleProxyManager.MethodeRetourSaisieFormule(formuleRetour, formule.ListeParametrage.CurrentItem.DonneeFormuleReprise);
                    }
                    break;
                case EnumTypeFormule.ControleSaisie:
                    // Control formula of the period, typed Bool below.
                    formuleAModifier = paramActuel.ControleSaisie.DonneeFormule;
                    if (affecterFormuleSurRetour)
                    {
                        actionRetour = (formuleRetour) =>
                            AssistantSaisieFormuleProxyManager.MethodeRetourSaisieFormule(formuleRetour, formule.ListeParametrage.CurrentItem.ControleSaisie.DonneeFormule);
                    }
                    break;
                case EnumTypeFormule.FormuleExtraction:
                default:
                    throw new ArgumentOutOfRangeException(string.Format(CultureInfo.InvariantCulture, "OuvrirSaisieFormule : type non géré : {0}", typeFormule.ToString()));
            }
            AssistantSaisieFormuleProxyManager.OuvrirSaisieFormule(new ParamAssistantSaisieFormuleForm
            {
                DonneeFormule = formuleAModifier,
                ClasseMetierId = donneeDefinition.DonneeDefinition.ClasseMetierId,
                DonneeDefinitionId = donneeDefinition.DonneeDefinition.Id,
                CodeMetierComplet = donneeDefinition.CodeMetierComplet,
                LibelleDonneeDefinition = donneeDefinition.DonneeDefinition.Libelle,
                PerimetreFormuleId = formule.PerimetreActuel.Id,
                EstPlanComptableAgricole = formule.EstPlanComptableAgricole,
                VerifierReferenceCirculaireSurDonneeFormule = false,
                TypeDonnee = typeFormule == EnumTypeFormule.ControleSaisie ? EnumTypeDonnee.Bool : (EnumTypeDonnee?)donneeDefinition.DonneeDefinition.TypeDonnee,
                PeriodeParametrage = DateApplicationRules.ObtenirPeriodeEnChaine(paramActuel.DateDebutApplication,
                                                                                 finPeriode,
                                                                                 donneeDefinition.DonneeDefinition.ObtenirTypeDateApplication()),
                MasquerInformationDonnee = false,
                ActionRetour = actionRetour,
                EstEnConsultation = estEnConsultation,
                EstSurClasseMappee = donneeDefinition.DonneeDefinition.EstMappee,
                AutoriserMotClefThis = true,
                MethodeValidation = null
            });
        }


        /// <summary>
        /// Liste de suppression des paramétrage des données calculées
        /// </summary>
        public Dictionary<Guid, List<DonneeCalculeeParametrage>> ListeSuppressionParametrageCalculee { get; private set; }

        /// <summary>
        /// Liste de modification des paramétrages des données calculées
        /// </summary>
        public Dictionary<Guid, List<DonneeCalculeeParametrage>> ListeModificationParametrageCalculee { get; private set; }

        /// <summary>
        /// Indique pour la donnée sélectionnée si les liens d'édition de la classe est autorisée.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.DonneeDefinition.EstMappee")]
        public RightType DroitModificationClasseMapee
        {
            get
            {
                if (CurrentItems.CurrentItem == null || !CurrentItems.CurrentItem.DonneeDefinition.EstMappee)
                {
                    return RightType.ReadOnly;
                }
                return RightType.Update;
            }
        }

        /// <summary>
        /// Commande pour initialiser la SaisieFormuleCalculeeCommand
        /// </summary>
        public ViewCommand SaisieFormuleParametrageCalculeeCommand
        {
            // Command that opens the extraction formula assistant for a calculated-data grid.
            get { return GetValue(SaisieFormuleParametrageCalculeeCommandProperty); }
        }

        /// <summary>
        /// The parameter is the grid and its parent view the definition. The assistant opens
        /// read-only when the module is read-only or when the grid belongs to a perimeter other
        /// than the active one.
        /// </summary>
        private static void SaisieFormuleParametrageCalculeeCommand_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionParametrageHorsDossierModule> e)
        {
            UIDonneeCalculeeParametrageGrilleView formule = e.Parameter as UIDonneeCalculeeParametrageGrilleView;
            UIDonneeDefinitionView donneeDefinition = formule.ParentView as UIDonneeDefinitionView;
            OuvrirSaisieFormule(formule, donneeDefinition, EnumTypeFormule.FormuleExtraction, true, e.EntityView.LectureSeule || !formule.PerimetreId.IsEqual(UIContext.DefaultContext.PerimetreIdActif));
        }

        /// <summary>
        /// Commande pour initialiser la SaisieFormuleControleSaisieCalculeeCommand
        /// </summary>
        public ViewCommand SaisieFormuleControleSaisieCalculeeCommand
        {
            // Command that opens the control formula assistant for a calculated-data grid.
            get { return GetValue(SaisieFormuleControleSaisieCalculeeCommandProperty); }
        }

        /// <summary>
        /// Same as the extraction command but edits the control formula of the grid's current
        /// period.
        /// </summary>
        private static void SaisieFormuleControleSaisieCalculeeCommand_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionParametrageHorsDossierModule> e)
        {
            UIDonneeCalculeeParametrageGrilleView formule = e.Parameter as UIDonneeCalculeeParametrageGrilleView;
            UIDonneeDefinitionView donneeDefinition = formule.ParentView as UIDonneeDefinitionView;
            OuvrirSaisieFormule(formule, donneeDefinition, EnumTypeFormule.ControleSaisie, true, e.EntityView.LectureSeule || !formule.PerimetreId.IsEqual(UIContext.DefaultContext.PerimetreIdActif));
        }

        /// <summary>
        /// Commande pour initialiser la SaisieTexteControleSaisieCalculeeCommand
        /// </summary>
        public ViewCommand SaisieTexteControleSaisieCalculeeCommand
        {
            // Command that edits the user message of a calculated-data control.
            get { return GetValue(SaisieTexteControleSaisieCalculeeCommandProperty); }
        }

        /// <summary>
        /// Opens the rich text dialog on the message of the current period's control; the return
        /// callback writes the text back only when it differs, and consultation mode follows the
        /// same read-only and perimeter rule as the formula commands.
        /// </summary>
        private static void SaisieTexteControleSaisieCalculeeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionParametrageHorsDossierModule> e)
        {
            UIDonneeCalculeeParametrageGrilleView formule = e.Parameter as UIDonneeCalculeeParametrageGrilleView;
            ControleSaisieView donneeValeur = formule.ListeParametrage.CurrentItem.ControleSaisie;
            var paramDonneeValeurForm = new ParamDonneeValeurForm
            {
                Valeur = donneeValeur.MessageUtilisateur,
                ActionRetour = (string s) => MethodeRetourMessageUtilisateurControleSaisie(s, donneeValeur),
                EstEnConsultation = e.EntityView.LectureSeule || !formule.PerimetreId.IsEqual(UIContext.DefaultContext.PerimetreIdActif)
            };
            UIFormProxy<SaisieTexteEnrichiFormProxy>.Instance.ShowDialog(paramDonneeValeurForm);
        }

        /// <summary>
        /// Commande pour pour dupliquer un parametrage d'une donnee définition référencé par la grille
        /// </summary>
        public ViewCommand DupliquerParametrageCommand
        {
            // Command that copies one parametrage's formulas to another through the duplication
            // dialog.
            get { return GetValue(DupliquerParametrageCommandProperty); }
        }

        /// <summary>
        /// Saves pending changes first; if that save fails, no dialog opens. The dialog gets the
        /// current definition and, when every level down to the current period exists, that
        /// period's id. With no current definition, only the two return callbacks are set.
        /// </summary>
        private static void DupliquerParametrageCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionParametrageHorsDossierModule> e)
        {
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                ParamDupliquerParametrageForm param = new ParamDupliquerParametrageForm();
                param.DonneeDefinitionSelectionnee = e.EntityView.CurrentItems.CurrentItem;
                if (param.DonneeDefinitionSelectionnee != null)
                {
                    if (param.DonneeDefinitionSelectionnee.DonneeDefinition.EstCalculee.GetValueOrDefault(false))
                    {
                        // Every level is null-checked, so a definition with no grid or no current
                        // period opens the dialog without a preselected parametrage.
                        if (param.DonneeDefinitionSelectionnee.ListeUIParametrageDonneeCalculee != null
                            && param.DonneeDefinitionSelectionnee.ListeUIParametrageDonneeCalculee.CurrentItem != null
                            && param.DonneeDefinitionSelectionnee.ListeUIParametrageDonneeCalculee.CurrentItem.ListeParametrage != null
                            && param.DonneeDefinitionSelectionnee.ListeUIParametrageDonneeCalculee.CurrentItem.ListeParametrage.CurrentItem != null)
                        {
                            param.ParametrageIdSelectionnee = param.DonneeDefinitionSelectionnee.ListeUIParametrageDonneeCalculee.CurrentItem.ListeParametrage.CurrentItem.Id;
                        }
                    }
                    else if (!param.DonneeDefinitionSelectionnee.DonneeDefinition.EstCalculee.GetValueOrDefault(false)
                    && (param.DonneeDefinitionSelectionnee.ListeUIParametrageDonneeSaisie != null
                            && param.DonneeDefinitionSelectionnee.ListeUIParametrageDonneeSaisie.CurrentItem != null
                            && param.DonneeDefinitionSelectionnee.ListeUIParametrageDonneeSaisie.CurrentItem.ListeParametrage != null
                            && param.DonneeDefinitionSelectionnee.ListeUIParametrageDonneeSaisie.CurrentItem.ListeParametrage.CurrentItem != null))
                    {
                        param.ParametrageIdSelectionnee = param.DonneeDefinitionSelectionnee.ListeUIParametrageDonneeSaisie.CurrentItem.ListeParametrage.CurrentItem.Id;
                    }
                }
                // The dialog calls back into this module, which updates the loaded grid and then
                // forwards to the parent's callback.
                param.MethodeRetourDupliquerParametrageCalculee = e.EntityView.MethodeRetourDupliquerParametrageCalculee;
                param.MethodeRetourDupliquerParametrageSaisie = e.EntityView.MethodeRetourDupliquerParametrageSaisie;
                UIFormProxy<DupliquerParametrageFormProxy>.Instance.ShowDialog(param);
            }
        }

        /// <summary>
        /// Commande pour rechercher une DonneeDefinition sélectionnée
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand RechercherDonneeDefinitionCommand
        {
            // Command that opens the search for places where the current definition is used.
            get { return GetValue(RechercherDonneeDefinitionCommandProperty); }
        }

        /// <summary>
        /// Disabled when no row is current or when the current row is being added or was added and
        /// not yet saved; the position test comes first so CurrentItem is not read when there is
        /// none.
        /// </summary>
        private static void RechercherDonneeDefinitionCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<DonneeDefinitionParametrageHorsDossierModule> e)
        {
            if (e.EntityView.CurrentItems.CurrentPosition < 0 || e.EntityView.CurrentItems.CurrentItem.IsAdded || e.EntityView.CurrentItems.CurrentItem.IsAdding)
            {
                e.CanExecute = false;
                return;
            }
            e.CanExecute = true;
        }

        /// <summary>
        /// Opens the search form with Show rather than ShowDialog, passing the current definition's
        /// id, code and label.
        /// </summary>
        private static void RechercherDonneeDefinitionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionParametrageHorsDossierModule> e)
        {
            ParamRechercherDonneeDefinition param = new ParamRechercherDonneeDefinition();
            param.DonneeRecherchee = new UIDonneeUtilisatrice() { Id = e.EntityView.CurrentItems.CurrentItem.DonneeDefinition.Id, CodeMetier = e.EntityView.CurrentItems.CurrentItem.DonneeDefinition.CodeMetier, Libelle = e.EntityView.CurrentItems.CurrentItem.DonneeDefinition.Libelle };
            UIFormProxy<RechercherDonneeDefinitionFormProxy>.Instance.Show(param);
        }

        /// <summary>
        /// Runs once per definition view, guarded by ParametrageInitialise. It makes sure the
        /// definition has one grid per applicable combination of perimeter and chart-of-accounts
        /// flag, adding a grid with a single period when one is missing. Example: a standard
        /// definition overloadable by chart of accounts, with the active perimeter a domain
        /// allowing domain overload and no grids yet, gets four grids. It then sets each grid's
        /// date type and default displayed period and returns true if anything was added.
        /// </summary>
        private static bool InitialiserParametrageCalculee(UIDonneeDefinitionView donnee)
        {
            var retourSauvegardeAutomatique = false;

            if (!donnee.ParametrageInitialise)
            {
                // On initialise le paramétrage si pour le périmètre actif il y a un élément de paramétrage vide
                VuePerimetre perimetreActif = UIContext.DefaultContext.PerimetreActif;
                // Vérifier que la donnée fait partie du périmètre actif
                if (donnee.DonneeDefinition.PerimetreActuel.TypePerimetre.EstPerimetreStandard())
                {
                    // A standard grid without the agricultural flag is always required for a
                    // standard definition.
                    if (!donnee.ListeUIParametrageDonneeCalculee.Any(df => df.EstPlanComptableAgricole == false
                                                                && df.PerimetreActuel.TypePerimetre.EstPerimetreStandard()))
                    {
                        AjouterParametrageCalculeeViewPourDonneeDefinition(donnee, false, donnee.DonneeDefinition.PerimetreActuel, donnee.DonneeDefinition.Id);
                        retourSauvegardeAutomatique = true;
                    }
                    // The agricultural variant is added only when the definition can be overloaded
                    // by chart of accounts.
                    if (donnee.DonneeDefinition.EstSurchargeablePlanComptable == true)
                    {
                        if (!donnee.ListeUIParametrageDonneeCalculee.Any(df => df.EstPlanComptableAgricole == true
                                                                    && df.PerimetreActuel.TypePerimetre.EstPerimetreStandard()))
                        {
                            AjouterParametrageCalculeeViewPourDonneeDefinition(donnee, true, donnee.DonneeDefinition.PerimetreActuel, donnee.DonneeDefinition.Id);
                            retourSauvegardeAutomatique = true;
                        }
                    }
                    // On regarde les données
                    if (perimetreActif.TypePerimetre == EnumPerimetre.CodeDomaine)
                    {
                        if (donnee.DonneeDefinition.SurchargeDonneeDefinition.EstSurchargeableDomaine.GetValueOrDefault(false))
                        {
                            if (!donnee.ListeUIParametrageDonneeCalculee.Any(df => df.EstPlanComptableAgricole == false
                                                                    && df.PerimetreActuel.Id.IsEqual(perimetreActif.Id)))
                            {
                                AjouterParametrageCalculeeViewPourDonneeDefinition(donnee, false, perimetreActif, donnee.DonneeDefinition.Id);
                                retourSauvegardeAutomatique = true;
                            }
                            if (donnee.DonneeDefinition.EstSurchargeablePlanComptable == true)
                            {
                                if (!donnee.ListeUIParametrageDonneeCalculee.Any(df => df.EstPlanComptableAgricole == true
                                                                                && df.PerimetreActuel.Id.IsEqual(perimetreActif.Id)))
                                {
                                    AjouterParametrageCalculeeViewPourDonneeDefinition(donnee, true, perimetreActif, donnee.DonneeDefinition.Id);
                                    retourSauvegardeAutomatique = true;
                                }
                            }
                        }
                    }
                }
                else if (donnee.DonneeDefinition.PerimetreActuel.TypePerimetre == EnumPerimetre.CodeDomaine)
                {
                    // On vérifie la données Domaine
                    if (!donnee.ListeUIParametrageDonneeCalculee.Any(df => df.EstPlanComptableAgricole == false
                                                        && df.PerimetreActuel.Id.IsEqual(perimetreActif.Id)))
                    {
                        AjouterParametrageCalculeeViewPourDonneeDefinition(donnee, false, perimetreActif, donnee.DonneeDefinition.Id);
                        retourSauvegardeAutomatique = true;
                    }
                    if (donnee.DonneeDefinition.EstSurchargeablePlanComptable == true)
                    {
                        if (!donnee.ListeUIParametrageDonneeCalculee.Any(df => df.EstPlanComptableAgricole == true
                                                                && df.PerimetreActuel.Id.IsEqual(perimetreActif.Id)))
                        {
                            AjouterParametrageCalculeeViewPourDonneeDefinition(donnee, true, perimetreActif, donnee.DonneeDefinition.Id);
                            retourSauvegardeAutomatique = true;
                        }
                    }
                }


                // Every grid, old or new, takes the definition's date type.
                EnumTypeDateApplication typeDateApplication = donnee.DonneeDefinition.ObtenirTypeDateApplication();
                foreach (UIDonneeCalculeeParametrageGrilleView detailUIDonneeCalculeeParametrageGrilleView in donnee.ListeUIParametrageDonneeCalculee)
                {
                    detailUIDonneeCalculeeParametrageGrilleView.TypeDateApplication = typeDateApplication;
                    if (detailUIDonneeCalculeeParametrageGrilleView.DateDebutPeriode == null)
                    {
                        // Takes the last period whose start is on or before today; with periods
                        // ordered by start date that is the period in force today. Grids whose
                        // periods all start later keep a null DateDebutPeriode.
                        DonneeCalculeeParametrageView dateDebutPeriodeCourante = detailUIDonneeCalculeeParametrageGrilleView.ListeParametrage.LastOrDefault(d => d.DateDebutApplication.IsLessThanOrEqualTo(DateTime.Now.Date));
                        if (dateDebutPeriodeCourante != null)
                        {
                            detailUIDonneeCalculeeParametrageGrilleView.DateDebutPeriode = dateDebutPeriodeCourante.DateDebutApplication;
                        }
                    }
                }

                // Set even when nothing was added, so reselecting the row does not rerun these
                // checks.
                donnee.ParametrageInitialise = true;
            }
            return retourSauvegardeAutomatique;
        }

        /// <summary>
        /// Adds a grid for the given perimeter and flag with one period starting at
        /// GeneralesRules.DateMin, so the new grid covers all dates from that minimum. Both the
        /// grid and its period are left in edit state; InitialiserParametrage then saves them.
        /// </summary>
        private static void AjouterParametrageCalculeeViewPourDonneeDefinition(UIDonneeDefinitionView donnee, bool estPlanComptableAgricole, VuePerimetre perimetre, Guid donneeDefinitionId)
        {
            UIDonneeCalculeeParametrageGrilleView newUIDonneeCalculeeParametrageGrilleView = donnee.ListeUIParametrageDonneeCalculee.Add();
            newUIDonneeCalculeeParametrageGrilleView.BeginEdit();
            newUIDonneeCalculeeParametrageGrilleView.PerimetreId = perimetre.Id;
            newUIDonneeCalculeeParametrageGrilleView.EstPlanComptableAgricole = estPlanComptableAgricole;
            DonneeCalculeeParametrageView detailDonneeCalculeeParametrageGrilleView = newUIDonneeCalculeeParametrageGrilleView.ListeParametrage.Add();
            detailDonneeCalculeeParametrageGrilleView.BeginEdit();
            detailDonneeCalculeeParametrageGrilleView.PerimetreId = perimetre.Id;
            // The earliest possible start means there is no date before the first period.
            detailDonneeCalculeeParametrageGrilleView.DateDebutApplication = GeneralesRules.DateMin;
            detailDonneeCalculeeParametrageGrilleView.EstPlanComptableAgricole = estPlanComptableAgricole;
            detailDonneeCalculeeParametrageGrilleView.DonneeDefinitionId = donneeDefinitionId;
        }

        /// <summary>
        /// Callback of the duplication dialog for calculated data. It finds the target period among
        /// all grids of the loaded definition and copies the source's extraction formula, control
        /// formula and user message into it without marking them as edits; compiled expressions are
        /// set on the underlying entities. The parent's callback is called afterwards even when the
        /// definition or the period is not found.
        /// </summary>
        private void MethodeRetourDupliquerParametrageCalculee(Guid donneeDefinitionId, DonneeCalculeeParametrage parametrageCalculeeSource, DonneeCalculeeParametrage parametrageCalculeeCible)
        {
            UIDonneeDefinitionView donneeGrille = CurrentItems.FirstOrDefault(d => d.DonneeDefinition.Id.IsEqual(donneeDefinitionId));
            if (donneeGrille != null)
            {
                // SelectMany searches every grid of the definition, so the target may be in a grid
                // other than the current one.
                DonneeCalculeeParametrageView paramSelectionne = donneeGrille.ListeUIParametrageDonneeCalculee.SelectMany(uidf => uidf.ListeParametrage).FirstOrDefault(f => f.Id.IsEqual(parametrageCalculeeCible.Id));
                if (paramSelectionne != null)
                {
                    paramSelectionne.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.ExpressionMetierProperty, parametrageCalculeeSource.DonneeFormule.ExpressionMetier);
                    paramSelectionne.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.ExpressionInterneProperty, parametrageCalculeeSource.DonneeFormule.ExpressionInterne);
                    // The compiled expression is copied onto the entity rather than through a view
                    // property.
                    paramSelectionne.DonneeFormule.Entity.ExpressionCompilee = parametrageCalculeeSource.DonneeFormule.ExpressionCompilee;

                    paramSelectionne.ControleSaisie.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.ExpressionMetierProperty, parametrageCalculeeSource.ControleSaisie.DonneeFormule.ExpressionMetier);
                    paramSelectionne.ControleSaisie.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.ExpressionInterneProperty, parametrageCalculeeSource.ControleSaisie.DonneeFormule.ExpressionInterne);
                    paramSelectionne.ControleSaisie.Entity.DonneeFormule.ExpressionCompilee = parametrageCalculeeSource.ControleSaisie.DonneeFormule.ExpressionCompilee;

                    paramSelectionne.ControleSaisie.SetValueWithoutEdit(ControleSaisieView.MessageUtilisateurProperty, parametrageCalculeeSource.ControleSaisie.MessageUtilisateur);
                }
            }
            // Lets the parent module apply the same duplication to its own copy of the data.
            MethodeRetourDupliquerDonneeCalculeeParametragePourModuleParent(donneeDefinitionId, parametrageCalculeeSource, parametrageCalculeeCible);
        }

        /// <summary>
        /// Set by the parent module; called after each calculated-data duplication.
        /// </summary>
        public Action<Guid, DonneeCalculeeParametrage, DonneeCalculeeParametrage> MethodeRetourDupliquerDonneeCalculeeParametragePourModuleParent { get; set; }

        /// <summary>
        /// Runs the extraction check and then the decomposition check, returning at the first
        /// failing result.
        /// </summary>
        private BusinessResult ControlerDonneeCalculee(UIDonneeDefinitionView donneeDefinition)
        {
            BusinessResult retourBr = new BusinessResult();

            retourBr.Merge(ControlerSiFormuleExtraction(donneeDefinition));
            if (!retourBr.IsSuccess)
            {
                return retourBr;
            }

            retourBr.Merge(ControlerDonneeDecomposable(donneeDefinition));
            if (!retourBr.IsSuccess)
            {
                return retourBr;
            }

            return retourBr;
        }

        /// <summary>
        /// Applies only to monetary and decimal data. The service returns the first screen that
        /// uses this data in an extraction formula; with none, the check succeeds. Otherwise every
        /// period of every calculated grid is tested, and the first period whose compiled formula
        /// is not usable for extraction, or whose test fails, adds an error naming that screen's
        /// code and stops the loop.
        /// </summary>
        private static BusinessResult ControlerSiFormuleExtraction(UIDonneeDefinitionView donneeDefinition)
        {
            BusinessResult retourBr = new BusinessResult();
            if (donneeDefinition.DonneeDefinition.TypeDonnee == EnumTypeDonnee.Monetaire
                || donneeDefinition.DonneeDefinition.TypeDonnee == EnumTypeDonnee.Decimal)
            {
                // S'il s'agit d'une formule d'extraction, on tente d'obtenir un écran qui n'est pas valide
                BusinessResult<ParamEcran> premierParamEcranNonValideBr = ServiceProviderHelper<IEcranAdministrationService>.Instance.ObtenirPremierParamEcranUtilisantDonneeDansFormuleExtraction(
                    donneeDefinition.DonneeDefinition.Id,
                    donneeDefinition.DonneeDefinition.CodeMetier,
                    UIContext.DefaultContext.ListePerimetreIdAutorise,
                    UIContext.DefaultContext.PerimetreIdActif, null);
                retourBr.Merge(premierParamEcranNonValideBr);
                if (retourBr.IsSuccess)
                {
                    if (premierParamEcranNonValideBr.Value != null)
                    {
                        // S'il y a un problème, on affiche un message d'avertissement et on désactive la sauvegarde
                        foreach (DonneeCalculeeParametrage parametrage in donneeDefinition.UpdatingEntity.ListeUIParametrageDonneeCalculee.SelectMany(donnee => donnee.ListeParametrage))
                        {
                            BusinessResult<bool> formuleExtractionExploitableBr = VisiteurFormuleExtraction.EstFormuleExtractionExploitable(parametrage.DonneeFormule.ExpressionCompilee);
                            retourBr.Merge(formuleExtractionExploitableBr);
                            if (!retourBr.IsSuccess || formuleExtractionExploitableBr.Value == false)
                            {
                                // The screen code from the service result is included in the error
                                // shown to the user.
                                retourBr.AddError(BusinessErrorKindsApplicationParametree.FormuleExtractionInvalide,
                                                  BusinessErrorResApplicationParametree.DonneeDefinition.FormuleExtractionPasExploitable,
                                                  premierParamEcranNonValideBr.Value.Code);
                                break;
                            }
                        }
                    }
                }
            }

            return retourBr;
        }

        /// <summary>
        /// Applies only to definitions marked decomposable. Periods of the current grid of the
        /// current row are tested: a period without a compiled expression but with text other than
        /// the empty string is compiled through the parser service first, and one already compiled
        /// is tested directly. A failing compilation makes the result fail, while a
        /// non-decomposable formula only shows a warning.
        /// </summary>
        private BusinessResult ControlerDonneeDecomposable(UIDonneeDefinitionView donneeDefinition)
        {
            BusinessResult retourBr = new BusinessResult();
            if (donneeDefinition.DonneeDefinition.EstDecomposable.GetValueOrDefault(false))
            {
                foreach (DonneeCalculeeParametrage parametrage in CurrentItems.CurrentItem.ListeUIParametrageDonneeCalculee.CurrentItem.Entity.ListeParametrage)
                {
                    if (parametrage.DonneeFormule.ExpressionCompilee == null && !string.Equals(parametrage.DonneeFormule.ExpressionMetier, string.Empty))
                    {
                        BusinessResult<ResultatCompilation> resultatCompilationBr = ServiceProviderHelper<IParseurService>.Instance.CompilerFormule(
                            new DonneeFormule { ExpressionMetier = parametrage.DonneeFormule.ExpressionMetier },
                            null,
                            false,
                            null,
                            null,
                            UIContext.DefaultContext.ListePerimetreIdAutorise,
                            UIContext.DefaultContext.PerimetreIdActif,
                            null,
                            true,
                            false);
                        retourBr.Merge(resultatCompilationBr);
                        // The compiled tree is tested only when compilation succeeded and produced
                        // one.
                        if (retourBr.IsSuccess
                            && resultatCompilationBr.Value.ExpressionCompilee != null)
                        {
                            TesterFormuleDecomposable(resultatCompilationBr.Value.ExpressionCompilee);
                        }
                    }
                    else if (parametrage.DonneeFormule.ExpressionCompilee != null)
                    {
                        TesterFormuleDecomposable(parametrage.DonneeFormule.ExpressionCompilee);
                    }
                }
            }
            return retourBr;
        }

        /// <summary>
        /// Collects, grid by grid, the added, modified and removed periods of a calculated
        /// definition, then hands all three lists to EnregistrerDonneeCalculee in one call. A
        /// failing version service call returns at once, before any grid is sent.
        /// </summary>
        private BusinessResult<bool> DeterminerEtEnregistrerDonneeCalculee(UIDonneeDefinitionView donneeDefinition)
        {
            BusinessResult<bool> retourBr = new BusinessResult<bool>() { Value = false };

            List<DonneeCalculeeParametrage> listeParametrageCalculeeAjoutee = new List<DonneeCalculeeParametrage>();
            List<DonneeCalculeeParametrage> listeParametrageCalculeeModifiee = new List<DonneeCalculeeParametrage>();
            List<DonneeCalculeeParametrage> listeParametrageCalculeeSupprimee = new List<DonneeCalculeeParametrage>();

            // Régénérer l'Id
            foreach (UIDonneeCalculeeParametrageGrilleView uIParametrageDonneeCalculeeGrilleView in donneeDefinition.ListeUIParametrageDonneeCalculee)
            {
                // Added periods are taken from the list's tracking of added items, not from the
                // IsModified filter below.
                listeParametrageCalculeeAjoutee.AddRange(UIDonneeCalculeeParametrageGrilleView.ListeParametrageProperty.GetAddedItems(uIParametrageDonneeCalculeeGrilleView.ListeParametrage));
                // A lazy query: it is evaluated again for the id request, for the id loop and for
                // the AddRange below.
                IEnumerable<DonneeCalculeeParametrageView> listeParametrageView = uIParametrageDonneeCalculeeGrilleView.ListeParametrage.Where(p => !p.IsAdded && p.IsModified);
                // Asks which of the modified periods belong to the version in progress for the
                // active perimeter.
                BusinessResult<List<Guid>> listeParametrageEnCoursBr = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListeElementIdDansVersionEnCours(listeParametrageView.Select(v => v.Id), UIContext.DefaultContext.PerimetreIdActif);
                retourBr.Merge(listeParametrageEnCoursBr);
                if (!retourBr.IsSuccess)
                {
                    return retourBr;
                }
                // Modified periods not in the in-progress version get new ids on their extraction
                // and control formulas; those in that version keep theirs.
                foreach (DonneeCalculeeParametrageView detailUIDonneeCalculeeParametrageGrilleView in listeParametrageView.Where(u => !listeParametrageEnCoursBr.Value.Any(id => u.Id.Equals(id))))
                {
                    detailUIDonneeCalculeeParametrageGrilleView.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                    detailUIDonneeCalculeeParametrageGrilleView.ControleSaisie.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                }
                listeParametrageCalculeeModifiee.AddRange(listeParametrageView.Select(p => p.UpdatingEntity));
                // Removed periods come from the list's tracking of removed items.
                listeParametrageCalculeeSupprimee.AddRange(UIDonneeCalculeeParametrageGrilleView.ListeParametrageProperty.GetRemovedItems(uIParametrageDonneeCalculeeGrilleView.ListeParametrage));
            }

            retourBr.MergeAll(EnregistrerDonneeCalculee(donneeDefinition, listeParametrageCalculeeAjoutee, listeParametrageCalculeeModifiee, listeParametrageCalculeeSupprimee));

            return retourBr;
        }

        /// <summary>
        /// Calls the service only when at least one list is non-empty; otherwise Value stays false
        /// and no notification follows. The service returns a map from formula id to internal
        /// expression, which is written into the matching extraction or control formula of the
        /// added and modified periods. Modified and removed periods are then appended under the
        /// definition's id, which must be a key created by Initialiser.
        /// </summary>
        private BusinessResult<bool> EnregistrerDonneeCalculee(UIDonneeDefinitionView donneeDefinition, List<DonneeCalculeeParametrage> listeParametrageCalculeeAjoutee, List<DonneeCalculeeParametrage> listeParametrageCalculeeModifiee, List<DonneeCalculeeParametrage> listeParametrageCalculeeSupprimee)
        {
            BusinessResult<bool> retourBr = new BusinessResult<bool>() { Value = false };

            if (listeParametrageCalculeeAjoutee.Count > 0 || listeParametrageCalculeeModifiee.Count > 0 || listeParametrageCalculeeSupprimee.Count > 0)
            {
                // Rechercher s'il y en a pas des donnees identiques (modificaiton, sauvegarde, modification) n'entraine pas une erreur de violation de contrainte
                // Récupérer des DonneeCalculeeParametrage similaire et comparer injecter le nouvel Id
                BusinessResult<Dictionary<Guid, string>> enregistreDonneeCalculeeParametrageBr = ServiceProviderHelper<IParametrerDonneesService>.Instance.EnregistrerListeDonneeCalculeeParametrage(
                    donneeDefinition.DonneeDefinition.TypeDonnee,
                    listeParametrageCalculeeAjoutee,
                    listeParametrageCalculeeModifiee,
                    listeParametrageCalculeeSupprimee,
                    donneeDefinition.DonneeDefinition.ClasseMetierId,
                    donneeDefinition.DonneeDefinition.Id,
                    UIContext.DefaultContext.ListePerimetreIdAutorise,
                    UIContext.DefaultContext.PerimetreIdActif);
                retourBr.Merge(enregistreDonneeCalculeeParametrageBr);
                if (retourBr.IsSuccess)
                {
                    // Both the extraction and the control formula of each period are searched,
                    // because the returned ids can belong to either.
                    var listeFormules = listeParametrageCalculeeAjoutee.SelectMany(d => new List<DonneeFormule> { d.DonneeFormule, d.ControleSaisie.DonneeFormule }).Concat(
                                        listeParametrageCalculeeModifiee.SelectMany(d => new List<DonneeFormule> { d.DonneeFormule, d.ControleSaisie.DonneeFormule }));
                    foreach (var retourExpressionInterne in enregistreDonneeCalculeeParametrageBr.Value)
                    {
                        // A returned id with no matching formula among these periods is ignored.
                        DonneeFormule formule = listeFormules.FirstOrDefault(f => f.Id.IsEqual(retourExpressionInterne.Key));
                        if (formule != null)
                        {
                            formule.ExpressionInterne = retourExpressionInterne.Value;
                        }
                    }
                    // Appended after each successful save, so these lists accumulate every change
                    // made since Initialiser for the parent to read.
                    ListeModificationParametrageCalculee[donneeDefinition.DonneeDefinition.Id].AddRange(listeParametrageCalculeeModifiee);
                    ListeSuppressionParametrageCalculee[donneeDefinition.DonneeDefinition.Id].AddRange(listeParametrageCalculeeSupprimee);
                    // Marks that something was stored, which makes the save handler send the
                    // notification.
                    retourBr.Value = true;
                }
            }
            return retourBr;
        }

        /// <summary>
        /// Entered-data counterpart of the calculated collection: same per-grid collection, early
        /// return on a version service failure, and one save call for all grids.
        /// </summary>
        private BusinessResult<bool> DeterminerEtEnregistrerDonneeSaisie(UIDonneeDefinitionView donneeDefinition)
        {
            BusinessResult<bool> retourBr = new BusinessResult<bool>() { Value = false };

            List<DonneeSaisieParametrage> listeParametrageSaisieAjoutee = new List<DonneeSaisieParametrage>();
            List<DonneeSaisieParametrage> listeParametrageSaisieModifiee = new List<DonneeSaisieParametrage>();
            List<DonneeSaisieParametrage> listeParametrageSaisieSupprimee = new List<DonneeSaisieParametrage>();

            // Régénérer l'Id
            foreach (UIDonneeSaisieParametrageGrilleView uIParametrageDonneeSaisieGrilleView in donneeDefinition.ListeUIParametrageDonneeSaisie)
            {
                listeParametrageSaisieAjoutee.AddRange(UIDonneeSaisieParametrageGrilleView.ListeParametrageProperty.GetAddedItems(uIParametrageDonneeSaisieGrilleView.ListeParametrage));
                // Lazy query, evaluated again on each of its three uses below.
                var listeParametrageView = uIParametrageDonneeSaisieGrilleView.ListeParametrage.Where(p => !p.IsAdded && p.IsModified);
                BusinessResult<List<Guid>> listeParametrageEnCoursBr = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListeElementIdDansVersionEnCours(listeParametrageView.Select(v => v.Id), UIContext.DefaultContext.PerimetreIdActif);
                retourBr.Merge(listeParametrageEnCoursBr);
                if (!retourBr.IsSuccess)
                {
                    return retourBr;
                }
                // Periods outside the version in progress get new ids on all three formulas:
                // initialisation, control and reprise.
                foreach (DonneeSaisieParametrageView detailUIDonneeSaisieParametrageGrilleView in listeParametrageView.Where(u => !listeParametrageEnCoursBr.Value.Any(id => u.Id.Equals(id))))
                {

                    detailUIDonneeSaisieParametrageGrilleView.DonneeFormuleInitialisation.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                    detailUIDonneeSaisieParametrageGrilleView.ControleSaisie.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                    detailUIDonneeSaisieParametrageGrilleView.DonneeFormuleReprise.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                }
                listeParametrageSaisieModifiee.AddRange(listeParametrageView.Select(p => p.UpdatingEntity));
                listeParametrageSaisieSupprimee.AddRange(UIDonneeSaisieParametrageGrilleView.ListeParametrageProperty.GetRemovedItems(uIParametrageDonneeSaisieGrilleView.ListeParametrage));
            }
            retourBr.MergeAll(EnregistrerDonneeSaisie(donneeDefinition, listeParametrageSaisieAjoutee, listeParametrageSaisieModifiee, listeParametrageSaisieSupprimee));

            return retourBr;
        }

        /// <summary>
        /// Entered-data counterpart of the calculated save: calls the service only when there is at
        /// least one change, writes the returned internal expressions back by formula id, and
        /// appends modified and removed periods under the definition's id.
        /// </summary>
        private BusinessResult<bool> EnregistrerDonneeSaisie(UIDonneeDefinitionView donneeDefinition, List<DonneeSaisieParametrage> listeParametrageSaisieAjoutee, List<DonneeSaisieParametrage> listeParametrageSaisieModifiee, List<DonneeSaisieParametrage> listeParametrageSaisieSupprimee)
        {
            BusinessResult<bool> retourBr = new BusinessResult<bool>() { Value = false };

            if (listeParametrageSaisieAjoutee.Count > 0 || listeParametrageSaisieModifiee.Count > 0 || listeParametrageSaisieSupprimee.Count > 0)
            {
                // Rechercher s'il y en a pas des donnees identiques (modificaiton, sauvegarde, modification) n'entraine pas une erreur de violation de contrainte
                // Récupérer des DonneeSaisieParametrage similaire et comparer injecter le nouvel Id
                BusinessResult<Dictionary<Guid, string>> enregistreDonneeSaisieParametrageBr = ServiceProviderHelper<IParametrerDonneesService>.Instance.EnregistrerListeDonneeSaisieParametrage(
                    donneeDefinition.DonneeDefinition.TypeDonnee,
                    listeParametrageSaisieAjoutee,
                    listeParametrageSaisieModifiee,
                    listeParametrageSaisieSupprimee,
                    donneeDefinition.DonneeDefinition.ClasseMetierId,
                    donneeDefinition.DonneeDefinition.Id,
                    UIContext.DefaultContext.ListePerimetreIdAutorise,
                    UIContext.DefaultContext.PerimetreIdActif);
                retourBr.Merge(enregistreDonneeSaisieParametrageBr);
                if (retourBr.IsSuccess)
                {
                    // All three formulas of each added or modified period are candidates for the
                    // returned ids.
                    var listeFormules = listeParametrageSaisieAjoutee.SelectMany(d => new List<DonneeFormule> { d.DonneeFormuleInitialisation, d.DonneeFormuleReprise, d.ControleSaisie.DonneeFormule }).Concat(
                                        listeParametrageSaisieModifiee.SelectMany(d => new List<DonneeFormule> { d.DonneeFormuleInitialisation, d.DonneeFormuleReprise, d.ControleSaisie.DonneeFormule }));
                    foreach (var retourExpressionInterne in enregistreDonneeSaisieParametrageBr.Value)
                    {
                        DonneeFormule formule = listeFormules.FirstOrDefault(f => f.Id.IsEqual(retourExpressionInterne.Key));
                        if (formule != null)
                        {
                            formule.ExpressionInterne = retourExpressionInterne.Value;
                        }
                    }
                    // Requires the definition id to be a key created by Initialiser.
                    ListeModificationParametrageSaisie[donneeDefinition.DonneeDefinition.Id].AddRange(listeParametrageSaisieModifiee);
                    ListeSuppressionParametrageSaisie[donneeDefinition.DonneeDefinition.Id].AddRange(listeParametrageSaisieSupprimee);
                    retourBr.Value = true;
                }
            }
            return retourBr;
        }

        /// <summary>
        /// Liste de suppression des paramétrage des données saisies
        /// </summary>
        public Dictionary<Guid, List<DonneeSaisieParametrage>> ListeSuppressionParametrageSaisie { get; private set; }

        /// <summary>
        /// Liste de modification des paramétrages des données saisies
        /// </summary>
        public Dictionary<Guid, List<DonneeSaisieParametrage>> ListeModificationParametrageSaisie { get; private set; }

        /// <summary>
        /// Commande pour initialiser la SaisieFormuleInitialisationSaisieCommand
        /// </summary>
        public ViewCommand SaisieFormuleInitialisationSaisieCommand
        {
            // Command that opens the initialisation formula assistant for an entered-data grid.
            get { return GetValue(SaisieFormuleInitialisationSaisieCommandProperty); }
        }

        /// <summary>
        /// The grid comes from the command parameter and the definition from its parent view;
        /// read-only when the module is, or when the grid's perimeter is not the active one.
        /// </summary>
        private static void SaisieFormuleInitialisationSaisieCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionParametrageHorsDossierModule> e)
        {
            UIDonneeSaisieParametrageGrilleView formule = e.Parameter as UIDonneeSaisieParametrageGrilleView;
            UIDonneeDefinitionView donneeDefinition = formule.ParentView as UIDonneeDefinitionView;
            OuvrirSaisieFormule(formule, donneeDefinition, EnumTypeFormule.InitialisationSaisie, true, e.EntityView.LectureSeule || !formule.PerimetreId.IsEqual(UIContext.DefaultContext.PerimetreIdActif));
        }

        /// <summary>
        /// Commande pour initialiser la SaisieFormuleRepriseSaisieCommandProperty
        /// </summary>
        public ViewCommand SaisieFormuleRepriseSaisieCommand
        {
            // Command that opens the reprise formula assistant for an entered-data grid.
            get { return GetValue(SaisieFormuleRepriseSaisieCommandProperty); }
        }

        /// <summary>
        /// Same rule as the other formula commands, with one extra read-only case when the grid
        /// marks its reprise formula as read-only.
        /// </summary>
        private static void SaisieFormuleRepriseSaisieCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionParametrageHorsDossierModule> e)
        {
            UIDonneeSaisieParametrageGrilleView formule = e.Parameter as UIDonneeSaisieParametrageGrilleView;
            UIDonneeDefinitionView donneeDefinition = formule.ParentView as UIDonneeDefinitionView;
            OuvrirSaisieFormule(formule, donneeDefinition, EnumTypeFormule.RepriseSaisie, true, e.EntityView.LectureSeule || !formule.PerimetreId.IsEqual(UIContext.DefaultContext.PerimetreIdActif) || formule.EstFormuleRepriseLectureSeule);
        }



        /// <summary>
        /// Commande pour initialiser la SaisieFormuleControleSaisieSaisieCommand
        /// </summary>
        public ViewCommand SaisieFormuleControleSaisieSaisieCommand
        {
            // Command that opens the control formula assistant for an entered-data grid.
            get { return GetValue(SaisieFormuleControleSaisieSaisieCommandProperty); }
        }

        /// <summary>
        /// Edits the control formula of the grid's current period, typed Bool by the assistant
        /// call.
        /// </summary>
        private static void SaisieFormuleControleSaisieSaisieCommand_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionParametrageHorsDossierModule> e)
        {
            UIDonneeSaisieParametrageGrilleView formule = e.Parameter as UIDonneeSaisieParametrageGrilleView;
            UIDonneeDefinitionView donneeDefinition = formule.ParentView as UIDonneeDefinitionView;
            OuvrirSaisieFormule(formule, donneeDefinition, EnumTypeFormule.ControleSaisie, true, e.EntityView.LectureSeule || !formule.PerimetreId.IsEqual(UIContext.DefaultContext.PerimetreIdActif));
        }

        public ViewCommand SaisieTexteControleSaisieSaisieCommand
        {
            // Command that edits the user message of an entered-data control.
            get { return GetValue(SaisieTexteControleSaisieSaisieCommandProperty); }
        }

        /// <summary>
        /// Same dialog and write-back rule as the calculated-data message command, on an
        /// entered-data grid.
        /// </summary>
        private static void SaisieTexteControleSaisieSaisieCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionParametrageHorsDossierModule> e)
        {
            UIDonneeSaisieParametrageGrilleView formule = e.Parameter as UIDonneeSaisieParametrageGrilleView;
            ControleSaisieView donneeValeur = formule.ListeParametrage.CurrentItem.ControleSaisie;
            var paramDonneeValeurForm = new ParamDonneeValeurForm
            {
                Valeur = donneeValeur.MessageUtilisateur,
                ActionRetour = (string s) => MethodeRetourMessageUtilisateurControleSaisie(s, donneeValeur),
                EstEnConsultation = e.EntityView.LectureSeule || !formule.PerimetreId.IsEqual(UIContext.DefaultContext.PerimetreIdActif)
            };
            UIFormProxy<SaisieTexteEnrichiFormProxy>.Instance.ShowDialog(paramDonneeValeurForm);
        }

        /// <summary>
        /// Entered-data counterpart of the calculated grid initialisation, with the same once-only
        /// guard, the same perimeter and chart-of-accounts rules, and the same default displayed
        /// period; returns true when at least one grid was added.
        /// </summary>
        private static bool InitialiserParametrageSaisie(UIDonneeDefinitionView donnee)
        {
            var retourSauvegardeAutomatique = false;
            if (!donnee.ParametrageInitialise)
            {
                // On initialise le paramétrage si pour le périmètre actif il y a un élément de paramétrage vide
                VuePerimetre perimetreActif = UIContext.DefaultContext.PerimetreActif;
                // Vérifier que la donnée fait partie du périmètre actif
                if (donnee.DonneeDefinition.PerimetreActuel.TypePerimetre.EstPerimetreStandard())
                {
                    if (!donnee.ListeUIParametrageDonneeSaisie.Any(df => df.EstPlanComptableAgricole == false
                                                                && df.PerimetreActuel.TypePerimetre.EstPerimetreStandard()))
                    {
                        AjouterParametrageSaisieViewPourDonneeDefinition(donnee, false, donnee.DonneeDefinition.PerimetreActuel, donnee.DonneeDefinition.Id);
                        retourSauvegardeAutomatique = true;
                    }
                    if (donnee.DonneeDefinition.EstSurchargeablePlanComptable == true)
                    {
                        if (!donnee.ListeUIParametrageDonneeSaisie.Any(df => df.EstPlanComptableAgricole == true &&
                                                                  df.PerimetreActuel.TypePerimetre.EstPerimetreStandard()))
                        {
                            AjouterParametrageSaisieViewPourDonneeDefinition(donnee, true, donnee.DonneeDefinition.PerimetreActuel, donnee.DonneeDefinition.Id);
                            retourSauvegardeAutomatique = true;
                        }
                    }
                    // On regarde les données
                    if (perimetreActif.TypePerimetre == EnumPerimetre.CodeDomaine)
                    {
                        if (donnee.DonneeDefinition.SurchargeDonneeDefinition.EstSurchargeableDomaine.GetValueOrDefault(false))
                        {
                            if (!donnee.ListeUIParametrageDonneeSaisie.Any(df => df.EstPlanComptableAgricole == false
                                                                    && df.PerimetreActuel.Id.IsEqual(perimetreActif.Id)))
                            {
                                AjouterParametrageSaisieViewPourDonneeDefinition(donnee, false, perimetreActif, donnee.DonneeDefinition.Id);
                                retourSauvegardeAutomatique = true;
                            }
                            if (donnee.DonneeDefinition.EstSurchargeablePlanComptable == true)
                            {
                                if (!donnee.ListeUIParametrageDonneeSaisie.Any(df => df.EstPlanComptableAgricole == true
                                                                        && df.PerimetreActuel.Id.IsEqual(perimetreActif.Id)))
                                {
                                    AjouterParametrageSaisieViewPourDonneeDefinition(donnee, true, perimetreActif, donnee.DonneeDefinition.Id);
                                    retourSauvegardeAutomatique = true;
                                }
                            }
                        }
                    }
                }
                else if (donnee.DonneeDefinition.PerimetreActuel.TypePerimetre == EnumPerimetre.CodeDomaine)
                {
                    // On vérifie la données Domaine
                    if (!donnee.ListeUIParametrageDonneeSaisie.Any(df => df.EstPlanComptableAgricole == false
                                                        && df.PerimetreActuel.Id.IsEqual(perimetreActif.Id)))
                    {
                        AjouterParametrageSaisieViewPourDonneeDefinition(donnee, false, perimetreActif, donnee.DonneeDefinition.Id);
                        retourSauvegardeAutomatique = true;
                    }
                    if (donnee.DonneeDefinition.EstSurchargeablePlanComptable == true)
                    {
                        if (!donnee.ListeUIParametrageDonneeSaisie.Any(df => df.EstPlanComptableAgricole == true
                                                                && df.PerimetreActuel.Id.IsEqual(perimetreActif.Id)))
                        {
                            AjouterParametrageSaisieViewPourDonneeDefinition(donnee, true, perimetreActif, donnee.DonneeDefinition.Id);
                            retourSauvegardeAutomatique = true;
                        }
                    }
                }

                EnumTypeDateApplication typeDateApplication = donnee.DonneeDefinition.ObtenirTypeDateApplication();
                foreach (UIDonneeSaisieParametrageGrilleView uiParametrageDonneeSaisieGrilleView in donnee.ListeUIParametrageDonneeSaisie)
                {
                    uiParametrageDonneeSaisieGrilleView.TypeDateApplication = typeDateApplication;
                    if (uiParametrageDonneeSaisieGrilleView.DateDebutPeriode == null)
                    {
                        // Last period starting on or before today; grids whose periods all start
                        // later keep a null start.
                        DonneeSaisieParametrageView dateDebutPeriodeCourante = uiParametrageDonneeSaisieGrilleView.ListeParametrage.LastOrDefault(d => d.DateDebutApplication.IsLessThanOrEqualTo(DateTime.Now.Date));
                        if (dateDebutPeriodeCourante != null)
                        {
                            uiParametrageDonneeSaisieGrilleView.DateDebutPeriode = dateDebutPeriodeCourante.DateDebutApplication;
                        }
                    }
                }
                // Set even when nothing was added, so later selections skip these checks.
                donnee.ParametrageInitialise = true;
            }
            return retourSauvegardeAutomatique;
        }

        /// <summary>
        /// Adds an entered-data grid with one period starting at GeneralesRules.DateMin, both left
        /// in edit state for the save that follows.
        /// </summary>
        private static void AjouterParametrageSaisieViewPourDonneeDefinition(UIDonneeDefinitionView donnee, bool estPlanComptableAgricole, VuePerimetre perimetre, Guid donneeDefinitionId)
        {
            UIDonneeSaisieParametrageGrilleView newUIDonneeSaisieParametrageGrilleView = donnee.ListeUIParametrageDonneeSaisie.Add();
            newUIDonneeSaisieParametrageGrilleView.BeginEdit();
            newUIDonneeSaisieParametrageGrilleView.PerimetreId = perimetre.Id;
            newUIDonneeSaisieParametrageGrilleView.EstPlanComptableAgricole = estPlanComptableAgricole;
            DonneeSaisieParametrageView dateSaisieParametrage = newUIDonneeSaisieParametrageGrilleView.ListeParametrage.Add();
            dateSaisieParametrage.BeginEdit();
            dateSaisieParametrage.PerimetreId = perimetre.Id;
            dateSaisieParametrage.DateDebutApplication = GeneralesRules.DateMin;
            dateSaisieParametrage.EstPlanComptableAgricole = estPlanComptableAgricole;
            dateSaisieParametrage.DonneeDefinitionId = donneeDefinitionId;
        }

        /// <summary>
        /// Writes the returned text only when it differs from the current message according to
        /// AreEgals, so closing the dialog without a change does not put the control into edit
        /// state.
        /// </summary>
        private static void MethodeRetourMessageUtilisateurControleSaisie(string valeur, ControleSaisieView controleSaisie)
        {
            if (!controleSaisie.MessageUtilisateur.AreEgals(valeur))
            {
                controleSaisie.CheckEditState();
                controleSaisie.MessageUtilisateur = valeur;
            }
        }

        /// <summary>
        /// Callback of the duplication dialog for entered data. It copies the source's
        /// initialisation, reprise and control formulas and the user message into the target period
        /// found among all grids, without marking them as edits, then always forwards to the
        /// parent's callback.
        /// </summary>
        private void MethodeRetourDupliquerParametrageSaisie(Guid donneeDefinitionId, DonneeSaisieParametrage parametrageSaisieSource, DonneeSaisieParametrage parametrageSaisieCible)
        {
            UIDonneeDefinitionView donneeGrille = CurrentItems.FirstOrDefault(d => d.DonneeDefinition.Id.IsEqual(donneeDefinitionId));
            if (donneeGrille != null)
            {
                // The target is searched across every grid of the definition by the target
                // parametrage id.
                DonneeSaisieParametrageView paramSelectionne = donneeGrille.ListeUIParametrageDonneeSaisie.SelectMany(uidf => uidf.ListeParametrage).FirstOrDefault(f => f.Id.IsEqual(parametrageSaisieCible.Id));
                if (paramSelectionne != null)
                {
                    paramSelectionne.DonneeFormuleInitialisation.SetValueWithoutEdit(DonneeFormuleView.ExpressionMetierProperty, parametrageSaisieSource.DonneeFormuleInitialisation.ExpressionMetier);
                    paramSelectionne.DonneeFormuleInitialisation.SetValueWithoutEdit(DonneeFormuleView.ExpressionInterneProperty, parametrageSaisieSource.DonneeFormuleInitialisation.ExpressionInterne);
                    paramSelectionne.DonneeFormuleInitialisation.Entity.ExpressionCompilee = parametrageSaisieSource.DonneeFormuleInitialisation.ExpressionCompilee;

                    paramSelectionne.DonneeFormuleReprise.SetValueWithoutEdit(DonneeFormuleView.ExpressionMetierProperty, parametrageSaisieSource.DonneeFormuleReprise.ExpressionMetier);
                    paramSelectionne.DonneeFormuleReprise.SetValueWithoutEdit(DonneeFormuleView.ExpressionInterneProperty, parametrageSaisieSource.DonneeFormuleReprise.ExpressionInterne);
                    paramSelectionne.DonneeFormuleReprise.Entity.ExpressionCompilee = parametrageSaisieSource.DonneeFormuleReprise.ExpressionCompilee;

                    paramSelectionne.ControleSaisie.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.ExpressionMetierProperty, parametrageSaisieSource.ControleSaisie.DonneeFormule.ExpressionMetier);
                    paramSelectionne.ControleSaisie.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.ExpressionInterneProperty, parametrageSaisieSource.ControleSaisie.DonneeFormule.ExpressionInterne);
                    paramSelectionne.ControleSaisie.Entity.DonneeFormule.ExpressionCompilee = parametrageSaisieSource.ControleSaisie.DonneeFormule.ExpressionCompilee;

                    paramSelectionne.ControleSaisie.SetValueWithoutEdit(ControleSaisieView.MessageUtilisateurProperty, parametrageSaisieSource.ControleSaisie.MessageUtilisateur);
                }
            }
            // Called whether or not the target was found in this module.
            MethodeRetourDupliquerDonneeSaisieParametragePourModuleParent(donneeDefinitionId, parametrageSaisieSource, parametrageSaisieCible);
        }

        /// <summary>
        /// Méthode qui permet au module Parent de se mettre à jour dans la cas où l'on a dupliqué un paramétrage sur les données observées dans l'écran Filtre d'observation
        /// </summary>
        public Action<Guid, DonneeSaisieParametrage, DonneeSaisieParametrage> MethodeRetourDupliquerDonneeSaisieParametragePourModuleParent { get; set; }

        /// <summary>
        /// Created on first access by the property below.
        /// </summary>
        private NotificationManager _notificationManager;

        /// <summary>
        /// One manager per module instance, built lazily; the save handler queues the parametrage
        /// change message on it and sends it.
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                }
                return _notificationManager;
            }
        }
#pragma warning restore 1591

        /// <summary>
        /// Member names are the string parameters of the control assignment command. ValeurNonNull
        /// produces a VALPRES presence test, and the others produce the operators &lt;&gt;, &gt;,
        /// &gt;=, &lt; and &lt;= against zero.
        /// </summary>
        private enum TypeFormuleComparaison
        {
            ValeurNonNull = 0,
            ValeurDifferenteDeZero = 1,
            ValeurStrictementPositive = 2,
            ValeurPositive = 3,
            ValeurStrictementnegative = 4,
            ValeurNegative = 5
        }

        #endregion
    }
}
