/*
 * Loads, edits and saves the value rows of one nuple, kept per period of application in two period
 * lists, InfosGenerale and InfosAgricole. EstPlanComptableAgricole picks which of the two lists is
 * on screen through InfosPlanComptableSelectionne. Initialiser reads columns, column order, line
 * instances, instances and row orders from the services and builds the periods; grid events,
 * manager commands and dialog callbacks then change the rows. Rows sharing a LigneId are one
 * logical line across periods, while each period's copy has its own LigneInstanceNupleId and value
 * ids, so adds, deletions, copies and refills are repeated over the periods by start date. Saving
 * first checks key uniqueness, then gives new value ids to changed rows missing from the id list
 * returned by the version service, then stores both period lists and sends a notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
// ReSharper disable CheckNamespace

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ModifierValeurNupleModule : UIItemModule<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView>
    {
        /// <summary>
        /// Counter whose value has no meaning of its own. It is incremented when the current row
        /// changes or a row is moved, and the up and down commands list it in DependOn, so their
        /// availability is evaluated again each time.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<UIInstanceNupleDonneeDefinition>>.ViewValueProperty<ModifierValeurNupleModule, Int32> ChangementLigneProperty = new ViewBase<ItemOfEntity<UIInstanceNupleDonneeDefinition>>.ViewValueProperty<ModifierValeurNupleModule, Int32>("ChangementLigne");
        public Int32 ChangementLigne
        {
            get => GetValue(ChangementLigneProperty);
            set => SetValue(ChangementLigneProperty, value);
        }

        /// <summary>
        /// Rebuilt by MajDonneeCle for the current period only. It maps each row's
        /// LigneInstanceNupleId to the concatenated text of that row's EstUnique column values.
        /// </summary>
        private Dictionary<Guid, String> _donneeCle;
        /// <summary>
        /// True only while the Delete command performs a logical deletion. During that time
        /// ControlerObligationValeursDonneesCles writes emptied key values back from the entity
        /// instead of raising a required-value error.
        /// </summary>
        private Boolean _estEnSuppressionLogique;
        private Boolean _reaffecteValeurMonoExistante;
        /// <summary>
        /// Set for the duration of PropagerNouvelleLigne and PropagerValeurMonoExistante. When the
        /// rows they add or update are validated in turn, the Validating handler does not propagate
        /// them again.
        /// </summary>
        private Boolean _enPropagation;
        /// <summary>
        /// Same guard for DupliquerListe. The rows it writes must not go through new-row
        /// propagation, because the copy routines place their own row in each period they touch.
        /// </summary>
        private Boolean _enDuplication;
        /// <summary>
        /// Loaded value records that had no DonneeValeurId and received a new one while the periods
        /// were built. The list is created in Initialiser before any period exists, passed to the
        /// save, and cleared only after a successful save.
        /// </summary>
        private List<DonneeValeurInstanceNuple> _listeDonneeValeurAjoutee;

        /// <summary>
        /// Runs once for the type. The descriptor it changes already exists at that point, because
        /// static field initializers run before a static constructor body.
        /// </summary>
        static ModifierValeurNupleModule()
        {
            DateDebutPeriodeApplicationSourceProperty.IsNullable = false;
        }

        /// <summary>
        /// Wires the module's handlers into the shared property and view descriptors, into the
        /// lookup bound to DateDebutPeriodeApplicationSource, and into the manager's save and
        /// command events. Most of these handlers read CurrentItem and its current period without
        /// null checks, so they rely on Initialiser having set CurrentEntity.
        /// </summary>
        public ModifierValeurNupleModule()
        {
            EstPlanComptableAgricoleProperty.Changed += EstPlanComptableAgricoleProperty_Changed;
            EstPlanComptableAgricoleProperty.Changing += EstPlanComptableAgricoleProperty_Changing;

            DateDebutPeriodeApplicationSourceProperty.Changed += DateDebutPeriodeApplicationSourceProperty_Changed;
            DateDebutPeriodeApplicationSourceProperty.Changing += DateDebutPeriodeApplicationSourceProperty_Changing;

            UIInstanceNupleDonneeDefinitionView.UIInstanceNupleDonneeDefinitionViewInstance.Initialized += UIInstanceNupleDonneeDefinitionViewInstance_Initialized;

            UIInstanceNuplePlanComptableView.ListePeriodeProperty.CurrentItemChange += ListePeriodeProperty_CurrentItemChange;

            UIInstanceNupleValeurView.UIInstanceNupleValeurViewInstance.SetDefaultValues += UIInstanceNupleValeurViewInstance_SetDefaultValues;
            UIInstanceNupleValeurView.UIInstanceNupleValeurViewInstance.Validating += UIInstanceNupleValeurViewInstance_Validating;
            UIInstanceNupleValeurView.UIInstanceNupleValeurViewInstance.Initialized += UIInstanceNupleValeurViewInstance_Initialized;

            UIInstanceNuplePeriodeView.ListeUIInstanceNupleValeurProperty.CurrentItemChange += ListeUIInstanceNupleValeurProperty_CurrentItemChange;

            // The lookup used here is the one registered for
            // DateDebutPeriodeApplicationSourceProperty. Its Initialize event fills the lookup
            // parameters through ModifierValeurNupleModule_Initialize.
            var periodeLookup = UIPeriodeApplicationLookupModule.LookupEvents[DateDebutPeriodeApplicationSourceProperty];
            periodeLookup.Initialize += ModifierValeurNupleModule_Initialize;

            Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
            Manager.PreviewCommandCanExecute += Manager_PreviewCommandCanExecute;
            Manager.SaveExecuted += Manager_SaveExecuted;

            _donneeCle = new Dictionary<Guid, String>();
        }

        /// <summary>
        /// Invoked on every Append command, for any value of EstMultivaluee, after the single-value
        /// handling has run.
        /// </summary>
        public System.Action ActionSuiteAjout
        {
            get; set;
        }

        #region Manager

        /// <summary>
        /// The save runs as a chain of dependent steps: key check, collection of modified row ids
        /// from both period lists, query of the version service, renewal of value ids, then the
        /// save itself. ListePeriodeParDefaut and _listeDonneeValeurAjoutee are handed to the save
        /// and emptied only when it succeeds, so a failed save sends them again next time.
        /// </summary>
        private void Manager_SaveExecuted(Object sender, ExecutedEventArgs e)
        {
            // A failing key check ends the save here with e.Success false; every later step needs
            // it to pass.
            e.Success = CheckBusinessResult(VerifierDonneeCle());
            if (e.Success)
            {
                // InfosGenerale always takes part. InfosAgricole is appended only when it has
                // periods, so both lists are saved whichever one is on screen.
                IEnumerable<UIInstanceNuplePeriodeView> listePeriode = CurrentItem.InfosGenerale.ListePeriode;
                if (!EnumerableHelper.IsNullOrEmpty(CurrentItem.InfosAgricole.ListePeriode))
                {
                    listePeriode = listePeriode.Concat(CurrentItem.InfosAgricole.ListePeriode);
                }

                var listeIdALivrer = ConstituerListeLigneInstanceNupleIdModifie(listePeriode);
                var businessResult = new BusinessResult();
                // The service receives the modified LigneInstanceNupleId list and the active
                // perimeter and answers with a result holding a list of ids. Its errors are merged
                // so that a failing query skips the rest.
                var listeIdParametrageEnCours = ServiceProviderHelper<IVersionParametrageService>
                    .Instance.ObtenirListeElementIdDansVersionEnCours(listeIdALivrer, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                businessResult.Merge(listeIdParametrageEnCours);

                if (CheckBusinessResult(businessResult))
                {
                    // Runs before the save so that the stored rows already carry their renewed
                    // value ids.
                    ReaffecterIdValeurInstanceNupleValeur(listePeriode, listeIdALivrer, listeIdParametrageEnCours.Value);

                    // Besides the whole item, the save receives the periods made by
                    // CreerPeriodeParDefaut and the value records that got an id while loading.
                    e.Success = CheckBusinessResult(NupleHelper.EnregistreUIInstanceNuplePeriodeView(CurrentItem, ListePeriodeParDefaut, _listeDonneeValeurAjoutee));
                    if (e.Success)
                    {
                        // Both lists are emptied only after a successful save, so the next save
                        // does not resend them.
                        ListePeriodeParDefaut.Clear();
                        _listeDonneeValeurAjoutee.Clear();

                        // The notification is queued and sent at once, and only after a successful
                        // save.
                        NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
                        NotificationManager.EnvoyerMessages();
                    }
                }
            }
        }

        /// <summary>
        /// From each modified period only, takes the LigneInstanceNupleId of every row that
        /// GetModifiedItems reports. A line changed in two periods yields two ids, since each
        /// period's copy has its own id. An empty list or unchanged periods give an empty list.
        /// </summary>
        private static IList<Guid> ConstituerListeLigneInstanceNupleIdModifie(IEnumerable<UIInstanceNuplePeriodeView> listePeriode)
        {
            IList<Guid> listeLigneIdModifie = new List<Guid>();
            foreach (var periode in listePeriode)
            {
                if (periode.IsModified)
                {
                    foreach (var valeur in UIInstanceNuplePeriodeView.ListeUIInstanceNupleValeurProperty.GetModifiedItems(periode.ListeUIInstanceNupleValeur))
                    {
                        listeLigneIdModifie.Add(valeur.LigneInstanceNupleId);
                    }
                }
            }

            return listeLigneIdModifie;
        }

        /// <summary>
        /// For each modified period, every row whose LigneInstanceNupleId is in the modified list
        /// but not in listeParametrageEnCours gets a new ValeurId on each entry of its four value
        /// lists. The new ids are set without starting an edit. Example: modified ids {A, B} and
        /// returned ids {A}: row B gets new value ids and A keeps its own. With an empty returned
        /// list, both get new ids.
        /// </summary>
        private static void ReaffecterIdValeurInstanceNupleValeur(IEnumerable<UIInstanceNuplePeriodeView> listePeriodeToutPlanComptable,
                                                                  IList<Guid> listeIdElementModifie, List<Guid> listeParametrageEnCours)
        {
            foreach (var periode in listePeriodeToutPlanComptable)
            {
                if (periode.IsModified)
                {
                    foreach (var inv in periode.ListeUIInstanceNupleValeur)
                    {
                        if (listeIdElementModifie.Any(id => Equals(inv.LigneInstanceNupleId, id)))
                        {
                            if (listeParametrageEnCours.Count == 0 || !listeParametrageEnCours.Any(id => inv.LigneInstanceNupleId.Equals(id)))
                            {
                                inv.ListeBool.ForEach(b => b.SetValueWithoutEdit(UINupleBoolView.ValeurIdProperty, Guid.NewGuid()));
                                inv.ListeDate.ForEach(d => d.SetValueWithoutEdit(UINupleDateTimeNullableView.ValeurIdProperty, Guid.NewGuid()));
                                inv.ListeNum.ForEach(n => n.SetValueWithoutEdit(UINupleDoubleNullableView.ValeurIdProperty, Guid.NewGuid()));
                                inv.ListeString.ForEach(s => s.SetValueWithoutEdit(UINupleStringView.ValeurIdProperty, Guid.NewGuid()));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disables Append when EstMultivaluee is false and the current period already shows a
        /// visible row. Hidden rows, such as logically deleted ones, do not count.
        /// EstMultivaluee.Value is read directly, so it must hold a value. For other nuples the
        /// manager's answer stands.
        /// </summary>
        private void Manager_PreviewCommandCanExecute(Object sender, Lanlavik.Windows.Data.PreviewCommandEventArgs e)
        {
            if (e.Command.Equals(Lanlavik.Windows.Data.UIModuleManager.AppendCommand) && CurrentItem != null)
            {
                if (!CurrentItem.EstMultivaluee.Value)
                {
                    if (CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.ListeUIInstanceNupleValeur.Count(u => u.EstLigneVisible.GetValueOrDefault()) >= 1)
                    {
                        e.CanExecute = false;
                    }
                }
            }
        }

        /// <summary>
        /// Handles Cancel, Delete and Append before the manager runs them. A branch that sets
        /// e.CanExecute to false takes over the command. For Append with EstMultivaluee not true,
        /// the value AjoutMonovaluee returns decides whether the default append goes on.
        /// </summary>
        private void Manager_PreviewCommandExecuted(Object sender, PreviewCommandEventArgs e)
        {
            if (e.Command.Equals(Lanlavik.Windows.Data.UIModuleManager.CancelCommand))
            {
                // On Yes the default cancel is run here, and the current period's rows are sorted
                // again by OrdreLigne through TrierListe. On No nothing changes. In both cases
                // CanExecute ends false.
                if (DialogBox.ShowCancelingWarning() == MessageBoxResult.Yes)
                {
                    Manager.CancelExecutedDefault(this);
                    TrierListe(CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.ListeUIInstanceNupleValeur);
                }
                e.CanExecute = false;
            }

            if (e.Command.Equals(Lanlavik.Windows.Data.UIModuleManager.DeleteCommand))
            {
                // A row still being added is left to the default Delete with CanExecute untouched.
                // Only existing rows get the confirmation and the custom deletion below.
                if (!CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.ListeUIInstanceNupleValeur.CurrentItem.IsAdding)
                {
                    if (DialogBox.ShowDeletingWarning() == MessageBoxResult.Yes)
                    {
                        var datePeriodeSelectionnee = CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.DateDebutApplication.Value;

                        // Counts the periods of the selected plan that start before the selected
                        // one. The OrderBy has no effect on the count.
                        var listePeriodeSuperieure = CurrentItem.InfosPlanComptableSelectionne.ListePeriode
                            .Where(p => p.DateDebutApplication.Value.IsLessThan(datePeriodeSelectionnee)).OrderBy(p => p.DateDebutApplication.Value).Count();

                        // Physical deletion happens only when the selected period is the earliest
                        // one and EstLivree is explicitly false. In every other case, including a
                        // null EstLivree, the row is hidden. Example: periods P1 < P2 < P3 with P2
                        // selected give a count of 1, so the row is hidden in P2 and P3 and stays
                        // visible in P1.
                        if (listePeriodeSuperieure == 0 && CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.EstLivree.HasValue && !CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.EstLivree.Value)
                        {
                            // _estEnSuppressionLogique is false outside the else branch, so this
                            // call performs the physical removal.
                            SupprimerLigne(_estEnSuppressionLogique);
                        }
                        else
                        {
                            // The flag stays true across the deletion and the filter refresh.
                            // Validations triggered there then put back emptied key values instead
                            // of failing. The flag is reset right after.
                            _estEnSuppressionLogique = true;
                            SupprimerLigne(_estEnSuppressionLogique);
                            FilterValeurNonVisible();
                            _estEnSuppressionLogique = false;
                        }
                    }
                    e.CanExecute = false;
                }
            }

            if(e.Command.Equals(Lanlavik.Windows.Data.UIModuleManager.AppendCommand))
            {
                // != true treats a null EstMultivaluee like false. For such nuples the default
                // append runs only when no period has a visible row; otherwise the existing line
                // is reused.
                if (CurrentItem.Entity.EstMultivaluee != true)
                {
                    e.CanExecute = AjoutMonovaluee();
                    FilterValeurNonVisible();
                }
                // Invoked on every append command. It has no null check, so a handler must be
                // assigned before appending.
                ActionSuiteAjout();
            }
        }

        /// <summary>
        /// Walks the periods in list order and stops at the first visible row found in any of them,
        /// remembering its LigneId. If none is found, it returns true and the default append
        /// creates the single row. If one is found, it returns false and reuses the row with that
        /// LigneId in the current period: dates and numbers become null, booleans false, strings
        /// empty, and the row is made visible. A null row list in the current period skips the
        /// search and returns true.
        /// </summary>
        private Boolean AjoutMonovaluee()
        {
            Boolean ligneNonVisible = true;
            Guid elementVisibleId = Guid.Empty;
            _reaffecteValeurMonoExistante = false;
            if (CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.ListeUIInstanceNupleValeur != null)
            {
                foreach (var periode in CurrentItem.InfosPlanComptableSelectionne.ListePeriode)
                {
                    foreach (var element in periode.ListeUIInstanceNupleValeur)
                    {
                        if ((Boolean)element.EstLigneVisible)
                        {
                            elementVisibleId = element.LigneId;
                            ligneNonVisible = false;
                            break;
                        }
                    }

                    if (!ligneNonVisible)
                    {
                        break;
                    }
                }

                if (!ligneNonVisible)
                {
                    // This flag sends the next validated row through value propagation to later
                    // periods instead of new-row propagation. It is cleared at the start of each
                    // single-valued append.
                    _reaffecteValeurMonoExistante = true;
                    // The visible row may belong to another period. Only the row with the same
                    // LigneId in the current period is reused. When the current period has no such
                    // row, nothing is reused, but false is still returned.
                    var element = CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.ListeUIInstanceNupleValeur.FirstOrDefault(v => v.LigneId.IsEqual(elementVisibleId));

                    if (element != null)
                    {
                        foreach (UINupleDateTimeNullableView date in element.ListeDate)
                        {
                            // CheckEditState is called before each change so that the edit is
                            // tracked on that value entry.
                            date.CheckEditState();
                            date.Date = null;
                        }
                        foreach (UINupleBoolView booleen in element.ListeBool)
                        {
                            booleen.CheckEditState();
                            booleen.Booleen = false;
                        }
                        foreach (UINupleDoubleNullableView numerique in element.ListeNum)
                        {
                            numerique.CheckEditState();
                            numerique.Numeric = null;
                        }
                        foreach (UINupleStringView chaine in element.ListeString)
                        {
                            chaine.CheckEditState();
                            chaine.Chaine = String.Empty;
                        }

                        element.CheckEditState();
                        element.EstLigneVisible = true;
                    }
                }
            }

            return ligneNonVisible;
        }

        #endregion

        #region Events

        private void ListeUIInstanceNupleValeurProperty_CurrentItemChange(Object sender, Lanlavik.Windows.Data.PropertyDescription.CurrentItemChangeEventArgs<UIInstanceNupleValeurView> e)
        {
            ChangementLigne++;
        }

        /// <summary>
        /// Before the plan switch, the selected plan must pass its own validation and then the key
        /// check; either failure cancels the switch. A failing key check also moves the selected
        /// date to the period in error.
        /// </summary>
        private void EstPlanComptableAgricoleProperty_Changing(Object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<ItemOfEntity<UIInstanceNupleDonneeDefinition>, ModifierValeurNupleModule, Boolean> e)
        {
            if (e.EntityView.CurrentItem.InfosPlanComptableSelectionne.ValiderUpdatableObjectBase())
            {
                e.CancelValue = !CheckBusinessResult(VerifierDonneeCle());
            }
            else
            {
                e.CancelValue = true;
            }
        }

        /// <summary>
        /// The key map always describes the current period, so it is rebuilt whenever the current
        /// period changes.
        /// </summary>
        private void ListePeriodeProperty_CurrentItemChange(Object sender, Lanlavik.Windows.Data.PropertyDescription.CurrentItemChangeEventArgs<UIInstanceNuplePeriodeView> e)
        {
            MajDonneeCle();
        }

        private void UIInstanceNupleDonneeDefinitionViewInstance_Initialized(Object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<UIInstanceNupleDonneeDefinition, UIInstanceNupleDonneeDefinitionView> e)
        {
            // The if-else that follows is the whole body of this trigger check. On SetValues the
            // selected plan is left as it was; for other triggers it is set to InfosAgricole or
            // InfosGenerale according to EstPlanComptableAgricole.
            if(e.Trigger != Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.SetValues)
            if (EstPlanComptableAgricole)
            {
                e.EntityView.InfosPlanComptableSelectionne = e.EntityView.InfosAgricole;
            }
            else
            {
                e.EntityView.InfosPlanComptableSelectionne = e.EntityView.InfosGenerale;
            }
        }

        /// <summary>
        /// Fills the period lookup's parameters each time it initializes. It sets the type
        /// InstanceNuple and, as date list, the periods of the selected plan's entity, or an empty
        /// list when the plan has none. Only with the Update right on nuple values does it set
        /// MehtodeExecutee, which opens the period administration dialog.
        /// </summary>
        private void ModifierValeurNupleModule_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<ParamUIPeriodeApplication> e)
        {
            IEnumerable<IDateApplication> listeDateApplication = new List<IDateApplication>();

            e.Params.TypeDateApplication = EnumTypeDateApplication.InstanceNuple;

            if (!EnumerableHelper.IsNullOrEmpty(CurrentItem.InfosPlanComptableSelectionne.ListePeriode))
            {
                listeDateApplication = CurrentItem.InfosPlanComptableSelectionne.Entity.ListePeriode.Select(d => d);
            }

            e.Params.ListeDateApplication = listeDateApplication;

            if(CurrentItem.DroitModificationNupleValeur == RightType.Update)
            {
                e.Params.MehtodeExecutee = () => OuvrirFenetreDateAppli();
            }
        }

        /// <summary>
        /// Switching on gives InfosAgricole a default period when it has none, so the plan shown
        /// always has a period to edit. Switching off shows InfosGenerale as loaded.
        /// </summary>
        private void EstPlanComptableAgricoleProperty_Changed(Object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ItemOfEntity<UIInstanceNupleDonneeDefinition>, ModifierValeurNupleModule, Boolean> e)
        {
            if (e.CurrentValue)
            {
                if (EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItem.InfosAgricole.ListePeriode))
                {
                    e.EntityView.CurrentEntity.InfosAgricole.ListePeriode = new List<UIInstanceNuplePeriode>();
                    e.EntityView.CurrentEntity.InfosAgricole.ListePeriode.Add(CreerPeriodeParDefaut());
                }
                e.EntityView.CurrentItem.InfosPlanComptableSelectionne = e.EntityView.CurrentItem.InfosAgricole;
            }
            else
            {
                e.EntityView.CurrentItem.InfosPlanComptableSelectionne = e.EntityView.CurrentItem.InfosGenerale;
            }

            if (!EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItem.InfosPlanComptableSelectionne.ListePeriode))
            {
                // Setting DateTime.MinValue first turns the next assignment into a real change,
                // even when both plans share the current date. The Changed handler then moves to
                // that period and refreshes the filter, and the key map is rebuilt for the new
                // period.
                DateDebutPeriodeApplicationSource = DateTime.MinValue;
                DateDebutPeriodeApplicationSource = CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.DateDebutApplication;
                MajDonneeCle();
            }
        }

        /// <summary>
        /// Fills a row newly added to the current period of the selected plan. For each column, in
        /// ListeColonne order, one entry is appended to each of the four value lists, and only the
        /// list matching the column type gets a ValeurId. Every list therefore has one entry per
        /// column, and a column's value sits at its index. Example: columns [String, Bool] give
        /// ListeString [id with empty text, blank] and ListeBool [blank, id].
        /// </summary>
        private void UIInstanceNupleValeurViewInstance_SetDefaultValues(Object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<UIInstanceNupleValeur, UIInstanceNupleValeurView> e)
        {
            // The row belongs to the current period, starts visible and is not delivered.
            e.NewEntity.InstanceNupleId = CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.InstanceNupleId;
            e.NewEntity.EstLigneVisible = true;
            e.NewEntity.EstLigneLivree = false;

            for (Int32 i = 0; i < CurrentEntity.ListeColonne.Count; i++)
            {
                switch (CurrentEntity.ListeColonne[i].TypeDonneeDefinition)
                {
                    case EnumTypeDonnee.Decimal:
                    case EnumTypeDonnee.Entier:
                    case EnumTypeDonnee.Pourcentage:
                        e.NewEntity.ListeString.Add(new UINupleString());
                        e.NewEntity.ListeBool.Add(new UINupleBool());
                        e.NewEntity.ListeDate.Add(new UINupleDateTimeNullable());
                        e.NewEntity.ListeNum.Add(new UINupleDoubleNullable
                        {
                            ValeurId = Guid.NewGuid(),
                        });
                        break;

                    case EnumTypeDonnee.String:
                    case EnumTypeDonnee.TextEnrichi:
                        e.NewEntity.ListeString.Add(new UINupleString
                        {
                            Chaine = String.Empty,
                            ValeurId = Guid.NewGuid()
                        });
                        e.NewEntity.ListeBool.Add(new UINupleBool());
                        e.NewEntity.ListeDate.Add(new UINupleDateTimeNullable());
                        e.NewEntity.ListeNum.Add(new UINupleDoubleNullable());
                        break;

                    case EnumTypeDonnee.Bool:
                        e.NewEntity.ListeString.Add(new UINupleString());
                        e.NewEntity.ListeBool.Add(new UINupleBool
                        {
                            ValeurId = Guid.NewGuid()
                        });
                        e.NewEntity.ListeDate.Add(new UINupleDateTimeNullable());
                        e.NewEntity.ListeNum.Add(new UINupleDoubleNullable());
                        break;

                    case EnumTypeDonnee.Date:
                    case EnumTypeDonnee.DateTime:
                        e.NewEntity.ListeString.Add(new UINupleString());
                        e.NewEntity.ListeBool.Add(new UINupleBool());
                        e.NewEntity.ListeDate.Add(new UINupleDateTimeNullable{ValeurId = Guid.NewGuid()});
                        e.NewEntity.ListeNum.Add(new UINupleDoubleNullable());
                        break;
                }
            }

            e.NewEntity.LigneInstanceNupleId = Guid.NewGuid();
            e.NewEntity.LigneId = Guid.NewGuid();

            // ListeOrdreValeur must exist before the Validating handler looks for the order entry
            // of this row's new OrdreValeurNupleId.
            if (CurrentEntity.ListeOrdreValeur == null)
            {
                CurrentEntity.ListeOrdreValeur = new List<UIOrdreValeurNuple>();
            }
            e.NewEntity.OrdreValeurNupleId = Guid.NewGuid();

            // The new row is placed last. OrdreLigne is the largest existing OrdreLigne plus one,
            // or 1 in an empty period. Example: rows at 1, 2 and 5 give 6.
            var valeur = CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.ListeUIInstanceNupleValeur.WhereMax(o => o.OrdreLigne);
            e.NewEntity.OrdreLigne = valeur != null ? valeur.OrdreLigne.Value + 1 : 1;
        }

        /// <summary>
        /// Applies to loaded rows only, not to rows being added or SetValues initialisations. A row
        /// whose OrdreLigne is 0 takes it from the ListeOrdreValeur entry with the same LigneId, or
        /// gets -1 when there is none.
        /// </summary>
        private void UIInstanceNupleValeurViewInstance_Initialized(Object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<UIInstanceNupleValeur, UIInstanceNupleValeurView> e)
        {
            if (e.Trigger != Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.SetValues)
            {
                if (!e.EntityView.IsAdding)
                {
                    if (e.EntityView.OrdreLigne == 0)
                    {
                        e.EntityView.OrdreLigne = ObtenirOrdreLigne(e.EntityView.LigneId);
                    }
                }
            }
        }

        /// <summary>
        /// Row validation runs in order, each step only if the previous ones succeeded: required
        /// key values, rich text length, then side effects. The side effects add an order entry
        /// when ListeOrdreValeur lacks one for the row. They then propagate the row to other
        /// periods, unless propagation or duplication is already running.
        /// </summary>
        private void UIInstanceNupleValeurViewInstance_Validating(Object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<UIInstanceNupleValeur, UIInstanceNupleValeurView> e)
        {
            e.BusinessResult.Merge(ControlerObligationValeursDonneesCles(e.EntityView));

            if (e.BusinessResult.IsSuccess)
            {
                e.BusinessResult.Merge(ControlerLongueurTexteEnrichi(e.EntityView));
            }

            if (e.BusinessResult.IsSuccess)
            {
                if (CurrentItem.ListeOrdreValeur.FirstOrDefault(o => o.Id.IsEqual(e.EntityView.Entity.OrdreValeurNupleId)) == null)
                {
                    // The order entry takes the row's current OrdreLigne, which must hold a value
                    // for the cast, and the entity's perimeter.
                    CurrentItem.ListeOrdreValeur.AddEntity(ObtenirOrdreValeurNuple(e.EntityView.Entity, (Int32)e.EntityView.OrdreLigne, CurrentEntity.Perimetre));
                }

                if ((_reaffecteValeurMonoExistante) && !_enPropagation)
                {
                    // A reused single-value row pushes its new values to later periods. The
                    // current period's DateDebutApplication must hold a value.
                    PropagerValeurMonoExistante(e.EntityView, (DateTime)CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.DateDebutApplication);
                }
                else
                {
                    if (e.EntityView.IsAdding && !_enPropagation && !_enDuplication)
                    {
                        // Only a row being added, outside propagation and duplication, gets copies
                        // in every other period of the selected plan.
                        PropagerNouvelleLigne(e.EntityView, CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.InstanceNupleId, (DateTime)CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.DateDebutApplication);
                    }
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Periods created by CreerPeriodeParDefaut since loading or since the last successful
        /// save. They are passed to the save and cleared after it succeeds.
        /// </summary>
        public List<UIInstanceNuplePeriode> ListePeriodeParDefaut
        {
            get; set;
        }

        /// <summary>
        /// The result is Update only when the entity's EstPlanComptableAgricole is true, and None
        /// otherwise or with no entity. The DependOn attribute ties the value to that flag.
        /// </summary>
        [DependOn("CurrentItem.EstPlanComptableAgricole")]
        public RightType DroitPlanComptable
        {
            get
            {
                if (CurrentEntity != null && CurrentEntity.EstPlanComptableAgricole == true)
                {
                    return RightType.Update;
                }
                return RightType.None;
            }
        }

        /// <summary>
        /// Returns the nuple label followed by a localized suffix chosen by EstMultivaluee. Returns
        /// empty text while nothing is loaded.
        /// </summary>
        public String AffichageNomListe
        {
            get
            {
                if (CurrentItem != null && CurrentEntity != null)
                {
                    if (CurrentItem.EstMultivaluee.Value)
                    {
                        return CurrentEntity.NupleLibelle + " - " + ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.ModifierValeurNupleForm.Multivaluee");
                    }
                    return CurrentEntity.NupleLibelle + " - " + ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.ModifierValeurNupleForm.Monovaluee");
                }
                return "";
            }
        }

        /// <summary>
        /// Returns the STD resource text, a space and the perimeter label. Returns empty text while
        /// CurrentItem is null.
        /// </summary>
        public String AffichageNomPerimetre
        {
            get
            {
                if (CurrentItem != null)
                {
                    return ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.ModifierValeurNupleForm.STD") + " " + CurrentEntity.PerimetreLibelle;
                }
                return "";
            }
        }

        /// <summary>
        /// True when at least one loaded column has EstUnique set. It is set only in Initialiser
        /// and stays false when no columns were loaded.
        /// </summary>
        public Boolean EstValorisable { get; private set; }

        /// <summary>
        /// Backed by EstPlanComptableAgricoleProperty. Its Changing handler can refuse a switch,
        /// and its Changed handler swaps InfosPlanComptableSelectionne.
        /// </summary>
        public Boolean EstPlanComptableAgricole
        {
                get { return GetValue(EstPlanComptableAgricoleProperty); }
            set { SetValue(EstPlanComptableAgricoleProperty, value); }
        }

        /// <summary>
        /// Start date of the period on screen. Its Changing handler refuses a change while
        /// CurrentItem fails validation, and its Changed handler moves the period list to the
        /// matching period.
        /// </summary>
        public DateTime? DateDebutPeriodeApplicationSource
        {
            get { return GetValue(DateDebutPeriodeApplicationSourceProperty); }
            set { SetValue(DateDebutPeriodeApplicationSourceProperty, value); }
        }

        #endregion Properties

        #region methodes

        /// <summary>
        /// Builds a new entity for the selected nuple, with empty period lists in both plans and
        /// InfosAgricole flagged as such; a null param does nothing. Without columns, whether the
        /// call failed or returned none, the method ends and CurrentEntity is left as it was. Rows
        /// and periods are loaded only after the column order succeeds, because values are read by
        /// column position. If the column order fails, the entity is still assigned, but with no
        /// periods.
        /// </summary>
        public void Initialiser(ParamModifierValeurNupleForm param)
        {
            if (param != null)
            {
                ListePeriodeParDefaut = new List<UIInstanceNuplePeriode>();
                var entite = new UIInstanceNupleDonneeDefinition
                             {
                                 InfosAgricole = new UIInstanceNuplePlanComptable(),
                                 InfosGenerale = new UIInstanceNuplePlanComptable
                                                 {
                                                     ListePeriode = new List<UIInstanceNuplePeriode>()
                                                 }
                             };
                entite.InfosAgricole.ListePeriode = new List<UIInstanceNuplePeriode>();
                entite.InfosAgricole.EstPlanComptableAgricole = true;
                entite.NupleId = param.NupleSelectionne.Id;
                entite.Perimetre = param.NupleSelectionne.PerimetreId;
                entite.PerimetreLibelle = param.PerimetreLibelle;
                entite.NupleLibelle = param.NupleSelectionne.Libelle;
                entite.EstMultivaluee = param.NupleSelectionne.EstMultivaluee;
                entite.EstPlanComptableAgricole = param.NupleSelectionne.EstSurchargeablePlanComptableAgricole;

                // Created before DefinirListeInstanceEtValeur, which adds the value records it
                // gives new ids to.
                _listeDonneeValeurAjoutee = new List<DonneeValeurInstanceNuple>();
                var colonne = ServiceProviderHelper<IValorisationService>.Instance.ObtenirListeDonneeDefinitionDansNuplePourNupleId(param.NupleSelectionne.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                if (CheckBusinessResult(colonne) && !EnumerableHelper.IsNullOrEmpty(colonne.Value))
                {
                    entite.ListeColonne = colonne.Value;
                    EstValorisable = colonne.Value.Any(d => d.EstUnique);
                    // ObtenirOrdreColonne renumbers the columns and reorders ListeColonne, so it
                    // has to run before any row is built.
                    if (CheckBusinessResult(ObtenirOrdreColonne(param.NupleSelectionne.Id, entite)))
                    {
                        var ligneInstance = ServiceProviderHelper<IValorisationService>.Instance.ObtenirListeLigneInstanceNuple(param.NupleSelectionne.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);

                        if (CheckBusinessResult(ligneInstance) && !EnumerableHelper.IsNullOrEmpty(ligneInstance.Value))
                        {
                            entite.ListeLigneInstanceNuple = ligneInstance.Value;
                        }

                        // Errors are shown through CheckBusinessResult, and the entity is assigned
                        // whatever the outcome.
                        CheckBusinessResult(DefinirListeInstanceEtValeur(entite, param.NupleSelectionne.Id));
                    }

                    CurrentEntity = entite;

                    // InfosPlanComptableSelectionne can still be null at this point, hence the
                    // check before reading the current period.
                    if (CurrentItem.InfosPlanComptableSelectionne != null && !EnumerableHelper.IsNullOrEmpty(CurrentItem.InfosPlanComptableSelectionne.ListePeriode))
                    {
                        DateDebutPeriodeApplicationSource = CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.DateDebutApplication;

                        // This needs a selected chart with a current period, which the check above
                        // ensures.
                        TrierListe(CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.ListeUIInstanceNupleValeur);
                    }
                }
            }

        }

        /// <summary>
        /// Loads the nuple's instances and their values for the active perimeter. When the call
        /// fails or finds no instance, InfosGenerale gets one default period, so a new nuple always
        /// has a period to edit. Otherwise row orders are read for the authorised perimeters and
        /// turned into ListeOrdreValeur first, because DefinirListePeriodeEtValeur builds rows only
        /// when ListeOrdreValeur is not empty.
        /// </summary>
        private BusinessResult DefinirListeInstanceEtValeur(UIInstanceNupleDonneeDefinition entite, Guid nupleId)
        {
            var businessResult = new BusinessResult();

            var instance = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeInstanceNupleAvecValeur(nupleId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
            businessResult.Merge(instance);
            if (businessResult.IsSuccess && !EnumerableHelper.IsNullOrEmpty(instance.Value))
            {
                var ordreValeur = ServiceProviderHelper<IValorisationService>.Instance.ObtenirListeOrdreValeurNuple(nupleId, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                businessResult.Merge(ordreValeur);
                if (businessResult.IsSuccess && !EnumerableHelper.IsNullOrEmpty(ordreValeur.Value))
                {
                    DefinirOrdreValeur(entite, instance.Value, ordreValeur.Value);
                }

                DefinirListePeriodeEtValeur(entite, instance.Value);
            }
            else
            {
                entite.InfosGenerale.ListePeriode.Add(CreerPeriodeParDefaut());
            }

            return businessResult;
        }

        /// <summary>
        /// Builds ListeOrdreValeur from the order records sorted by OrdreLigne. Each record is
        /// linked to the first instance that owns a value with the same LigneInstanceNupleId, which
        /// supplies InstanceNupleId and LigneId. With no owner, InstanceNupleId is Guid.Empty and
        /// LigneId keeps its default.
        /// </summary>
        private static void DefinirOrdreValeur(UIInstanceNupleDonneeDefinition entite, List<InstanceNuple> listeInstanceNuple,  List<OrdreValeurNuple> listeOrdreValeurNuple)
        {
            entite.ListeOrdreValeur = new List<UIOrdreValeurNuple>();

            foreach (var item in listeOrdreValeurNuple.OrderBy(x => x.OrdreLigne).ToList()
                )
            {
                var instance = listeInstanceNuple.FirstOrDefault(i => i.ListeDonneeValeurInstanceNuple.Exists(d => Equals(d.LigneInstanceNupleId, item.LigneInstanceNupleId)));
                var uiOrdreValeur = new UIOrdreValeurNuple
                {
                    Id = item.Id,
                    InstanceNupleId = instance != null ? instance.Id : Guid.Empty,
                    PerimetreId = item.PerimetreId,
                    LigneInstanceNupleId = item.LigneInstanceNupleId,
                    OrdreLigne = item.OrdreLigne
                };
                if (instance != null)
                {
                    uiOrdreValeur.InstanceNupleId = instance.Id;

                    var valeur = instance.ListeDonneeValeurInstanceNuple.FirstOrDefault(d => Equals(d.LigneInstanceNupleId, item.LigneInstanceNupleId));
                    if (valeur != null)
                    {
                        uiOrdreValeur.LigneId = valeur.LigneId;
                    }
                }
                entite.ListeOrdreValeur.Add(uiOrdreValeur);
            }
        }

        /// <summary>
        /// Creates one period per instance and sends it to InfosAgricole or InfosGenerale according
        /// to the instance's own flag. Instances are taken latest start date first, so in each list
        /// the most recent period comes first.
        /// </summary>
        private void DefinirListePeriodeEtValeur(UIInstanceNupleDonneeDefinition entite, List<InstanceNuple> listeInstanceNuple)
        {
            foreach (var Instance in listeInstanceNuple.OrderByDescending(i => i.DateDebutApplication))
            {
                var uiPeriode = new UIInstanceNuplePeriode
                                {
                                    DateDebutApplication = Instance.DateDebutApplication,
                                    InstanceNupleId = Instance.Id,
                                    ListeUIInstanceNupleValeur = new List<UIInstanceNupleValeur>(),
                                    EstLivree = Instance.EstLivree
                                };

                if (!EnumerableHelper.IsNullOrEmpty(entite.ListeOrdreValeur))
                {
                    DefinirListeValeurPourPeriode(entite, Instance, uiPeriode);
                }

                if (Instance.EstPlanComptableAgricole)
                {
                    entite.InfosAgricole.ListePeriode.Add(uiPeriode);
                }
                else
                {
                    entite.InfosGenerale.ListePeriode.Add(uiPeriode);
                }
            }
        }

        /// <summary>
        /// A period's rows come from the order entries of its instance, in OrdreLigne order, not
        /// from the line list. The line with the same LigneId supplies EstLigneVisible and
        /// EstLigneLivree, and First requires that line to exist. Each of the row's value records,
        /// taken in ascending LigneId order, appends one entry to every value list, so that order
        /// sets the column index.
        /// </summary>
        private void DefinirListeValeurPourPeriode(UIInstanceNupleDonneeDefinition entite, InstanceNuple instance, UIInstanceNuplePeriode uiPeriode)
        {
            var listeLigneInstancenuple = entite.ListeLigneInstanceNuple.Where(x => x.InstanceNupleId.IsEqual(instance.Id)).ToList();

            var listeOrdreValeur = entite.ListeOrdreValeur != null ? entite.ListeOrdreValeur.Where(o => o.InstanceNupleId.Equals(instance.Id)).OrderBy(v => v.OrdreLigne).ToList() : new List<UIOrdreValeurNuple>();

            foreach (var ordreValeur in listeOrdreValeur)
            {
                var uiValeur = new UIInstanceNupleValeur();

                uiValeur.LigneInstanceNupleId = ordreValeur.LigneInstanceNupleId;
                uiValeur.InstanceNupleId = ordreValeur.InstanceNupleId;
                uiValeur.OrdreLigne = ordreValeur.OrdreLigne;
                uiValeur.OrdreValeurNupleId = ordreValeur.Id;
                uiValeur.LigneId = ordreValeur.LigneId;
                uiValeur.EstLigneVisible = listeLigneInstancenuple.First(l => l.LigneId.Equals(uiValeur.LigneId)).EstLigneVisible;
                uiValeur.EstLigneLivree = listeLigneInstancenuple.First(l => l.LigneId.Equals(uiValeur.LigneId)).EstLivree;

                uiValeur.ListeString = new List<UINupleString>();
                uiValeur.ListeBool = new List<UINupleBool>();
                uiValeur.ListeDate = new List<UINupleDateTimeNullable>();
                uiValeur.ListeNum = new List<UINupleDoubleNullable>();

                var listeDonneeValeurInstanceNuple = instance.ListeDonneeValeurInstanceNuple.FindAll(v => v.LigneInstanceNupleId.IsEqual(uiValeur.LigneInstanceNupleId));
                if (!EnumerableHelper.IsNullOrEmpty(instance.ListeDonneeValeurInstanceNuple) && !EnumerableHelper.IsNullOrEmpty(listeDonneeValeurInstanceNuple))
                {
                    foreach (DonneeValeurInstanceNuple valeur in listeDonneeValeurInstanceNuple.OrderBy(v => v.LigneId))
                    {
                        if (!valeur.DonneeValeurId.IsNullOrEmpty())
                        {
                            AjouterValeur(ref uiValeur, valeur);
                        }
                        else //Donnee ajoute lors du paramettrage precedent
                        {
                            // The new id is written onto the loaded record itself, and the same
                            // record is kept in _listeDonneeValeurAjoutee for the save.
                            valeur.DonneeValeurId = Guid.NewGuid();
                            AjouterValeur(ref uiValeur, valeur);
                            _listeDonneeValeurAjoutee.Add(valeur);
                        }
                    }
                }

                uiPeriode.ListeUIInstanceNupleValeur.Add(uiValeur);
            }
        }

        /// <summary>
        /// Appends exactly one entry to each of the four lists, which keeps them parallel. Only the
        /// list matching the record's type carries its ValeurId and value; the others get blank
        /// entries. A null ValeurBool becomes false, while null dates and decimals stay null. A
        /// type outside these cases appends nothing.
        /// </summary>
        private static void AjouterValeur(ref UIInstanceNupleValeur uiValeur, DonneeValeurInstanceNuple valeur)
        {
            switch (valeur.TypeDonneeDefinition)
            {
                case EnumTypeDonnee.String:
                case EnumTypeDonnee.TextEnrichi:
                    uiValeur.ListeString.Add(new UINupleString
                    {
                        ValeurId = valeur.DonneeValeurId,
                        Chaine = valeur.ValeurString
                    });
                    uiValeur.ListeBool.Add(new UINupleBool());
                    uiValeur.ListeNum.Add(new UINupleDoubleNullable());
                    uiValeur.ListeDate.Add(new UINupleDateTimeNullable());
                    break;

                case EnumTypeDonnee.Bool:
                    uiValeur.ListeString.Add(new UINupleString());
                    uiValeur.ListeBool.Add(new UINupleBool
                    {
                        ValeurId = valeur.DonneeValeurId,
                        Booleen = valeur.ValeurBool ?? false
                    });
                    uiValeur.ListeNum.Add(new UINupleDoubleNullable());
                    uiValeur.ListeDate.Add(new UINupleDateTimeNullable());
                    break;

                case EnumTypeDonnee.Date:
                case EnumTypeDonnee.DateTime:
                    uiValeur.ListeString.Add(new UINupleString());
                    uiValeur.ListeBool.Add(new UINupleBool());
                    uiValeur.ListeNum.Add(new UINupleDoubleNullable());
                    uiValeur.ListeDate.Add(new UINupleDateTimeNullable
                                           {
                                               ValeurId = valeur.DonneeValeurId,
                                               Date = valeur.ValeurDate != null ? (DateTime?)valeur.ValeurDate : null
                                           });

                    break;

                case EnumTypeDonnee.Decimal:
                case EnumTypeDonnee.Entier:
                case EnumTypeDonnee.Pourcentage:
                    uiValeur.ListeString.Add(new UINupleString());
                    uiValeur.ListeBool.Add(new UINupleBool());
                    uiValeur.ListeNum.Add(new UINupleDoubleNullable
                    {
                        ValeurId = valeur.DonneeValeurId,
                        Numeric = valeur.ValeurDecimal != null ? (Double?)valeur.ValeurDecimal : null
                    });
                    uiValeur.ListeDate.Add(new UINupleDateTimeNullable());
                    break;
            }
        }

        /// <summary>
        /// Fetches the column order for the authorised perimeters, sorts it by OrdreColonne and
        /// renumbers it from zero. Each new number is copied onto the ListeColonne entry with the
        /// same Id, and ListeColonne is then sorted by it. Example: stored orders 4, 9 and 12
        /// become 0, 1 and 2, so OrdreColonne also serves as the index into the value lists.
        /// Without order data a warning is shown, and the result is still a success if the call
        /// itself worked.
        /// </summary>
        private static BusinessResult ObtenirOrdreColonne(Guid nupleSelectionneId, UIInstanceNupleDonneeDefinition entite)
        {
            var businessResult = new BusinessResult();
            var uiDonneeDefinitionOrdreColonne = ServiceProviderHelper<IValorisationService>.Instance.ObtenirListeNupleDonneeDefinition(nupleSelectionneId, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise);

            businessResult.Merge(uiDonneeDefinitionOrdreColonne);
            if (uiDonneeDefinitionOrdreColonne.IsSuccess && !EnumerableHelper.IsNullOrEmpty(uiDonneeDefinitionOrdreColonne.Value))
            {
                entite.OrdreColonne = uiDonneeDefinitionOrdreColonne.Value.OrderBy(x => x.OrdreColonne).ToList();

                for (Int32 j = 0; j < entite.OrdreColonne.Count; j++)
                {
                    entite.OrdreColonne[j].OrdreColonne = j;

                    for (Int32 i = 0; i < entite.ListeColonne.Count; i++)
                    {
                        if (entite.ListeColonne[i].Id.IsEqual(entite.OrdreColonne[j].DonneeDefinitionId))
                        {
                            entite.ListeColonne[i].OrdreColonne = entite.OrdreColonne[j].OrdreColonne;
                            break;
                        }
                    }
                }
                entite.ListeColonne = entite.ListeColonne.OrderBy(x => x.OrdreColonne).ToList();
            }
            else
            {
                DialogBox.Warning("Aucun ordre de colonne détecté pour le nuple");
            }
            return businessResult;
        }

        /// <summary>
        /// Acts only when the current period passes validation. Its row list ends editing, and the
        /// default collection view over it is filtered to rows whose EstLigneVisible is true, which
        /// hides logically deleted rows. A failed validation leaves the previous filter in place.
        /// </summary>
        private void FilterValeurNonVisible()
        {
            if (CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.ValiderUpdatableObjectBase())
            {
                CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.ListeUIInstanceNupleValeur.EndEdit();
                var ec = CollectionViewSource.GetDefaultView(CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.ListeUIInstanceNupleValeur);
                ec.Filter = lv => ((UIInstanceNupleValeurView)lv).EstLigneVisible == true;
            }
        }

        /// <summary>
        /// Copies the row being added, through its UpdatingEntity, into every other period of the
        /// selected plan, sorted by start date. Example: periods P1 &lt; P2 &lt; P3 and a row added
        /// in P2 give a hidden copy in P1 and a visible one in P3. Each copy shares the source
        /// LigneId, so all periods see one logical line. Each copy also gets the new row's own
        /// LigneInstanceNupleId and OrdreValeurNupleId and fresh value ids.
        /// </summary>
        private void PropagerNouvelleLigne(UIInstanceNupleValeurView valeurView, Guid instanceNupleId, DateTime dateInstanceNuple)
        {
            _enPropagation = true;

            var nouvelleValeur = valeurView.UpdatingEntity;

            var listeInstanceNuple = CurrentItem.InfosPlanComptableSelectionne.ListePeriode.OrderBy(d => d.DateDebutApplication).ToList();

            foreach (var periode in listeInstanceNuple)
            {
                // A separate deep copy per period keeps the ids changed below from being shared
                // between periods.
                var valeur = Lanlavik.Data.CloneableManager.DeepCopy(nouvelleValeur);
                if (!periode.InstanceNupleId.IsEqual(instanceNupleId))
                {
                    // Periods that start strictly earlier get a hidden copy; periods on or after
                    // the source date show it.
                    if (periode.DateDebutApplication.IsLessThan(dateInstanceNuple))
                    {
                        valeur.EstLigneVisible = false;
                    }
                    else
                    {
                        valeur.EstLigneVisible = true;
                    }

                    // Add creates the period's own row. The source LigneId is written onto it
                    // without an edit so that it matches the line, and the ids the new row
                    // received are copied onto the clone before SetValues applies the clone.
                    var valeurUpdate = periode.ListeUIInstanceNupleValeur.Add();
                    valeurUpdate.SetValueWithoutEdit(UIInstanceNupleValeurView.LigneIdProperty, valeur.LigneId);
                    valeur.InstanceNupleId = periode.InstanceNupleId;
                    valeur.LigneInstanceNupleId = valeurUpdate.LigneInstanceNupleId;
                    valeur.OrdreValeurNupleId = valeurUpdate.OrdreValeurNupleId;

                    foreach (var b in valeur.ListeBool)
                    {
                        b.ValeurId = Guid.NewGuid();
                    }
                    foreach (var d in valeur.ListeDate)
                    {
                        d.ValeurId = Guid.NewGuid();
                    }
                    foreach (var n in valeur.ListeNum)
                    {
                        n.ValeurId = Guid.NewGuid();
                    }
                    foreach (var s in valeur.ListeString)
                    {
                        s.ValeurId = Guid.NewGuid();
                    }

                    valeurUpdate.SetValues(valeur);

                    // The copy takes the source row's OrdreLigne, so the line keeps the same
                    // position in every period.
                    valeurUpdate.OrdreLigne = valeurView.OrdreLigne;

                    // Only a copy that validates is committed with EndEdit.
                    if (UIValidationHelper.ValiderUpdatableObjectBase(valeurUpdate))
                    {
                        valeurUpdate.EndEdit();
                    }
                }
            }

            _enPropagation = false;
        }

        /// <summary>
        /// Pushes the values of the reused row into every period that starts strictly after
        /// dateInstanceNuple. Earlier periods and the source period are left alone. Example:
        /// editing in P2 updates P3 and P4 but not P1.
        /// </summary>
        private void PropagerValeurMonoExistante(UIInstanceNupleValeurView valeurView, DateTime dateInstanceNuple)
        {
            _enPropagation = true;

            var valeurMonoNuple = valeurView.UpdatingEntity;

            foreach (var periode in CurrentItem.InfosPlanComptableSelectionne.ListePeriode.Where(p => p.DateDebutApplication.Value.IsGreaterThan(dateInstanceNuple)))
            {
                var valeur = CloneableManager.DeepCopy(valeurMonoNuple);

                valeur.InstanceNupleId = periode.InstanceNupleId;
                // The existing row with the same LigneId keeps its own value ids, so the copy
                // updates its values in place. A later period missing that row is skipped.
                var valeurModifiee = periode.ListeUIInstanceNupleValeur.FirstOrDefault(inv => inv.LigneId.IsEqual(valeurView.LigneId));
                if (valeurModifiee == null)
                {
                    continue;
                }

                // Value ids are copied by position, so the later row's lists must be at least as
                // long as the source row's lists.
                var j = 0;
                foreach (var x in valeur.ListeBool)
                {
                    x.ValeurId = valeurModifiee.ListeBool[j].ValeurId;
                    j++;
                }
                j = 0;
                foreach (var x in valeur.ListeDate)
                {
                    x.ValeurId = valeurModifiee.ListeDate[j].ValeurId;
                    j++;
                }
                j = 0;
                foreach (var x in valeur.ListeNum)
                {
                    x.ValeurId = valeurModifiee.ListeNum[j].ValeurId;
                    j++;
                }
                j = 0;
                foreach (var x in valeur.ListeString)
                {
                    x.ValeurId = valeurModifiee.ListeString[j].ValeurId;
                    j++;
                }

                if (valeurModifiee != null)
                {
                    valeurModifiee.SetValues(valeur);
                    if (UIValidationHelper.ValiderUpdatableObjectBase(valeurModifiee))
                    {
                        valeurModifiee.EndEdit();
                    }
                }
            }

            _enPropagation = false;
        }

        /// <summary>
        /// Deletes the current row of the selected period, matched by LigneId in the other periods.
        /// Logical mode hides the row in the selected period and every later one, validating each.
        /// Physical mode removes it from every period together with its ListeOrdreValeur entry,
        /// wrapping each removal in CheckEditState and ValiderUpdatableObjectBase on the period.
        /// Periods without that LigneId are skipped.
        /// </summary>
        private void SupprimerLigne(Boolean estEnSuppressionLogique)
        {
            var periodeSelect = CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem;
            var datePeriodeSelectionnee = periodeSelect.DateDebutApplication.Value;
            var indiceValeurASupprimee = periodeSelect.ListeUIInstanceNupleValeur.CurrentItem.LigneId;

            if (estEnSuppressionLogique)
            {
                foreach (var periode in CurrentItem.InfosPlanComptableSelectionne.ListePeriode.Where(p => p.DateDebutApplication.Value.IsGreaterThanOrEqualTo(datePeriodeSelectionnee)).OrderBy(p => p.DateDebutApplication.Value))
                {
                    var valeur = periode.ListeUIInstanceNupleValeur.FirstOrDefault(e => e.LigneId.IsEqual(indiceValeurASupprimee));

                    if (valeur != null)
                    {
                        valeur.CheckEditState();
                        valeur.EstLigneVisible = false;
                        valeur.ValiderUpdatableObjectBase();
                    }
                }
            }
            else
            {
                foreach (var periode in CurrentItem.InfosPlanComptableSelectionne.ListePeriode)
                {
                    var valeur = periode.ListeUIInstanceNupleValeur.FirstOrDefault(e => e.LigneId.IsEqual(indiceValeurASupprimee));

                    if (valeur != null)
                    {
                        UIOrdreValeurNupleView ordreValeur = CurrentItem.ListeOrdreValeur.FirstOrDefault(o => o.Id.Equals(valeur.OrdreValeurNupleId));
                        if (ordreValeur != null)
                        {
                            periode.CheckEditState();
                            CurrentItem.ListeOrdreValeur.Remove(ordreValeur);
                            periode.ValiderUpdatableObjectBase();
                        }

                        periode.CheckEditState();
                        periode.ListeUIInstanceNupleValeur.Remove(valeur);
                        periode.ValiderUpdatableObjectBase();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds _donneeCle for the current period. For each row, the values of the EstUnique
        /// columns are read by index in OrdreColonne order and concatenated as invariant-culture
        /// text. Example: unique columns Code (String) and Actif (Bool) holding "A" and true give
        /// "ATrue".
        /// </summary>
        private void MajDonneeCle()
        {
            _donneeCle.Clear();
            if (!EnumerableHelper.IsNullOrEmpty(CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.ListeUIInstanceNupleValeur))
            {
                foreach (var ligne in CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.ListeUIInstanceNupleValeur)
                {
                    var donneeCle = String.Empty;
                    // The index starts at -1 so that the first column reads index 0. It advances
                    // for every column, unique or not, so it stays aligned with the value lists.
                    var indiceColonne = -1;
                    foreach (var colonne in CurrentItem.Entity.ListeColonne.OrderBy(c => c.OrdreColonne))
                    {
                        indiceColonne++;
                        if (colonne.EstUnique)
                        {
                            switch (colonne.TypeDonneeDefinition)
                            {
                                case EnumTypeDonnee.String:
                                    donneeCle = donneeCle + ligne.ListeString[indiceColonne].Chaine;
                                    break;

                                case EnumTypeDonnee.Bool:
                                    donneeCle = donneeCle + Convert.ToString(ligne.ListeBool[indiceColonne].Booleen, CultureInfo.InvariantCulture);
                                    break;

                                case EnumTypeDonnee.Date:
                                case EnumTypeDonnee.DateTime:
                                    donneeCle = donneeCle + Convert.ToString((ligne.ListeDate[indiceColonne].Date).Value, CultureInfo.InvariantCulture);
                                    break;

                                case EnumTypeDonnee.Decimal:
                                case EnumTypeDonnee.Entier:
                                case EnumTypeDonnee.Pourcentage:
                                    donneeCle = donneeCle + Convert.ToString(ligne.ListeNum[indiceColonne].Numeric, CultureInfo.InvariantCulture);
                                    break;
                            }
                        }
                    }

                    _donneeCle.Add(ligne.LigneInstanceNupleId, donneeCle);
                }
            }
        }

        /// <summary>
        /// Checks key uniqueness period by period over the entity lists of the selected plan,
        /// sorted by start date. Only visible rows count, and the map is reset for each period, so
        /// the same key may repeat across periods or in hidden rows. On the first error, the
        /// selected date moves to that period and the error is returned at once.
        /// </summary>
        private BusinessResult VerifierDonneeCle()
        {
            var businessResult = new BusinessResult();

            var donneeCle = new Dictionary<Guid, String>();

            if (!EnumerableHelper.IsNullOrEmpty(CurrentItem.InfosPlanComptableSelectionne.Entity.ListePeriode))
            {
                foreach (var periode in CurrentItem.InfosPlanComptableSelectionne.Entity.ListePeriode.OrderBy(d => d.DateDebutApplication).ToList())
                {
                    donneeCle.Clear();
                    if (!EnumerableHelper.IsNullOrEmpty(periode.ListeUIInstanceNupleValeur))
                    {
                        foreach (var ligne in periode.ListeUIInstanceNupleValeur)
                        {
                            if (ligne.EstLigneVisible == true)
                            {
                                businessResult.Merge(VerifierDonneeCleLigne(ligne, ref donneeCle));

                                if (!businessResult.IsSuccess)
                                {
                                    DateDebutPeriodeApplicationSource = periode.DateDebutApplication;
                                    return businessResult;
                                }
                            }
                        }
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Concatenates, as invariant-culture text, the value of each EstUnique column, walking
        /// columns in OrdreColonne order with a running index. An empty piece returns a
        /// required-value error. A key equal to one already recorded under another LigneId returns
        /// a uniqueness error; otherwise the key is stored under this row's LigneId. Example: two
        /// rows in one period both keyed "A1" with different LigneIds make the second fail. Without
        /// unique columns nothing is recorded.
        /// </summary>
        private BusinessResult VerifierDonneeCleLigne(UIInstanceNupleValeur ligneValeur, ref Dictionary<Guid, String> donneeCle)
        {
            var businessResult = new BusinessResult();

            var chaineCle = String.Empty;
            var indiceColonne = -1;
            var contientDonneCle = false;

            foreach (var colonne in CurrentEntity.ListeColonne.OrderBy(c => c.OrdreColonne))
            {
                indiceColonne++;
                if (colonne.EstUnique)
                {
                    contientDonneCle = true;
                    var valeurDonnee = "";

                    switch (colonne.TypeDonneeDefinition)
                    {
                        case EnumTypeDonnee.String:
                        case EnumTypeDonnee.TextEnrichi:
                            valeurDonnee = ligneValeur.ListeString[indiceColonne].Chaine;
                            break;

                        case EnumTypeDonnee.Bool:
                            valeurDonnee = Convert.ToString(ligneValeur.ListeBool[indiceColonne].Booleen, CultureInfo.InvariantCulture);
                            break;

                        case EnumTypeDonnee.Date:
                        case EnumTypeDonnee.DateTime:
                            valeurDonnee = Convert.ToString(ligneValeur.ListeDate[indiceColonne].Date, CultureInfo.InvariantCulture);
                            break;

                        case EnumTypeDonnee.Decimal:
                        case EnumTypeDonnee.Entier:
                        case EnumTypeDonnee.Pourcentage:
                            valeurDonnee = Convert.ToString(ligneValeur.ListeNum[indiceColonne].Numeric, CultureInfo.InvariantCulture);
                            break;
                    }

                    // Empty numbers and booleans convert to an empty string and are reported as
                    // missing. Empty dates do as well.
                    if (String.IsNullOrEmpty(valeurDonnee))
                    {
                        businessResult.AddError(BusinessErrorKindsApplicationParametree.DonneeObligatoire,
                                                BusinessErrorResApplicationParametree.DonneeCle.DonneesClesObligatoires);
                        return businessResult;
                    }

                    chaineCle = chaineCle + valeurDonnee;
                }
            }

            if (contientDonneCle)
            {
                if (donneeCle.Any(k => !k.Key.IsEqual(ligneValeur.LigneId) && String.Equals(k.Value, chaineCle)))
                {
                    businessResult.AddError(BusinessErrorKindsApplicationParametree.DonneeCleUnique, BusinessErrorResApplicationParametree.DonneeCle.DonneesClesUniques);
                    return businessResult;
                }

                if (donneeCle.ContainsKey(ligneValeur.LigneId))
                {
                    donneeCle[ligneValeur.LigneId] = chaineCle;
                }
                else
                {
                    donneeCle.Add(ligneValeur.LigneId, chaineCle);
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Only EstUnique columns of text, date and numeric types are checked; Bool columns are
        /// not. An empty value adds an error bound to that field, except during logical deletion,
        /// when the entity's value is written back into the view instead. The check stops at the
        /// first column in error.
        /// </summary>
        private BusinessResult ControlerObligationValeursDonneesCles(UIInstanceNupleValeurView valeurView)
        {
            var businessResult = new BusinessResult();

            int indiceColonne = -1;
            foreach (var donneeDefinition in CurrentItem.Entity.ListeColonne.OrderBy(c => c.OrdreColonne))
            {
                indiceColonne++;
                if (donneeDefinition.EstUnique)
                {
                    switch (donneeDefinition.TypeDonneeDefinition)
                    {
                        case EnumTypeDonnee.String:
                        case EnumTypeDonnee.TextEnrichi:
                            if (String.IsNullOrEmpty(valeurView.ListeString[indiceColonne].Chaine))
                            {
                                if (_estEnSuppressionLogique)
                                {
                                    valeurView.ListeString[indiceColonne].Chaine = valeurView.Entity.ListeString[indiceColonne].Chaine;
                                }
                                else
                                {
                                    businessResult.AddError(() => valeurView.ListeString[indiceColonne].Chaine, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.DonneeCle.DonneesClesObligatoires);
                                }
                            }
                            break;

                        case EnumTypeDonnee.Date:
                        case EnumTypeDonnee.DateTime:
                            if (!valeurView.ListeDate[indiceColonne].Date.HasValue)
                            {
                                if (_estEnSuppressionLogique)
                                {
                                    valeurView.ListeDate[indiceColonne].Date = valeurView.Entity.ListeDate[indiceColonne].Date;
                                }
                                else
                                {
                                    businessResult.AddError(() => valeurView.ListeDate[indiceColonne].Date, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.DonneeCle.DonneesClesObligatoires);
                                }
                            }
                            break;

                        case EnumTypeDonnee.Decimal:
                        case EnumTypeDonnee.Entier:
                        case EnumTypeDonnee.Pourcentage:
                            if (!valeurView.ListeNum[indiceColonne].Numeric.HasValue)
                            {
                                if (_estEnSuppressionLogique)
                                {
                                    valeurView.ListeNum[indiceColonne].Numeric = valeurView.Entity.ListeNum[indiceColonne].Numeric;
                                }
                                else
                                {
                                    businessResult.AddError(() => valeurView.ListeNum[indiceColonne].Numeric, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.DonneeCle.DonneesClesObligatoires);
                                }
                            }
                            break;
                    }
                }

                if (!businessResult.IsSuccess)
                {
                    break;
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Each TextEnrichi column's text is read at index OrdreColonne, which ObtenirOrdreColonne
        /// set to the column's position. Text longer than GeneralesRules.FormatTexteEnrichi
        /// characters adds an error for that column, and every over-long column adds its own.
        /// </summary>
        private BusinessResult ControlerLongueurTexteEnrichi(UIInstanceNupleValeurView valeurNuple)
        {
            var businessResult = new BusinessResult();

            foreach (var colonne in CurrentItem.Entity.ListeColonne.Where(c => c.TypeDonneeDefinition == EnumTypeDonnee.TextEnrichi))
            {
                if (valeurNuple.ListeString[colonne.OrdreColonne].Chaine.Length > GeneralesRules.FormatTexteEnrichi)
                {
                    businessResult.AddError(() => valeurNuple.ListeString[colonne.OrdreColonne].Chaine, BusinessErrorKindsApplicationParametree.RTFTailleLimite, BusinessErrorResApplicationParametree.ErreursCommunes.RTFTailleLimite);
                }
            }

            return businessResult;
        }

        #region Aide

        public ViewCommand AideEcranCommand
        { get { return GetValue(AideEcranCommandProperty); } }

        public static readonly ViewBase<ItemOfEntity<UIInstanceNupleDonneeDefinition>>.ViewCommandProperty<ModifierValeurNupleModule> AideEcranCommandProperty =
        new ViewBase<ItemOfEntity<UIInstanceNupleDonneeDefinition>>.ViewCommandProperty<ModifierValeurNupleModule>("AideEcranCommand", AideEcranCommandProperty_Execute);

        /// <summary>
        /// Static handler: shows the help page named by the form's help resource key.
        /// </summary>
        static void AideEcranCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ModifierValeurNupleModule> e)
        {
            FenetreAideHelper.AfficherAide("ApplicationParametree.Administrer.ModifierValeurNupleForm.AideEcran");
        }

        #endregion

        #region Date application

        /// <summary>
        /// The Changing and Changed handlers of both descriptors are attached in the instance
        /// constructor.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<UIInstanceNupleDonneeDefinition>>.ViewValueProperty<ModifierValeurNupleModule, Boolean> EstPlanComptableAgricoleProperty =
            new ViewBase<ItemOfEntity<UIInstanceNupleDonneeDefinition>>.ViewValueProperty<ModifierValeurNupleModule, Boolean>("EstPlanComptableAgricole");

        public static readonly ViewBase<ItemOfEntity<UIInstanceNupleDonneeDefinition>>.ViewValueProperty<ModifierValeurNupleModule, DateTime?> DateDebutPeriodeApplicationSourceProperty =
            new ViewBase<ItemOfEntity<UIInstanceNupleDonneeDefinition>>.ViewValueProperty<ModifierValeurNupleModule, DateTime?>("DateDebutPeriodeApplicationSource");

        /// <summary>
        /// Refuses a period change while CurrentItem fails validation, so pending edits are not
        /// left behind in a period that is no longer shown.
        /// </summary>
        private void DateDebutPeriodeApplicationSourceProperty_Changing(Object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<ItemOfEntity<UIInstanceNupleDonneeDefinition>, ModifierValeurNupleModule, DateTime?> e)
        {
            e.CancelValue = !CurrentItem.ValiderUpdatableObjectBase();
        }

        /// <summary>
        /// Moves the current period to the first one whose DateDebutApplication equals the new
        /// value, then refreshes the visible-row filter for that period.
        /// </summary>
        private void DateDebutPeriodeApplicationSourceProperty_Changed(Object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ItemOfEntity<UIInstanceNupleDonneeDefinition>, ModifierValeurNupleModule, DateTime?> e)
        {
            e.EntityView.CurrentItem.InfosPlanComptableSelectionne.ListePeriode.MoveCurrentToFirst(P => P.DateDebutApplication.IsEqualTo(e.CurrentValue));
            FilterValeurNonVisible();
        }

        public void SelectionnerPeriodeApplication(DateTime? datePeriodeSelectionnee)
        {
            //on reaffecte forcement la valeur car la date peut provenir du modele de parametrage.
            if (datePeriodeSelectionnee.HasValue)
            {
                // The first assignment makes the second one a real change, so the Changed handler
                // runs even when the same date is chosen again. A null date is ignored.
                DateDebutPeriodeApplicationSource = DateTime.MinValue;
                DateDebutPeriodeApplicationSource = datePeriodeSelectionnee;
            }
        }

        /// <summary>
        /// Callback from the period administration dialog. Additions are applied first, then date
        /// changes, then deletions, each only when its list is not empty.
        /// </summary>
        public void ValiderAdministrerPeriodeNuple(IList<UIInstanceNuplePeriode> listeAjout, IList<UIInstanceNuplePeriode> listeModification, IList<UIInstanceNuplePeriode> listeSuppression)
        {
            if (!EnumerableHelper.IsNullOrEmpty(listeAjout))
            {
                AjouterListeInstanceNuplePeriode(listeAjout);
            }

            if (!EnumerableHelper.IsNullOrEmpty(listeModification))
            {
                ModifierListeInstanceNuplePeriode(listeModification);
            }

            if (!EnumerableHelper.IsNullOrEmpty(listeSuppression))
            {
                SupprimeListeInstanceNuplePeriode(listeSuppression);
            }
        }

        /// <summary>
        /// Removes the selected plan's periods whose InstanceNupleId is listed. It then removes
        /// every row that is not delivered and is hidden in all remaining periods. Candidates start
        /// as the hidden, undelivered rows of the first period, and each later period keeps only
        /// those also hidden there. Example: with P2 and P3 left, a row hidden in both goes, while
        /// a row hidden in P2 but visible in P3 stays.
        /// </summary>
        private void SupprimeListeInstanceNuplePeriode(IList<UIInstanceNuplePeriode> listeSuppression)
        {
            foreach (var suppr in listeSuppression)
            {
                var periode = CurrentItem.InfosPlanComptableSelectionne.ListePeriode.FirstOrDefault(p => p.InstanceNupleId.IsEqual(suppr.InstanceNupleId));
                if (periode != null)
                {
                    CurrentItem.InfosPlanComptableSelectionne.ListePeriode.Remove(periode);
                }
            }

            if (!EnumerableHelper.IsNullOrEmpty(CurrentEntity.ListeLigneInstanceNuple))
            {
                var listeLigneIdLivree = CurrentEntity.ListeLigneInstanceNuple.Where(l => l.EstLivree).Select(l => l.LigneId);
                // Quick test on the first remaining period: the walk below runs only if that
                // period holds a row whose LigneId is not delivered.
                if (CurrentItem.InfosPlanComptableSelectionne.ListePeriode[0].ListeUIInstanceNupleValeur.Where(v => !listeLigneIdLivree.Contains(v.LigneId)).Any())
                {
                    var listeLigneIdASupprimer = new List<Guid>();
                    var first = true;
                    foreach (var periode in CurrentItem.InfosPlanComptableSelectionne.ListePeriode)
                    {
                        if (first)
                        {
                            listeLigneIdASupprimer = (from v in periode.ListeUIInstanceNupleValeur
                                                      where !listeLigneIdLivree.Contains(v.LigneId) && !v.EstLigneVisible.Value
                                                      select v.LigneId).ToList();
                        }
                        else
                        {
                            listeLigneIdASupprimer = (from v in periode.ListeUIInstanceNupleValeur
                                                      where listeLigneIdASupprimer.Contains(v.LigneId) && !v.EstLigneVisible.Value
                                                      select v.LigneId).ToList();
                        }

                        first = false;
                    }

                    if (!EnumerableHelper.IsNullOrEmpty(listeLigneIdASupprimer))
                    {
                        foreach (var periode in CurrentItem.InfosPlanComptableSelectionne.ListePeriode)
                        {
                            periode.CheckEditState();
                            periode.ListeUIInstanceNupleValeur.RemoveRange(periode.ListeUIInstanceNupleValeur.Where(v => listeLigneIdASupprimer.Contains(v.LigneId)).ToList());
                            periode.ValiderUpdatableObjectBase();
                        }

                        // Order entries of the removed rows are dropped, except those belonging to
                        // the periods deleted above.
                        CurrentItem.ListeOrdreValeur.RemoveRange(CurrentItem.ListeOrdreValeur.Where(ov => listeLigneIdASupprimer.Contains(ov.LigneId) &&
                                                                                                     !listeSuppression.Select(s => s.InstanceNupleId).Contains(ov.InstanceNupleId)).ToList());
                    }
                }
            }
        }

        /// <summary>
        /// Only the start date changes. Periods are matched by InstanceNupleId, and unknown ones
        /// are ignored.
        /// </summary>
        private void ModifierListeInstanceNuplePeriode(IList<UIInstanceNuplePeriode> listeModification)
        {
            foreach (var modif in listeModification)
            {
                var periode = CurrentItem.InfosPlanComptableSelectionne.ListePeriode.FirstOrDefault(p => p.InstanceNupleId.IsEqual(modif.InstanceNupleId));
                if (periode != null)
                {
                    periode.CheckEditState();
                    periode.DateDebutApplication = modif.DateDebutApplication;
                }
            }
        }

        /// <summary>
        /// Les nouvelles dates d'application sont ajoutées avec leurs champs repris sur l'element sur lequel l'administration est lancée
        /// </summary>
        /// <param name="listeAjout">periode a ajouter</param>
        private void AjouterListeInstanceNuplePeriode(IList<UIInstanceNuplePeriode> listeAjout)
        {
            // Each typed value entry of every row gets a fresh ValeurId, indexed by the column's
            // OrdreColonne, so the new period shares no value ids with the data it came from. Each
            // row also gets an order entry whose OrdreLigne comes from the existing entry with the
            // same LigneId, or -1 when there is none. The period is added without becoming
            // current.
            foreach (var instance in listeAjout)
            {
                var i = 1;
                foreach (var ligneInstance in instance.ListeUIInstanceNupleValeur)
                {
                    foreach (var colonne in CurrentEntity.ListeColonne)
                    {
                        switch (colonne.TypeDonneeDefinition)
                        {
                            case EnumTypeDonnee.String:
                            case EnumTypeDonnee.TextEnrichi:
                                ligneInstance.ListeString[colonne.OrdreColonne].ValeurId = Guid.NewGuid();
                                break;

                            case EnumTypeDonnee.Bool:
                                ligneInstance.ListeBool[colonne.OrdreColonne].ValeurId = Guid.NewGuid();
                                break;

                            case EnumTypeDonnee.Date:
                            case EnumTypeDonnee.DateTime:
                                ligneInstance.ListeDate[colonne.OrdreColonne].ValeurId = Guid.NewGuid();
                                break;

                            case EnumTypeDonnee.Decimal:
                            case EnumTypeDonnee.Entier:
                            case EnumTypeDonnee.Pourcentage:
                                ligneInstance.ListeNum[colonne.OrdreColonne].ValeurId = Guid.NewGuid();
                                break;
                        }
                    }

                    i = ObtenirOrdreLigne(ligneInstance.LigneId);
                    CurrentItem.ListeOrdreValeur.AddEntity(ObtenirOrdreValeurNuple(ligneInstance, i, CurrentEntity.Perimetre));
                }
                CurrentItem.InfosPlanComptableSelectionne.ListePeriode.AddEntityWithoutMove(instance);
            }
        }

        /// <summary>
        /// Validates the module, then opens the period administration dialog only if the selected
        /// plan's period list validates. The dialog receives a deep copy of the periods sorted by
        /// date, so its changes reach the module only through ValiderAdministrerPeriodeNuple and
        /// SelectionnerPeriodeApplication.
        /// </summary>
        private void OuvrirFenetreDateAppli()
        {
            Validate(CultureInfo.CurrentUICulture);
            if (CurrentItem.InfosPlanComptableSelectionne.ListePeriode.Validate(CultureInfo.CurrentCulture))
            {
                var modeleParam = new ParamAdministrerPeriodeNupleForm
                {
                    ListeInstanceNuplePeriode = CloneableManager.DeepCopy((CurrentItem.InfosPlanComptableSelectionne.UpdatingEntity.ListePeriode.OrderBy(d => d.DateDebutApplication)).ToList()),
                    MethodeRetour = ValiderAdministrerPeriodeNuple,
                    MethodeSelectionDateApplication = SelectionnerPeriodeApplication,
                    EstModeConsultation = true
                };

                AdministrerPeriodeNupleFormProxy.Instance.ShowDialog(modeleParam);
            }
        }

        /// <summary>
        /// Creates a period starting at GeneralesRules.DateMin, with a new id and no rows, and
        /// records it in ListePeriodeParDefaut. That list must already exist, and Initialiser
        /// creates it.
        /// </summary>
        private UIInstanceNuplePeriode CreerPeriodeParDefaut()
        {
            var periode = new UIInstanceNuplePeriode
            {
                DateDebutApplication = GeneralesRules.DateMin,
                InstanceNupleId = Guid.NewGuid(),
                Libelle = "nouvelle instance",
                ListeUIInstanceNupleValeur = new List<UIInstanceNupleValeur>(),
                EstLivree = false,
            };

            ListePeriodeParDefaut.Add(periode);
            return periode;
        }

        #endregion

        #region Monter descendre ligne standard

        public static readonly ViewBase<ItemOfEntity<UIInstanceNupleDonneeDefinition>>.ViewCommandProperty<ModifierValeurNupleModule> MonterLigneStandardCommandProperty =
            new ViewBase<ItemOfEntity<UIInstanceNupleDonneeDefinition>>.ViewCommandProperty<ModifierValeurNupleModule>("MonterLigneStandardCommand", MonterLigneStandardCommandProperty_Execute, MonterLigneStandardCommandProperty_CanExecute);

        public static readonly ViewBase<ItemOfEntity<UIInstanceNupleDonneeDefinition>>.ViewCommandProperty<ModifierValeurNupleModule> DescendreLigneStandardCommandProperty =
            new ViewBase<ItemOfEntity<UIInstanceNupleDonneeDefinition>>.ViewCommandProperty<ModifierValeurNupleModule>("DescendreLigneStandardCommand", DescendreLigneStandardCommandProperty_Execute, DescendreLigneStandardCommandProperty_CanExecute);

        [DependOn("DateDebutPeriodeApplicationSource")]
        [DependOn("ChangementLigne")]
        [DependOn("EstPlanComptableAgricole")]
        public ViewCommand MonterLigneStandardCommand
        {
            get
            {
                return GetValue(MonterLigneStandardCommandProperty);
            }
        }

        /// <summary>
        /// Moving up is unavailable with no item, with no period, or when the current row is at
        /// position 0 or no row is current (position -1).
        /// </summary>
        private static void MonterLigneStandardCommandProperty_CanExecute(Object sender, ViewCommandCanExecuteEventArgs<ModifierValeurNupleModule> e)
        {
            if (e.EntityView.CurrentItem == null || EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItem.InfosPlanComptableSelectionne.ListePeriode)
                || e.EntityView.CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.ListeUIInstanceNupleValeur.CurrentPosition < 1)
            {
                e.CanExecute = false;
            }
            else
            {
                e.CanExecute = true;
            }
        }

        private static void MonterLigneStandardCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<ModifierValeurNupleModule> e)
        {
            e.EntityView.RepositionnerLigne(-1, e.EntityView.CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.ListeUIInstanceNupleValeur);
            e.EntityView.ChangementLigne++;
        }

        [DependOn("DateDebutPeriodeApplicationSource")]
        [DependOn("ChangementLigne")]
        [DependOn("EstPlanComptableAgricole")]
        public ViewCommand DescendreLigneStandardCommand
        {
            get
            {
                return GetValue(DescendreLigneStandardCommandProperty);
            }
        }

        /// <summary>
        /// Moving down is unavailable when the current row is the last one of the filtered view, at
        /// position FilteredCount - 1.
        /// </summary>
        private static void DescendreLigneStandardCommandProperty_CanExecute(Object sender, ViewCommandCanExecuteEventArgs<ModifierValeurNupleModule> e)
        {
            if (e.EntityView.CurrentItem == null || EnumerableHelper.IsNullOrEmpty(e.EntityView.CurrentItem.InfosPlanComptableSelectionne.ListePeriode)
                || e.EntityView.CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.ListeUIInstanceNupleValeur.CurrentPosition == e.EntityView.CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.ListeUIInstanceNupleValeur.FilteredCount - 1)
            {
                e.CanExecute = false;
            }
            else
            {
                e.CanExecute = true;
            }
        }

        private static void DescendreLigneStandardCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<ModifierValeurNupleModule> e)
        {
            // Unlike moving up, moving down first validates the current period.
            if (e.EntityView.CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.Validate(CultureInfo.CurrentUICulture))
            {
                e.EntityView.RepositionnerLigne(1, e.EntityView.CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.ListeUIInstanceNupleValeur);
                e.EntityView.ChangementLigne++;
            }
        }

        /// <summary>
        /// Swaps the current row with its neighbour; differentiel is -1 for up and +1 for down. The
        /// neighbour is taken from the visible rows sorted by OrdreLigne, at the current position
        /// plus differentiel. That matches the view when it is filtered to visible rows and sorted
        /// by OrdreLigne, as FilterValeurNonVisible and TrierListe make it. Nothing happens if
        /// CurrentItem fails validation.
        /// </summary>
        private void RepositionnerLigne(Int32 differentiel, ListView<UIInstanceNupleValeurView> listeValeurs)
        {
            if (CurrentItem.ValiderUpdatableObjectBase())
            {
                var element1 = listeValeurs.CurrentItem;
                var element2 = listeValeurs.Where(v => v.EstLigneVisible.GetValueOrDefault()).OrderBy(v => v.OrdreLigne).ToList()[listeValeurs.CurrentPosition + differentiel];

                // Swapping equal orders would change nothing, so the neighbour is shifted first.
                // Example: both rows at 3, moving up: the neighbour becomes 2, and the swap then
                // gives the current row 2 and the neighbour 3.
                if (element1.OrdreLigne == element2.OrdreLigne)
                {
                    element2.OrdreLigne =  element1.OrdreLigne + differentiel;
                }

                InverserLigne(element1, element2);

                TrierListe(listeValeurs);
            }
        }

        /// <summary>
        /// Clearing and re-adding the single ascending OrdreLigne sort makes the view sort again
        /// after orders change.
        /// </summary>
        private static void TrierListe(ListView<UIInstanceNupleValeurView> listeValeurs)
        {
            listeValeurs.SortDescriptions.Clear();
            listeValeurs.SortDescriptions.Add(new SortDescription("OrdreLigne", ListSortDirection.Ascending));
        }

        /// <summary>
        /// Swaps OrdreLigne between the two rows, committing each edit. It then copies the new
        /// values onto the ListeOrdreValeur entries found by OrdreValeurNupleId, but only when both
        /// entries exist.
        /// </summary>
        private void InverserLigne(UIInstanceNupleValeurView element1, UIInstanceNupleValeurView element2)
        {
            var ordreLigneTemp = (Int32)element1.OrdreLigne;

            element1.CheckEditState();
            element1.OrdreLigne = element2.OrdreLigne;
            element1.EndEdit();

            element2.CheckEditState();
            element2.OrdreLigne = ordreLigneTemp;
            element2.EndEdit();
            element2.OrdreLigne = ordreLigneTemp;

            var ordreValeurElement1 = CurrentItem.ListeOrdreValeur.FirstOrDefault(o => o.Id.Equals(element1.OrdreValeurNupleId));
            var ordreValeurElement2 = CurrentItem.ListeOrdreValeur.FirstOrDefault(o => o.Id.Equals(element2.OrdreValeurNupleId));

            if ((ordreValeurElement1 != null) && (ordreValeurElement2 != null))
            {
                ordreValeurElement1.CheckEditState();
                ordreValeurElement1.OrdreLigne = element1.OrdreLigne;
                ordreValeurElement1.EndEdit();

                ordreValeurElement2.CheckEditState();
                ordreValeurElement2.OrdreLigne = element2.OrdreLigne;
                ordreValeurElement2.EndEdit();
            }
        }

        /// <summary>
        /// The entry's Id is the row's OrdreValeurNupleId, which is how the Validating handler and
        /// SupprimerLigne find it again.
        /// </summary>
        private static UIOrdreValeurNuple ObtenirOrdreValeurNuple(UIInstanceNupleValeur valeur, Int32 ordreLigne, Guid perimetreId)
        {
            return new UIOrdreValeurNuple
            {
                Id = valeur.OrdreValeurNupleId,
                LigneInstanceNupleId = valeur.LigneInstanceNupleId,
                PerimetreId = perimetreId,
                OrdreLigne = ordreLigne,
                InstanceNupleId = valeur.InstanceNupleId,
                LigneId = valeur.LigneId
            };
        }

        /// <summary>
        /// Reads OrdreLigne from the first ListeOrdreValeur entry with this LigneId. It returns -1
        /// when there is none and 0 when that entry has no OrdreLigne. Every period's copy of a
        /// line shares the LigneId, so the first entry found, from whichever period, is used.
        /// </summary>
        private Int32 ObtenirOrdreLigne(Guid ligneId)
        {
            Int32 ordreLigne = -1;
            UIOrdreValeurNuple result = CurrentEntity.ListeOrdreValeur.FirstOrDefault(o => o.LigneId.IsEqual(ligneId));
            if (result != null)
            {
                ordreLigne = result.OrdreLigne.GetValueOrDefault();
            }
            return ordreLigne;
        }

        #endregion

        #region Dupliquer liste

        public static readonly ViewBase<ItemOfEntity<UIInstanceNupleDonneeDefinition>>.ViewCommandProperty<ModifierValeurNupleModule> DupliquerListeCommandProperty =
            new ViewBase<ItemOfEntity<UIInstanceNupleDonneeDefinition>>.ViewCommandProperty<ModifierValeurNupleModule>("DupliquerListeCommand", DupliquerListeCommandProperty_Execute, DupliquerListeCommandProperty_CanExecute);

        [DependOn("CurrentItem.InfosAgricole.ListePeriode.Count")]
        [DependOn("CurrentItem.InfosGenerale.ListePeriode.Count")]
        [DependOn("EstPlanComptableAgricole")]
        public ViewCommand DupliquerListeCommand
        {
            get
            {
                return GetValue(DupliquerListeCommandProperty);
            }
        }

        /// <summary>
        /// Needs more than one period across both plans together and a passing key check. The key
        /// check runs every time availability is evaluated and, when it fails, moves the selected
        /// date to the period in error.
        /// </summary>
        private static void DupliquerListeCommandProperty_CanExecute(Object sender, ViewCommandCanExecuteEventArgs<ModifierValeurNupleModule> e)
        {
            if ((e.EntityView.CurrentItem != null) &&
                (e.EntityView.CurrentItem.InfosAgricole.ListePeriode.Count + e.EntityView.CurrentItem.InfosGenerale.ListePeriode.Count > 1))
            {
                if (e.EntityView.CheckBusinessResult(e.EntityView.VerifierDonneeCle()))
                {
                    e.CanExecute = true;
                }
                else
                {
                    e.CanExecute = false;
                }
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// The key check runs again before the dialog opens.
        /// </summary>
        private static void DupliquerListeCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<ModifierValeurNupleModule> e)
        {
            if (e.EntityView.CheckBusinessResult(e.EntityView.VerifierDonneeCle()))
            {
                e.EntityView.OuvrirFenetreDupliquerListe();
            }
        }

        /// <summary>
        /// The dialog gets deep copies of both plans' periods, the current period to leave out, the
        /// plan that period belongs to, and whether InfosAgricole is offered. The chosen rows come
        /// back through DupliquerListe.
        /// </summary>
        private void OuvrirFenetreDupliquerListe()
        {

            var parametre = new ParamDupliquerListeForm
            {
                NupleLibelle = CurrentEntity.NupleLibelle,
                MethodeRetour = DupliquerListe,
            };

            parametre.ListePeriodeAgricole = Lanlavik.Data.CloneableManager.DeepCopy(CurrentEntity.InfosAgricole.ListePeriode);
            parametre.ListePeriodeGeneral = Lanlavik.Data.CloneableManager.DeepCopy(CurrentEntity.InfosGenerale.ListePeriode);
            parametre.PeriodeAExclure = Lanlavik.Data.CloneableManager.DeepCopy(CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.Entity);
            parametre.EstPlanComptaleAgricolePeriodeAExclure = EstPlanComptableAgricole;
            parametre.PlanComptableAgricoleDisponible = CurrentEntity.EstPlanComptableAgricole == true;

            DupliquerListeFormProxy.Instance.ShowDialog(parametre);
        }

        /// <summary>
        /// Runs only for a non-empty selection that the user confirms. Rows from the plan on screen
        /// overwrite matching lines; rows from the other plan replace every line from the selected
        /// period on. The filter is refreshed afterwards. _enDuplication stays true throughout, so
        /// rows validated during the copy skip new-row propagation.
        /// </summary>
        public void DupliquerListe(IList<UIInstanceNupleValeur> valeurARecopier, Boolean estPlanComptableAgricole)
        {
            _enDuplication = true;

            if (!EnumerableHelper.IsNullOrEmpty(valeurARecopier) && DialogBox.ShowMessage(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DupliquerListeForm.InformationSuppression"), System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
            {
                var datePeriodeselectionnee = CurrentItem.InfosPlanComptableSelectionne.ListePeriode.CurrentItem.DateDebutApplication.Value;

                if (CurrentItem.InfosPlanComptableSelectionne.EstPlanComptableAgricole == estPlanComptableAgricole)
                {
                    DupliquerPlaComptableIdentique(valeurARecopier, datePeriodeselectionnee);
                }
                else
                {
                    DupliquerVersAutrePlanComptable(valeurARecopier, datePeriodeselectionnee);
                }

                FilterValeurNonVisible();
            }

            _enDuplication = false;
        }

        /// <summary>
        /// For the selected period and each later one, every row whose LigneId matches a copied row
        /// takes the copied values. It keeps its own LigneInstanceNupleId, OrdreValeurNupleId and
        /// value ids, indexed by OrdreColonne, and gets the period's InstanceNupleId. Earlier
        /// periods are untouched. Example: copying line L onto P2 and P3 changes L's values there
        /// while every id stays the same.
        /// </summary>
        private void DupliquerPlaComptableIdentique(IList<UIInstanceNupleValeur> valeurARecopier, DateTime datePeriodeselectionnee)
        {
            foreach (var periode in CurrentItem.InfosPlanComptableSelectionne.ListePeriode.Where(p => p.DateDebutApplication.IsGreaterThanOrEqualTo(datePeriodeselectionnee)))
            {
                foreach (var valeurAModifier in periode.ListeUIInstanceNupleValeur)
                {
                    foreach (var valeurARemplacer in valeurARecopier)
                    {
                        if (valeurAModifier.LigneId.IsEqual(valeurARemplacer.LigneId))
                        {
                            UIInstanceNupleValeur clone = CloneableManager.DeepCopy(valeurARemplacer);
                            clone.LigneInstanceNupleId = valeurAModifier.LigneInstanceNupleId;
                            clone.OrdreValeurNupleId = valeurAModifier.OrdreValeurNupleId;

                            foreach (var colonne in CurrentEntity.ListeColonne)
                            {
                                switch (colonne.TypeDonneeDefinition)
                                {
                                    case EnumTypeDonnee.String:
                                    case EnumTypeDonnee.TextEnrichi:
                                        clone.ListeString[colonne.OrdreColonne].ValeurId = valeurAModifier.ListeString[colonne.OrdreColonne].ValeurId;
                                        break;

                                    case EnumTypeDonnee.Bool:
                                        clone.ListeBool[colonne.OrdreColonne].ValeurId = valeurAModifier.ListeBool[colonne.OrdreColonne].ValeurId;
                                        break;

                                    case EnumTypeDonnee.Date:
                                    case EnumTypeDonnee.DateTime:
                                        clone.ListeDate[colonne.OrdreColonne].ValeurId = valeurAModifier.ListeDate[colonne.OrdreColonne].ValeurId;
                                        break;

                                    case EnumTypeDonnee.Decimal:
                                    case EnumTypeDonnee.Entier:
                                    case EnumTypeDonnee.Pourcentage:
                                        clone.ListeNum[colonne.OrdreColonne].ValeurId = valeurAModifier.ListeNum[colonne.OrdreColonne].ValeurId;
                                        break;
                                }
                            }

                            clone.InstanceNupleId = periode.InstanceNupleId;
                            valeurAModifier.SetValues(clone);
                            // On a failed validation the row is left without EndEdit, and both
                            // breaks move on to the period's next row.
                            if (!valeurAModifier.ValiderUpdatableObjectBase())
                            {
                                break;
                            }

                            valeurAModifier.EndEdit();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each copied row first gets a fresh LigneId, written on the caller's list items, so it
        /// cannot match a line already in this plan. Every existing row from the selected period on
        /// is hidden. Each copy is then added to every period, hidden before the selected date and
        /// visible from it, with a new LigneInstanceNupleId and new value ids per period. Example:
        /// P1 &lt; P2 &lt; P3 with P2 selected: the old rows are hidden in P2 and P3, and the
        /// copies are hidden in P1 and visible in P2 and P3.
        /// </summary>
        private void DupliquerVersAutrePlanComptable(IList<UIInstanceNupleValeur> valeurARecopier, DateTime datePeriodeselectionnee)
        {
            foreach (var valeur in valeurARecopier)
            {
                valeur.LigneId = Guid.NewGuid();
            }

            foreach (var periode in CurrentItem.InfosPlanComptableSelectionne.ListePeriode.Where(p => p.DateDebutApplication.IsGreaterThanOrEqualTo(datePeriodeselectionnee)))
            {
                foreach (var valeur in periode.ListeUIInstanceNupleValeur)
                {
                    valeur.CheckEditState();
                    valeur.EstLigneVisible = false;
                    valeur.ValiderUpdatableObjectBase();
                }
            }

            foreach (var periode in CurrentItem.InfosPlanComptableSelectionne.ListePeriode)
            {
                foreach (var valeurARemplacer in valeurARecopier)
                {
                    UIInstanceNupleValeur clone = CloneableManager.DeepCopy(valeurARemplacer);
                    // Periods before the selected date still get a copy, hidden, so the line
                    // exists in every period.
                    if (periode.DateDebutApplication.Value.IsLessThan(datePeriodeselectionnee))
                    {
                        clone.EstLigneVisible = false;
                    }

                    clone.InstanceNupleId = periode.InstanceNupleId;
                    clone.LigneInstanceNupleId = Guid.NewGuid();

                    foreach (var b in clone.ListeBool)
                    {
                        b.ValeurId = Guid.NewGuid();
                    }
                    foreach (var d in clone.ListeDate)
                    {
                        d.ValeurId = Guid.NewGuid();
                    }
                    foreach (var n in clone.ListeNum)
                    {
                        n.ValeurId = Guid.NewGuid();
                    }
                    foreach (var s in clone.ListeString)
                    {
                        s.ValeurId = Guid.NewGuid();
                    }

                    var valeurUpdate = periode.ListeUIInstanceNupleValeur.Add();
                    // The new LigneInstanceNupleId is set without an edit before SetValues applies
                    // the rest of the clone.
                    valeurUpdate.SetValueWithoutEdit(UIInstanceNupleValeurView.LigneInstanceNupleIdProperty, clone.LigneInstanceNupleId);
                    valeurUpdate.SetValues(clone);

                    if (valeurUpdate.ValiderUpdatableObjectBase())
                    {
                        valeurUpdate.EndEdit();
                    }
                }
            }
        }

        #endregion

        #region NotificationManager

        /// <summary>
        /// Created on the first read of NotificationManager and kept for the module's lifetime.
        /// </summary>
        private NotificationManager _notificationManager;

        /// <summary>
        /// Utilisé pour l'envoi des notifications métier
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
        #endregion
        #endregion Methodes
    }
}
