/*
 * Runs a grid for entering quantity values per analytic activity and per exercise, fed by a
 * companion list of quantity models whose selected model decides which rows the grid shows. Load
 * and refresh read the current dossier and default exercise, fetch the models, map each exercise
 * type to an exercise, then build the UI models (or one dynamic model when the dossier has none)
 * and an activity tree per exercise, stored in _listeArbreParExercice for later steps. A value
 * edited in the shown grid pushes its difference into the group total, the global total and the
 * auto-cumulated parent activity cells. Saving sends entered and cumulated values to the service,
 * writes the returned values back into the shown grid and into every model's rows, updates the
 * activity cache and sends a notification. Edits and saves read the per-exercise trees, so a load
 * has to succeed before either of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ListeModeleQuantite;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieValeurQuantite;
using CelluleValeurQuantiteUIView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieValeurQuantite.CelluleValeurQuantiteUIView;
using LigneActiviteUIView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieValeurQuantite.LigneActiviteUIView;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Rows are LigneActiviteUI entities viewed through LigneActiviteUIView; each row's
    /// ListeCellule holds cells keyed by QuantiteId and ExerciceId, which is how every
    /// synchronisation step below finds the cell to change.
    /// </summary>
    public class SaisieValeurQuantiteModule : UIListModule<LigneActiviteUI, LigneActiviteUIView>,
                                              ISaisieValeurQuantite,
        INotificationModule
    {
        /// <summary>
        /// Binds the view command to its static execute handler; the instance property below only
        /// reads the command back from the module's value store.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieValeurQuantiteModule> SaisieExerciceAnterieursCommandProperty =
            new ViewCommandProperty<SaisieValeurQuantiteModule>(
                "SaisieExerciceAnterieursCommand",
                SaisieExerciceAnterieursCommandProperty_Execute);

        public ViewCommand SaisieExerciceAnterieursCommand
        {
            get
            {
                return GetValue(SaisieExerciceAnterieursCommandProperty);
            }
        }

        /// <summary>
        /// Flips the flag that allows entry on earlier exercises. It then makes every cell of the
        /// shown rows re-evaluate its dependent properties, because cells only see the new flag
        /// value after ActualiserDependOn.
        /// </summary>
        private static void SaisieExerciceAnterieursCommandProperty_Execute(
            object sender, ViewCommandExecutedEventArgs<SaisieValeurQuantiteModule> e)
        {
            e.EntityView.EstSaisiePossibleSurExerciceAnterieur =
                !e.EntityView.EstSaisiePossibleSurExerciceAnterieur;

            // Only the rows currently in the grid are refreshed; rows of models that are not
            // selected keep their old state until they are loaded again.
            foreach (var ligne in e.EntityView.CurrentItems)
            {
                foreach (var cellule in ligne.ListeCellule)
                {
                    cellule.ActualiserDependOn();
                }
            }
        }

        /// <summary>
        /// Set while the UI models are built: true when the dossier has no stored model and a
        /// single model is generated from the axes, false otherwise.
        /// </summary>
        public static readonly ViewValueProperty<SaisieValeurQuantiteModule, bool> EstModeleDynamiqueProperty =
            new ViewValueProperty<SaisieValeurQuantiteModule, bool>("EstModeleDynamique");
        public bool EstModeleDynamique
        {
            get
            {
                return GetValue(EstModeleDynamiqueProperty);
            }
            set
            {
                SetValue(EstModeleDynamiqueProperty, value);
            }
        }

        /// <summary>
        /// Filled from the default UI context at each load; every data provider and service call in
        /// this module is scoped by it.
        /// </summary>
        public static readonly ViewValueProperty<SaisieValeurQuantiteModule, Guid> DossierIdProperty =
            new ViewValueProperty<SaisieValeurQuantiteModule, Guid>("DossierId");
        public Guid DossierId
        {
            get
            {
                return GetValue(DossierIdProperty);
            }
            set
            {
                SetValue(DossierIdProperty, value);
            }
        }

        /// <summary>
        /// The dossier's default exercise, re-read at each load. Quantities and activities for the
        /// grid, the exercise mapping and the save all use it as the reference exercise.
        /// </summary>
        public static readonly ViewValueProperty<SaisieValeurQuantiteModule, Guid> ExerciceIdProperty =
            new ViewValueProperty<SaisieValeurQuantiteModule, Guid>("ExerciceId");
        public Guid ExerciceId
        {
            get
            {
                return GetValue(ExerciceIdProperty);
            }
            set
            {
                SetValue(ExerciceIdProperty, value);
            }
        }

        /// <summary>
        /// Activity tree per exercise id, replaced only when ChargerListeModeleQuantiteUI succeeds
        /// with at least one model. It stays null until then, and the edit, save and
        /// synchronisation paths index it directly, so they need a prior successful load.
        /// </summary>
        private Dictionary<Guid, ArbreActivite> _listeArbreParExercice;

        /// <summary>
        /// Starts false in the constructor and is changed only by SaisieExerciceAnterieursCommand
        /// in this module.
        /// </summary>
        public static readonly ViewValueProperty<SaisieValeurQuantiteModule, bool> EstSaisiePossibleSurExerciceAnterieurProperty =
            new ViewValueProperty<SaisieValeurQuantiteModule, bool>("EstSaisiePossibleSurExerciceAnterieur");

        public bool EstSaisiePossibleSurExerciceAnterieur
        {
            get
            {
                return GetValue(EstSaisiePossibleSurExerciceAnterieurProperty);
            }
            set
            {
                SetValue(EstSaisiePossibleSurExerciceAnterieurProperty, value);
            }
        }

        /// <summary>
        /// Code of the default exercise, set at each load; the form title is built from it.
        /// </summary>
        public static readonly ViewValueProperty<SaisieValeurQuantiteModule, string> ExerciceCodeAlphaProperty =
            new ViewValueProperty<SaisieValeurQuantiteModule, string>("ExerciceCodeAlpha");

        public string ExerciceCodeAlpha
        {
            get
            {
                return GetValue(ExerciceCodeAlphaProperty);
            }
            set
            {
                SetValue(ExerciceCodeAlphaProperty, value);
            }
        }

        /// <summary>
        /// DependOn makes the title get re-read when ExerciceCodeAlpha changes. The code is passed
        /// as the format argument of the resource string.
        /// </summary>
        [DependOn("ExerciceCodeAlpha")]
        public string TitreFormulaire
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieValeurQuantiteForm.FormTitle", ExerciceCodeAlpha);
            }
        }

        /// <summary>
        /// Created on first access through the NotificationManager property, never in the
        /// constructor.
        /// </summary>
        private NotificationManager _notificationManager;

        /// <summary>
        /// Companion module holding the quantity models; the grid's rows come from its selected
        /// model and its selection events drive loading and saving here.
        /// </summary>
        public ListeModeleQuantiteModule ListeModeleQuantiteModule
        {
            get
            {
                return InstanceFor<ListeModeleQuantiteModule>(ListeModeleQuantiteModule.Description);
            }
        }

        /// <summary>
        /// The constructor wires every event this module depends on: manager load, save, refresh
        /// and command preview, the companion module's selection events and the static cell value
        /// change.
        /// </summary>
        public SaisieValeurQuantiteModule()
            : base()
        {
            // Backup mode is set to Modify before the handlers are attached.
            BackupType = Data.BackupType.Modify;
            // Entry on earlier exercises starts disabled; the command toggles it afterwards.
            EstSaisiePossibleSurExerciceAnterieur = false;

            // Registers this module as owner of the companion list before its selection events are
            // subscribed.
            ListeModeleQuantiteModule.InitializeModuleOwner(this);

            // Load and refresh both end up in ChargerListeModeleQuantite with forced reload; save
            // goes to SauverListeValeur; command preview intercepts the append command.
            Manager.LoadExecuted += new EventHandler<ExecutedEventArgs>(Manager_LoadExecuted);
            ((UIModuleManager)Manager).SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
            ((UIModuleManager)Manager).RefreshExecuted += new EventHandler<ExecutedEventArgs>(Manager_RefreshExecuted);
            ((UIModuleManager)Manager).PreviewCommandExecuted += new EventHandler<PreviewCommandEventArgs>(Manager_PreviewCommandExecuted);

            // A model selection reloads the grid rows, and a pending selection change first
            // triggers a save of current edits.
            ListeModeleQuantiteModule.ModeleActiviteSelectionneChanged += new EventHandler<ValueChangedEventArgs>(ListeModeleQuantiteModule_ModeleActiviteSelectionneChanged);
            ListeModeleQuantiteModule.ModeleQuantiteSelectionneChanging += new EventHandler<ValueChangingCancelEventArgs>(ListeModeleQuantiteModule_ModeleQuantiteSelectionneChanging);

            // ValeurProperty.Changed is a static event of the cell view type, so it fires for
            // cells of any grid; the handler filters on this grid's rows.
            CelluleValeurQuantiteUIView.ValeurProperty.Changed += ValeurProperty_Changed;
        }

        void ValeurProperty_Changed(
            object sender,
            UpdatablePropertyChangedEventArgs<CelluleValeurQuantiteUI, CelluleValeurQuantiteUIView, decimal?> e)
        {
            // The row holding the edited cell is looked up in this grid; its group is used to
            // find the matching total row. Cells of other grids are ignored.
            LigneActiviteUIView ligne = CurrentItems.FirstOrDefault(l => l.ListeCellule.ToList<CelluleValeurQuantiteUIView>().Contains(e.EntityView));
            if (ligne == null)
            {
                return;
            }
            // A null value counts as zero on both sides. Example: old 5, new null gives a
            // difference of -5; old null, new 8 gives +8.
            decimal difference = (e.CurrentValue.HasValue ? e.CurrentValue.Value : decimal.Zero) - (e.OldValue.HasValue ? e.OldValue.Value : decimal.Zero);
            // The edited cell's ExerciceId must be set, since .Value is read; the row's group name
            // selects which total row is adjusted.
            SynchroniserCelluleTotalModeleCourant(ligne.Regroupement, e.EntityView.ExerciceId.Value, e.EntityView.QuantiteId, difference);
            // After the totals, the same difference is carried to auto-cumulated parent activities
            // of the edited cell.
            SynchroniserSurActivites(e.EntityView.Entity, difference);
        }

        /// <summary>
        /// Writes values returned by the save service into the shown grid. Entries whose exercise
        /// has no tree are skipped; the others are matched to a non-total row by assembled activity
        /// code and to a cell by quantity and exercise.
        /// </summary>
        private void SynchroniserCellulesModeleCourant(List<ActiviteQuantite> listeActiviteQuantite)
        {
            foreach (ActiviteQuantite activiteQuantite in listeActiviteQuantite)
            {
                // Only exercises loaded into _listeArbreParExercice can be resolved to an activity
                // code, so entries for other exercises are ignored.
                if (_listeArbreParExercice.ContainsKey(activiteQuantite.ExerciceId))
                {
                    // The target activity is looked up in the tree's activity list to get its
                    // code, because rows are matched by code rather than by activity id.
                    List<Activite> listeActivite = ArbreActiviteRules.DonnerListeActivite(_listeArbreParExercice[activiteQuantite.ExerciceId], true);

                    Activite activiteCible = listeActivite.Find(a => a.Id == activiteQuantite.ActiviteId);

                    // Total and global total rows are excluded so a returned value can only land
                    // on an activity row; codes are compared after
                    // CodeActiviteRules.AssemblerCodeActivite on both sides.
                    LigneActiviteUIView ligne = CurrentItems.FirstOrDefault(x =>
                       x.EstLigneTotal == false &&
                       x.EstLigneTotalGlobal == false &&
                       CodeActiviteRules.AssemblerCodeActivite(x.CodeActivite).Equals(CodeActiviteRules.AssemblerCodeActivite(activiteCible.CodeActivite)));

                    if (ligne != null)
                    {
                        CelluleValeurQuantiteUIView celluleAModifier = ligne.ListeCellule.ToList<CelluleValeurQuantiteUIView>().Find(
                            c => c.QuantiteId.IsEqual(activiteQuantite.QuantiteId) && c.ExerciceId.Equals(activiteQuantite.ExerciceId));

                        if (celluleAModifier != null)
                        {
                            // The difference is computed before writing so the totals can move by
                            // the same amount. Example: returned value 12, cell holding 10 gives a
                            // difference of 2; the cell becomes 12 and the totals grow by 2.
                            decimal difference = activiteQuantite.Valeur - (celluleAModifier.Valeur ?? decimal.Zero);
                            // The value is written through SetValueWithoutEdit, and the totals are
                            // adjusted explicitly just below.
                            celluleAModifier.SetValueWithoutEdit(CelluleValeurQuantiteUIView.ValeurProperty, (celluleAModifier.Valeur ?? decimal.Zero) + difference);

                            // Entries flagged EstCumulAutoSousActivite change only the activity
                            // cell; the group and global totals are left as they are.
                            if (!activiteQuantite.EstCumulAutoSousActivite)
                            {
                                SynchroniserCelluleTotalModeleCourant(ligne.Regroupement, activiteQuantite.ExerciceId, activiteQuantite.QuantiteId, difference);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same write-back as for the shown grid but on the entities of every model in the
        /// companion list, so a model selected later shows the saved values.
        /// </summary>
        private void SynchroniserCellulesModeleNonCourant(List<ActiviteQuantite> listeActiviteQuantite)
        {
            // Each model is walked in turn, and for each one every saved entry is looked up among
            // its rows.
            foreach (var item in ListeModeleQuantiteModule.CurrentItems)
            {
                ModeleQuantiteUI modele = item.Entity;

                foreach (ActiviteQuantite activiteQuantite in listeActiviteQuantite)
                {
                    // The tree is read without checking that the exercise is present in the
                    // dictionary, unlike the shown-grid variant.
                    List<Activite> listeActivite = ArbreActiviteRules.DonnerListeActivite(_listeArbreParExercice[activiteQuantite.ExerciceId], true);

                    Activite activiteCible = listeActivite.Find(a => a.Id == activiteQuantite.ActiviteId);

                    // Rows are matched by assembled activity code on the model's own ListeLigne,
                    // skipping total and global total rows.
                    LigneActiviteUI ligne = modele.ListeLigne.Find(x =>
                       x.EstLigneTotal == false &&
                       x.EstLigneTotalGlobal == false &&
                       CodeActiviteRules.AssemblerCodeActivite(x.CodeActivite).Equals(CodeActiviteRules.AssemblerCodeActivite(activiteCible.CodeActivite)));

                    if (ligne != null)
                    {
                        CelluleValeurQuantiteUI celluleAModifier = ligne.ListeCellule.Find(
                            c => c.QuantiteId.IsEqual(activiteQuantite.QuantiteId) && c.ExerciceId.Equals(activiteQuantite.ExerciceId));

                        if (celluleAModifier != null)
                        {
                            decimal difference = activiteQuantite.Valeur - (celluleAModifier.Valeur ?? decimal.Zero);
                            // Unlike the shown grid, the entity's Valeur is assigned directly; the
                            // difference is kept for the totals.
                            celluleAModifier.Valeur = activiteQuantite.Valeur;

                            // As in the shown grid, auto-cumulated entries leave the totals
                            // untouched.
                            if (!activiteQuantite.EstCumulAutoSousActivite)
                            {
                                SynchroniserCelluleTotalModeleNonCourant(modele, modele.ListeLigne, ligne.Regroupement, activiteQuantite.ExerciceId, activiteQuantite.QuantiteId, difference);
                            }
                                                        
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a variation to the total row of a group and to the global total row of one model's
        /// rows, for the cell with the given quantity and exercise. Both totals are adjusted only
        /// when the model's column for that quantity is cumulable.
        /// </summary>
        private static void SynchroniserCelluleTotalModeleNonCourant(
           ModeleQuantiteUI modeleCourant,
           List<LigneActiviteUI> listeLigneActiviteUI,
           string regroupement, Guid exerciceId, Guid quantiteId, decimal variation)
        {
            //// Synchro ligne total
            LigneActiviteUI ligneTotal = listeLigneActiviteUI.Find(x =>
                                                           x.EstLigneTotal &&
                                                           x.Regroupement.Equals(regroupement, StringComparison.OrdinalIgnoreCase));
            // The column is looked up by quantity id in the model's columns; its
            // EstQuantiteCumulable flag gates both total updates.
            ColonneQuantiteUI colonne = modeleCourant.ListeColonne.Find(c => c.QuantiteId == quantiteId); 

            // The group total row is matched by name ignoring case, and a missing total row simply
            // skips the update.
            if ((ligneTotal != null) && colonne.EstQuantiteCumulable)
            {
                CelluleValeurQuantiteUI celluleTotalAModifier = ligneTotal.ListeCellule.Find(c => c.QuantiteId.IsEqual(quantiteId)
                                                                                               && c.ExerciceId.Equals(exerciceId));
                  // A null total counts as zero. Example: total null with variation 3 gives 3;
                  // total 10 with variation -4 gives 6.
                  celluleTotalAModifier.Valeur = (celluleTotalAModifier.Valeur ?? decimal.Zero) + variation;
            }

            //// Synchro ligne total global
            LigneActiviteUI ligneTotalGlobal = listeLigneActiviteUI.Find(x => x.EstLigneTotalGlobal);

            // The global total gets the same variation as the group total, under the same
            // cumulable condition.
            if(ligneTotalGlobal != null && colonne.EstQuantiteCumulable)
            {
                CelluleValeurQuantiteUI celluleTotalGlobalAModifier = ligneTotalGlobal.ListeCellule.Find(c => c.QuantiteId.IsEqual(quantiteId)
                                                                                               && c.ExerciceId.Equals(exerciceId));
                  celluleTotalGlobalAModifier.Valeur = (celluleTotalGlobalAModifier.Valeur ?? decimal.Zero) + variation;
            }
        }

        /// <summary>
        /// Same total propagation as the non-current variant, but on the view rows of the shown
        /// grid and with the column taken from the companion module's selected model, so a model
        /// has to be selected.
        /// </summary>
        private void SynchroniserCelluleTotalModeleCourant(string regroupement, Guid exerciceId, Guid quantiteId, decimal variation)
        {
            //// Synchro ligne total
            LigneActiviteUIView ligneTotal = CurrentItems.FirstOrDefault(x => x.EstLigneTotal.GetValueOrDefault() &&
                                                           x.Regroupement.Equals(regroupement, StringComparison.OrdinalIgnoreCase));

            // The column list comes from the selected model's entity, which is the model whose
            // rows the grid holds.
            ColonneQuantiteUI colonne = ListeModeleQuantiteModule.ModeleQuantiteSelectionne.Entity.ListeColonne.Find(c => c.QuantiteId == quantiteId); 
            // A non-cumulable quantity, or a group without a total row, leaves the group total
            // unchanged.
            if ((ligneTotal != null)  && colonne.EstQuantiteCumulable)
            {
                List<CelluleValeurQuantiteUIView> listeCellule = ligneTotal.ListeCellule.ToList<CelluleValeurQuantiteUIView>();

                CelluleValeurQuantiteUIView celluleTotalAModifier =
                listeCellule.Find(c => c.QuantiteId.IsEqual(quantiteId)
                                      && c.ExerciceId.Equals(exerciceId));
                // As in the non-current path, a null total counts as zero before the difference
                // is added.
                celluleTotalAModifier.SetValueWithoutEdit(CelluleValeurQuantiteUIView.ValeurProperty, (celluleTotalAModifier.Valeur ?? decimal.Zero) + variation);
  
            }

            //// Synchro ligne total global
            LigneActiviteUIView ligneTotalGlobal = CurrentItems.FirstOrDefault(x => x.EstLigneTotalGlobal.GetValueOrDefault() == true);

            // The global total row is found by its flag alone, so there is one global update per
            // variation whatever the group.
            if (ligneTotalGlobal != null  && colonne.EstQuantiteCumulable)
           {
                List<CelluleValeurQuantiteUIView> listeCellule = ligneTotalGlobal.ListeCellule.ToList<CelluleValeurQuantiteUIView>();

                CelluleValeurQuantiteUIView celluleTotalAModifier =
                   listeCellule.Find(c => c.QuantiteId.IsEqual(quantiteId)
                                          && c.ExerciceId.Equals(exerciceId));
                celluleTotalAModifier.SetValueWithoutEdit(CelluleValeurQuantiteUIView.ValeurProperty, (celluleTotalAModifier.Valeur ?? decimal.Zero) + variation);
              
            }
        }

        /// <summary>
        /// Carries an edit up the activity tree of the cell's exercise. The cell is turned into an
        /// ActiviteQuantite, the cumulation rule returns the parent activities affected, and each
        /// matching cell in the shown non-total rows that is flagged for automatic calculation gets
        /// the same variation added.
        /// </summary>
        private void SynchroniserSurActivites(
            CelluleValeurQuantiteUI cellule,
            decimal variation)
        {
            // The cell's ExerciceId must be set and must have a tree in the dictionary, since both
            // are read without checks.
            ArbreActivite arbreActivite = _listeArbreParExercice[cellule.ExerciceId.Value];
            List<ActiviteQuantite> listeActiviteQuantite = ModeleQuantiteUITransformation.TransformerActiviteQuantite(new List<CelluleValeurQuantiteUI> { cellule });

            // The returned entries are used only to say which activity, quantity and exercise
            // cells to touch; the amount added is the edit's variation, not the computed value.
            List<ActiviteQuantite> listeNouvelActiviteQuantite = ValeurQuantiteRules.CalculerActivitesCumulees(arbreActivite, listeActiviteQuantite);

            foreach (ActiviteQuantite nouvelActiviteQuantite in listeNouvelActiviteQuantite)
            {
                // Total rows are skipped by their flag, which is read with .Value and so has to be
                // set on every row.
                foreach (LigneActiviteUIView ligne in CurrentItems.Where(l => !l.EstLigneTotal.Value))
                {
                    foreach (CelluleValeurQuantiteUIView celluleActivite in ligne.ListeCellule)
                    {
                        if (celluleActivite.ActiviteId.Equals(nouvelActiviteQuantite.ActiviteId)
                            && celluleActivite.QuantiteId.Equals(nouvelActiviteQuantite.QuantiteId)
                            && celluleActivite.ExerciceId.Equals(nouvelActiviteQuantite.ExerciceId))
                        {
                            // A cell with no calculation flag, or with the flag false, keeps its
                            // own value. Example: variation 2 on a child moves a flagged parent
                            // cell from 7 to 9.
                            if (celluleActivite.EstCalculAutoSousActivite.HasValue)
                            {
                                if (celluleActivite.EstCalculAutoSousActivite.Value)
                                {
                                    celluleActivite.SetValueWithoutEdit(CelluleValeurQuantiteUIView.ValeurProperty, (celluleActivite.Valeur ?? decimal.Zero) + variation);
                                }
                            }
                        }
                    }
                }
            }
        }

        #region INoeudModule Members

        /// <summary>
        /// Reloads the grid with the rows of the newly selected model, then forwards the event to
        /// this module's own listeners, whether or not the grid was reloaded.
        /// </summary>
        private void ListeModeleQuantiteModule_ModeleActiviteSelectionneChanged(
            object sender, ValueChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                var validate = true;

                // When the current row reports a violation at warning level, the grid is not
                // reloaded so the row being edited stays in place.
                if (CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.HasViolation(Data.BusinessViolationLevel.Warning))
                {
                    validate = false;
                }

                if (validate)
                {
                    ModeleQuantiteUIView modele = (ModeleQuantiteUIView)e.NewValue;
                    if (modele != null && modele.Entity != null)
                    {
                        // The grid's entities are loaded from the model entity's own row list.
                        CurrentEntities.LoadFrom(modele.Entity.ListeLigne);
                    }
                }
            }

            // Forwarded even when the new value is null, so listeners also learn about a cleared
            // selection.
            OnNoeudSelectionneChanged(e);
        }

        /// <summary>
        /// Before the companion list changes model, pending edits are saved through the manager;
        /// the changing event is forwarded to this module's listeners only when the save succeeds.
        /// </summary>
        private void ListeModeleQuantiteModule_ModeleQuantiteSelectionneChanging(
            object sender, ValueChangingCancelEventArgs e)
        {
            var result = Manager.SaveExecutedDefault(this);
            if (result)
            {
                OnNoeudSelectionneChanging(e);
            }
        }

        /// <summary>
        /// Raised after every model selection change handled above, with the companion module's
        /// event arguments passed unchanged.
        /// </summary>
        public event EventHandler<ValueChangedEventArgs> ModeleActiviteSelectionneChanged;
        protected void OnNoeudSelectionneChanged(ValueChangedEventArgs e)
        {
            if (ModeleActiviteSelectionneChanged != null)
            {
                ModeleActiviteSelectionneChanged(this, e);
            }
        }

        /// <summary>
        /// Raised from the changing handler only after a successful save, so listeners see only
        /// changes that follow a save.
        /// </summary>
        public event EventHandler<ValueChangingCancelEventArgs> ModeleQuantiteSelectionneChanging;
        protected void OnNoeudSelectionneChanging(ValueChangingCancelEventArgs e)
        {
            if (ModeleQuantiteSelectionneChanging != null)
            {
                ModeleQuantiteSelectionneChanging(this, e);
            }
        }

        #endregion

        
        /// <summary>
        /// Full load sequence: context, models, exercise mapping, optional cache reset and server
        /// cumulation, UI models with trees, sorting, totals, then refill of the companion tree
        /// with the previous selection restored. Each step runs only while the merged result is
        /// still successful, and the wait state is released in finally even on exceptions.
        /// </summary>
        private BusinessResult ChargerListeModeleQuantite(bool forcerRechargement)
        {
            BusinessResult result = new BusinessResult();
            // Paired with DisableWaitStatus in the finally block.
            Wait.EnableWaitStatus();
            try
            {
                // Dossier and default exercise are re-read from the contexts at each load, so
                // every later call uses the context as it is now.
                DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
                ExerciceId = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
                ExerciceCodeAlpha = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).CodeAlphaExerciceParDefaut;

                // The service returns the dossier's quantity models; a null value ends the load
                // with whatever result has been merged so far.
                var listeModeleResult = ModeleQuantiteServiceProxy.Instance.ChargerListeModeleQuantiteFusionEtalon(DossierId);

                result.Merge(listeModeleResult);

                if (result.IsSuccess && listeModeleResult.Value != null)
                {
                    List<ModeleQuantite> listeModele = listeModeleResult.Value;

                    // The exercise types used by the models decide which exercises are loaded
                    // next.
                    var exerciceResult = ObtenirCorrespondanceExercice(listeModele);
                    result.Merge(exerciceResult);

                    if (result.IsSuccess)
                    {
                        var listeExercice = exerciceResult.Value;
                        // Both callers in this class pass true, so each load and refresh clears
                        // the provider caches and asks the server to recompute cumulated values.
                        if (forcerRechargement)
                        {
                          
                            // Axes, activities, quantities and analytic preferences are
                            // invalidated before any of them is loaded again below.
                            InstanceFor<AxeDataProvider>(AxeDataProvider.Description).InvaliderCache();
                            InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).InvaliderCache();
                            InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description).InvaliderCache();

                            InstanceFor<AnalytiquePrefDataProvider>(AnalytiquePrefDataProvider.Description).InvaliderCache();
                          

                            // Cumulation is run on the server for each mapped exercise that
                            // exists; types with no exercise map to null and are filtered out.
                            result.Merge(
                                SaisieValeurQuantiteServiceProxy.Instance.SynchroniserCumulValeurQuantite(
                                    DossierId,
                                    listeExercice.Where(o => o.Value != null).Select(o => o.Value.Id)));
                        }

                        if (result.IsSuccess)
                        {
                            // Builds the UI models and, on success, replaces the per-exercise
                            // activity trees.
                            var listeModeleUI = ChargerListeModeleQuantiteUI(listeModele, listeExercice);
                            result.Merge(listeModeleUI);
                            if (result.IsSuccess && !listeModeleUI.Value.IsEmpty())
                            {
                                List<ModeleQuantiteUI> modeleUI = listeModeleUI.Value;
                                // Models are sorted by the UI rule before totals and before the
                                // companion tree is filled.
                                modeleUI = ModeleQuantiteUIRules.TrierListeModeleQuantiteUI(modeleUI).ToList();

                                foreach (var modele in modeleUI)
                                {
                                    // Totals are computed once per model here; afterwards, edits
                                    // and saves adjust them by differences.
                                    ModeleQuantiteUIRules.CalculerTotaux(modele);
                                }

                                // The selected model's code is captured before the companion tree
                                // is rebuilt, so the same model can be found again among the new
                                // items.
                                string codeModeleCourant = null;
                                if (ListeModeleQuantiteModule.ModeleQuantiteSelectionne != null)
                                {
                                    codeModeleCourant = ListeModeleQuantiteModule.ModeleQuantiteSelectionne.Code;
                                }

                                ListeModeleQuantiteModule.RafraichirArbre(modeleUI);

                                // Matching is by code. With no prior selection the code is null,
                                // no item matches and the first model is selected.
                                ModeleQuantiteUIView modeleAConserver = ListeModeleQuantiteModule.CurrentItems.FirstOrDefault(m => m.Code.Equals(codeModeleCourant));
                                if (modeleAConserver == null)
                                {
                                    // Example: the selected model was deleted on the server, so no
                                    // new item has its code and the first one is selected.
                                    ListeModeleQuantiteModule.ModeleQuantiteSelectionne = ListeModeleQuantiteModule.CurrentItems[0];
                                }
                                else
                                {
                                    ListeModeleQuantiteModule.ModeleQuantiteSelectionne = modeleAConserver;
                                }
                            }
                        }
                    }
                }

                return result;
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Initial load: shows the wait status, forces a full reload, reports business errors and
        /// passes success back to the manager.
        /// </summary>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            Wait.ShowWaitStatus();

            BusinessResult result = ChargerListeModeleQuantite(true);

            CheckBusinessResult(result);
            e.Success = result.IsSuccess;
        }

        /// <summary>
        /// Refresh first settles pending edits: when the module is recordable the user chooses
        /// between applying, discarding or cancelling.
        /// </summary>
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            bool validate = true;
            if (this.IsRecordable)
            {
                // No discards edits and reloads; Yes saves and reloads only if the save succeeded;
                // Cancel stops without reloading or setting e.Success.
                var resultatRequete = DialogBox.ShowApplyUpdates();
                if (resultatRequete == System.Windows.MessageBoxResult.No)
                {
                    Manager.CancelExecutedDefault(this);
                    validate = true;
                }
                else if (resultatRequete == System.Windows.MessageBoxResult.Yes)
                {
                    validate = Manager.SaveExecutedDefault(this);
                }
                else if (resultatRequete == System.Windows.MessageBoxResult.Cancel)
                {
                    validate = false;
                }
            }

            // The reload is the same forced load as the initial one, so caches are invalidated
            // again.
            if (validate)
            {
                BusinessResult result = ChargerListeModeleQuantite(true);
                CheckBusinessResult(result);
                e.Success = result.IsSuccess;
            }
        }

        /// <summary>
        /// Intercepts the manager's append command to open the activity entry dialog instead of
        /// appending a grid row.
        /// </summary>
        void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            if (e.Command.Equals(UIListModuleManager.AppendCommand))
            {
                // CanExecute is set to false before anything else, so the default append never
                // runs, whatever the later steps do.
                e.CanExecute = false;

                // Pending edits are saved first; if the save fails the dialog is not opened.
                if (e.Module.Manager.SaveExecutedDefault(e.Module))
                {
                    // Axes are loaded for the dossier and default exercise to pick the axis passed
                    // to the dialog.
                    var listeAxe_Result = InstanceFor<AxeDataProvider>(AxeDataProvider.Description).ChargerListeAxe(null, DossierId, ExerciceId);

                    // The dialog opens only when exactly one axis is returned; with none or
                    // several, the append does nothing further.
                    if (CheckBusinessResult(listeAxe_Result) && (listeAxe_Result.Value != null)
                        && listeAxe_Result.Value.Count() == 1)
                    {
                        // A non-null dialog result triggers the manager's default load, which ends
                        // in a forced reload of the models.
                        var result = SaisieActiviteFormProxy.Instance.ShowModale(DossierId, ExerciceId, listeAxe_Result.Value.ToList().First().Id, null);
                        if (result != null)
                        {
                            base.Manager.LoadExecutedDefault(e.Module);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds UI models from stored models, or a single dynamic model when the list is empty,
        /// after collecting the axes of every mapped exercise. On success with at least one model
        /// it also builds and stores the activity tree of each mapped exercise.
        /// </summary>
        private BusinessResult<List<ModeleQuantiteUI>> ChargerListeModeleQuantiteUI(
            List<ModeleQuantite> listeModele,
            Dictionary<TypeExercice, Exercice> listeCorrespondanceExercice)
        {
            BusinessResult<List<ModeleQuantiteUI>> result = new BusinessResult<List<ModeleQuantiteUI>>();

            // Axes of all mapped exercises are collected into one list; later steps tell them
            // apart by their ExerciceId.
            List<Axe> listeAxe = new List<Axe>();

            //// Chargement des axes de chaque exercice
            foreach (var correspondance in listeCorrespondanceExercice)
            {
                Exercice exercice = correspondance.Value;
                // Exercise types that map to no exercise are skipped here and in every later step.
                if (exercice != null)
                {
                    var queryAxe = InstanceFor<AxeDataProvider>(AxeDataProvider.Description).ChargerListeAxe(null, DossierId, exercice.Id);

                    result.Merge(queryAxe);

                    if (result.IsSuccess && queryAxe.Value != null)
                    {
                        listeAxe.AddRange(queryAxe.Value);
                    }
                }
            }

            if (result.IsSuccess)
            {
                List<ModeleQuantiteUI> listeModeleUI = new List<ModeleQuantiteUI>();

                // A dossier with no stored model gets one dynamic model built from its axes and
                // the default exercise.
                if (listeModele.Count == 0)
                {
                    EstModeleDynamique = true;

                    var queryModeleDynamique = ConstruireModeleDynamique(listeAxe, listeCorrespondanceExercice);
                    result.Merge(queryModeleDynamique);

                    if (result.IsSuccess && queryModeleDynamique.Value != null)
                    {
                        listeModeleUI.Add(queryModeleDynamique.Value);
                    }
                }
                else
                {
                    // The stored models are converted together with their quantities, activities
                    // and preferences.
                    EstModeleDynamique = false;

                    var queryListeModele = ConstruireListeModele(listeModele, listeAxe, listeCorrespondanceExercice);
                    result.Merge(queryListeModele);

                    if (result.IsSuccess && queryListeModele.Value != null)
                    {
                        listeModeleUI.AddRange(queryListeModele.Value);
                    }
                }

                // When no model could be built, neither Value nor the trees are set, and the
                // previous trees are kept.
                if (result.IsSuccess && !listeModeleUI.IsEmpty())
                {
                    result.Value = listeModeleUI;

                    // One tree per mapped exercise, built from that exercise's whole activity
                    // list.
                    var queryArbre = ConstruireArbreActivite(
                        listeCorrespondanceExercice.Where(o => o.Value != null).Select(o => o.Value.Id));
                    result.Merge(queryArbre);

                    if (result.IsSuccess)
                    {
                        _listeArbreParExercice = queryArbre.Value;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Collects the exercise types used by all model quantity lines, defaults to N when there
        /// are none, deduplicates, orders them with the value rule and lets the exercise provider
        /// map each type to an exercise relative to the default exercise.
        /// </summary>
        private BusinessResult<Dictionary<TypeExercice, Exercice>> ObtenirCorrespondanceExercice(
            List<ModeleQuantite> listeModeleQuantite)
        {
            List<TypeExercice> listeTypeExercicePrecharge = new List<TypeExercice>();

            foreach (ModeleQuantite modeleQuantite in listeModeleQuantite)
            {
                // Each quantity line of each model contributes its exercise type, duplicates
                // included at this point.
                listeTypeExercicePrecharge.AddRange(modeleQuantite.ListeModeleQuantite.Select(lmq => lmq.TypeExercice));
            }

            // With no models, or models without quantity lines, the current exercise type N is
            // still requested, which the dynamic model relies on.
            if (listeTypeExercicePrecharge.Count == 0)
            {
                listeTypeExercicePrecharge.Add(TypeExercice.N);
            }

            // Example: two models that both use only N produce [N, N], reduced here to [N].
            listeTypeExercicePrecharge = listeTypeExercicePrecharge.Distinct().ToList();
            listeTypeExercicePrecharge = ValeurQuantiteRules.OrdonnerListeTypeExercice(listeTypeExercicePrecharge).ToList();

            // The returned dictionary can hold null values for types with no exercise, which every
            // caller filters out.
            return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).
                ChargerListeExercice(DossierId, ExerciceId, listeTypeExercicePrecharge);
        }

        /// <summary>
        /// Loads quantities and activities for each model in turn, stopping at the first model
        /// whose loading fails; a successful model with a null value is left out.
        /// </summary>
        private BusinessResult<List<Tuple<ModeleQuantite, IEnumerable<Quantite>, IEnumerable<Activite>>>> ChargerDonneesListeModele(
            IEnumerable<ModeleQuantite> listeModeleQuantite,
            IEnumerable<Axe> listeAxe,
            Dictionary<TypeExercice, Exercice> listeCorrespondanceExercice)
        {
            BusinessResult<List<Tuple<ModeleQuantite, IEnumerable<Quantite>, IEnumerable<Activite>>>> result = new BusinessResult<List<Tuple<ModeleQuantite, IEnumerable<Quantite>, IEnumerable<Activite>>>>();

            List<Tuple<ModeleQuantite, IEnumerable<Quantite>, IEnumerable<Activite>>> listeChargee = new List<Tuple<ModeleQuantite, IEnumerable<Quantite>, IEnumerable<Activite>>>();

            // Applied to the whole model list before any per-model loading.
            ValeurQuantiteRules.HarmoniserRegroupementVide(listeModeleQuantite);

            foreach (ModeleQuantite modeleQuantite in listeModeleQuantite)
            {
                var donneesModelechargee = ChargerDonneesUnModele(modeleQuantite, listeAxe, listeCorrespondanceExercice);
                result.Merge(donneesModelechargee);

                if (donneesModelechargee.IsSuccess)
                {
                    if (donneesModelechargee.Value != null)
                    {
                        listeChargee.Add(donneesModelechargee.Value);
                    }
                }
                else
                {
                    // Later models are not loaded once one fails, and Value stays unset since the
                    // merged result is no longer successful.
                    break;
                }
            }

            if (result.IsSuccess)
            {
                result.Value = listeChargee;
            }

            return result;
        }

        /// <summary>
        /// Builds the single model used when the dossier has none: every axis of the current
        /// exercise with the same "*" code line, the activities found for them, and the quantities
        /// those activities use, each taken once.
        /// </summary>
        private BusinessResult<ModeleQuantiteUI> ConstruireModeleDynamique(
            IEnumerable<Axe> listeAxe,
            Dictionary<TypeExercice, Exercice> listeCorrespondanceExercice)
        { 
            BusinessResult<ModeleQuantiteUI> result = new BusinessResult<ModeleQuantiteUI>();

            // Quantities are loaded for the default exercise; only those referenced by the loaded
            // activities end up in the model.
            var queryQuantite = InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description).ChargerListeQuantite(null, DossierId, ExerciceId);

            result.Merge(queryQuantite);

            if (result.IsSuccess)
            {
                // The mapping is indexed by N directly, which ObtenirCorrespondanceExercice always
                // requests.
                Exercice exercice = listeCorrespondanceExercice[TypeExercice.N];
                if (exercice != null)
                {

                    // Only the current exercise type is used for the dynamic model.
                    IEnumerable<TypeExercice> listeExercice = new List<TypeExercice>() { TypeExercice.N };

                    List<LigneModeleActivite> listeModeleActivite = new List<LigneModeleActivite>();

                    // One model line per axis of the current exercise, each with an empty group
                    // label and the same "*" code and split.
                    foreach (Axe axe in listeAxe.Where(a => a.ExerciceId.Equals(exercice.Id)))
                    {
                        listeModeleActivite.Add(new LigneModeleActivite()
                        {
                            AnaAxeCode = axe.Code,
                            LibelleRegroupement = string.Empty,
                            CodeActivite = new CodeActivite() { Code = "*", Decoupe = "*" }
                        });
                    }

                    var queryActivite = ChargerDonneesActivite(listeAxe, listeModeleActivite, listeExercice, listeCorrespondanceExercice);

                    result.Merge(queryActivite);

                    if (result.IsSuccess && queryActivite.Value != null)
                    {
                        List<Quantite> listeQuantite = queryQuantite.Value.ToList();
                        List<Quantite> listeQuantitePresente = new List<Quantite>();

                        // Activities are walked in IActiviteComparer order and their quantities by
                        // Ordre, so the quantity list keeps the first-seen order. Example: A uses
                        // Q2 then Q1, B uses Q1 then Q3, giving Q2, Q1, Q3.
                        foreach (var activite in queryActivite.Value.OrderBy(a => a, new IActiviteComparer()))
                        {
                            foreach (var activiteQuantite in activite.ListeActiviteQuantite.OrderBy(aq => aq.Ordre))
                            {
                                // A quantity already collected is not added again.
                                Quantite quantite = listeQuantitePresente.FirstOrDefault(q => q.Id.Equals(activiteQuantite.QuantiteId));
                                if (quantite == null)
                                {
                                    quantite = listeQuantite.FirstOrDefault(q => q.Id.Equals(activiteQuantite.QuantiteId));

                                    listeQuantitePresente.Add(quantite);
                                }
                            }
                        }

                        // The transformation receives all axes, the distinct activities and the
                        // ordered quantities.
                        result.Value = ModeleQuantiteUITransformation.ConstruireModeleDynamique(
                            listeAxe,
                            queryActivite.Value,
                            listeQuantitePresente);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Loads activities and quantities of the default exercise, the per-model data and the
        /// analytic preference summary, then converts all stored models into UI models in one
        /// transformation; each load runs only if the previous ones succeeded.
        /// </summary>
        private BusinessResult<List<ModeleQuantiteUI>> ConstruireListeModele(
            IEnumerable<ModeleQuantite> listeModele,
            IEnumerable<Axe> listeAxe,
            Dictionary<TypeExercice, Exercice> listeCorrespondanceExercice)
        {
            BusinessResult<List<ModeleQuantiteUI>> result = new BusinessResult<List<ModeleQuantiteUI>>();

            // Activities and quantities here are those of the default exercise; per-model data
            // covers the other mapped exercises.
            var queryActivite = InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).ChargerListeActivite(null, DossierId, ExerciceId);
            result.Merge(queryActivite);

            if (result.IsSuccess && queryActivite.Value != null)
            {
                var queryQuantite = InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description).ChargerListeQuantite(null, DossierId, ExerciceId);
                result.Merge(queryQuantite);

                if (result.IsSuccess && queryQuantite.Value != null)
                {
                    // Per-model loading stops at the first failing model, in which case no
                    // conversion happens.
                    var queryModele = ChargerDonneesListeModele(listeModele, listeAxe, listeCorrespondanceExercice);
                    result.Merge(queryModele);

                    if (result.IsSuccess)
                    {
                        // The preference summary supplies the AfficherParamAutoSaisieValeursQte
                        // option, with null treated as false.
                        var queryParams = InstanceFor<AnalytiquePrefDataProvider>(AnalytiquePrefDataProvider.Description).ChargerSynthese(DossierId);
                        result.Merge(queryParams);

                        if (result.IsSuccess)
                        {
                            result.MergeAll(ModeleQuantiteUITransformation.ListeModeleQuantiteVersListeModeleQuantiteUI(
                            queryModele.Value,
                            listeAxe,
                            queryActivite.Value,
                            queryQuantite.Value,
                            listeCorrespondanceExercice,
                            queryParams.Value.AfficherParamAutoSaisieValeursQte.GetValueOrDefault()
                                ));
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Loads the quantities and activities one model needs, per exercise type it uses, and
        /// returns them with the model as a tuple.
        /// </summary>
        private BusinessResult<Tuple<ModeleQuantite, IEnumerable<Quantite>, IEnumerable<Activite>>>
            ChargerDonneesUnModele(
            ModeleQuantite modeleQuantite,
            IEnumerable<Axe> listeAxe,
            Dictionary<TypeExercice, Exercice> listeCorrespondanceExercice)
        {
            BusinessResult<Tuple<ModeleQuantite, IEnumerable<Quantite>, IEnumerable<Activite>>> result =
                new BusinessResult<Tuple<ModeleQuantite, IEnumerable<Quantite>, IEnumerable<Activite>>>();

            List<Quantite> listeQuantite = new List<Quantite>();

            // Quantity lines are grouped by exercise type so each exercise is queried once with
            // the list of its quantity codes.
            var ligneGroupPartage = from lmq in modeleQuantite.ListeModeleQuantite
                                    group lmq by lmq.TypeExercice
                                        into g
                                        select new
                                        {
                                            TypeExercice = g.Key,
                                            ListeQuantiteCode = (from lmq in g select lmq.QuantiteCode)
                                        };

            foreach (var infoSelectionQuantite in ligneGroupPartage)
            {
                // The mapping is indexed for each type the model uses; types that map to null are
                // skipped.
                Exercice exercice = listeCorrespondanceExercice[infoSelectionQuantite.TypeExercice];

                if (exercice != null)
                {
                    var queryQuantite = InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description)
                        .ChargerListeQuantite(null, DossierId, exercice.Id, infoSelectionQuantite.ListeQuantiteCode.ToList());
                    
                    result.Merge(queryQuantite);

                    if (result.IsSuccess)
                    {
                        // Quantities of all exercises are gathered into one list.
                        listeQuantite.AddRange(queryQuantite.Value);
                    }
                    else
                    {
                        // After a failed quantity query the remaining exercises are skipped;
                        // activities are still loaded, but Value is not set.
                        break;
                    }
                }
            }

            // The distinct exercise types of the model's quantity lines also decide which
            // exercises activities are loaded for.
            IEnumerable<TypeExercice> listeExercicepartage = (from lmq in modeleQuantite.ListeModeleQuantite
                                                              select lmq.TypeExercice).Distinct();

            var queryActivite = ChargerDonneesActivite(listeAxe, modeleQuantite.ListeModeleActivite, listeExercicepartage, listeCorrespondanceExercice);

            result.Merge(queryActivite);

            // The tuple is built only when every query succeeded.
            if (result.IsSuccess)
            {
                result.Value = new Tuple<ModeleQuantite, IEnumerable<Quantite>, IEnumerable<Activite>>(
                    modeleQuantite,
                    listeQuantite,
                    queryActivite.Value);
            }

            return result;
        }

        /// <summary>
        /// Loads the activities matched by model activity lines, grouped by group label and then by
        /// axis code, for each given exercise type that maps to an exercise.
        /// </summary>
        private BusinessResult<IEnumerable<Activite>> ChargerDonneesActivite(
            IEnumerable<Axe> listeAxe,
            List<LigneModeleActivite> listeLigneModeleActivite,
            IEnumerable<TypeExercice> listeTypeExercice,
            Dictionary<TypeExercice, Exercice> listeCorrespondanceExercice)
        {
            BusinessResult<IEnumerable<Activite>> result = new BusinessResult<IEnumerable<Activite>>();
            List<Activite> listeActivite = new List<Activite>();

            // Lines are sorted and grouped by group label, then by axis code within each group, so
            // each axis code gets one query per exercise with all of its code masks.
            var ligneGroupPartage = from lma in
                                        (from lma in listeLigneModeleActivite
                                         orderby lma.LibelleRegroupement
                                         select lma)
                                    group lma by lma.LibelleRegroupement
                                        into g1
                                        select new
                                        {
                                            Regroupement = g1.Key,
                                            ListeAxeCode = (from lma in g1
                                                            group lma by lma.AnaAxeCode
                                                                into g2
                                                                select new
                                                                {
                                                                    AxeCode = g2.Key,
                                                                    Masques = (from lma in g2 select lma.CodeActivite)
                                                                })
                                        };

            foreach (var infoSelectionActivite in ligneGroupPartage)
            {
                foreach (var axeInfo in infoSelectionActivite.ListeAxeCode)
                {
                    // Each axis code is queried once per exercise type, for example twice when a
                    // model uses two exercise types.
                    foreach (var typeExercice in listeTypeExercice)
                    {
                        Exercice exercice = listeCorrespondanceExercice[typeExercice];
                        if (exercice != null)
                        {
                            // The axis must exist in listeAxe for that exercise with a code equal
                            // ignoring case, since First throws when nothing matches.
                            Axe axe = listeAxe.First(a => a.Code.CompareTo(axeInfo.AxeCode, StringComparison.OrdinalIgnoreCase) == 0
                                                                                && a.ExerciceId.Equals(exercice.Id));

                            // The query is limited to the axis and the code masks collected for
                            // it.
                            var queryActivite = InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description)
                                .ChargerListeActivite(null, DossierId, exercice.Id, axe.Id, axeInfo.Masques);

                            result.Merge(queryActivite);

                            if (result.IsSuccess)
                            {
                                listeActivite.AddRange(queryActivite.Value);
                            }
                        }
                    }
                }
            }

            if (result.IsSuccess)
            {
                // Distinct removes activities returned more than once across groups or exercises,
                // using Activite's own equality.
                result.Value = listeActivite.Distinct();
            }

            return result;
        }

        /// <summary>
        /// Builds an activity tree per exercise id from that exercise's full activity list; the
        /// dictionary is returned only when every query succeeded.
        /// </summary>
        private BusinessResult<Dictionary<Guid, ArbreActivite>> ConstruireArbreActivite(IEnumerable<Guid> listeExercice)
        {
            var result = new BusinessResult<Dictionary<Guid, ArbreActivite>>();

            Dictionary<Guid, ArbreActivite> arbreActivtieDictionnaire = new Dictionary<Guid, ArbreActivite>();

            foreach (Guid exerciceId in listeExercice)
            {
                var queryActivite = InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description)
                    .ChargerListeActivite(null, DossierId, exerciceId);

                result.Merge(queryActivite);

                if (result.IsSuccess)
                {
                    // The tree is built from each query's value and keyed by exercise id, which is
                    // how the sync and save steps find it.
                    ArbreActivite arbreActivite = ArbreActiviteRules.ContruireArbre(queryActivite.Value);
                    arbreActivtieDictionnaire.Add(exerciceId, arbreActivite);
                }
            }

            if (result.IsSuccess)
            {
                result.Value = arbreActivtieDictionnaire;
            }

            return result;
        }

        /// <summary>
        /// Manager Save executed
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Parameter</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Saves the edited values; on success a SaisieValeurQuantite notification is queued
            // and sent right away.
            BusinessResult result = this.SauverListeValeur();
            if (CheckBusinessResult(result))
            {
                NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.SaisieValeurQuantite);
                NotificationManager.EnvoyerMessages();
            }

            e.Success = result.IsSuccess;
        }

        /// <summary>
        /// Enregistrement des valeurs saisies dans le tableau
        /// </summary>
        /// <returns>Résultat des mises à jour</returns>
        private BusinessResult SauverListeValeur()
        {
            // Paired with DisableWaitStatus in the finally block.
            Wait.EnableWaitStatus();
            try
            {
                BusinessResult resultat = new BusinessResult();

                // The next active exercise after the default one is looked up; its presence
                // decides the flag passed to the save service.
                BusinessResult<Exercice> exerciceSuivantResult = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ObtenirExerciceSuivantActif(DossierId, ExerciceId);
                resultat.Merge(exerciceSuivantResult);
                if (resultat.IsSuccess)
                {
                    // True when a next active exercise exists.
                    bool validerExerciceSuivant = exerciceSuivantResult.Value != null;
                    // Only modified entities are converted; with nothing to save, the method
                    // returns the result without calling the service.
                    List<ActiviteQuantite> listeActiviteQuantite = ModeleQuantiteUITransformation.TransformerActiviteQuantite(this.ModifiedEntities.ToList());

                    if (!listeActiviteQuantite.IsEmpty())
                    {
                        List<ActiviteQuantite> listeActiviteQuantiteAMettreAJour = new List<ActiviteQuantite>();

                        // Par exercice
                        foreach (IGrouping<Guid, ActiviteQuantite> groupParticipationParExercice in listeActiviteQuantite.GroupBy(g => g.ExerciceId))
                        {
                            // Cumulated values are computed per exercise because each exercise has
                            // its own activity tree.
                            Guid exerciceId = groupParticipationParExercice.Key;
                            IEnumerable<ActiviteQuantite> listeActiviteQuantiteSaisie = groupParticipationParExercice;
                            // For the entered values of one exercise, the rule returns the values
                            // of the activities that cumulate them.
                            List<ActiviteQuantite> listeActiviteQuantitecalculees = ValeurQuantiteRules.CalculerActivitesCumulees(_listeArbreParExercice[exerciceId], listeActiviteQuantiteSaisie);

                            listeActiviteQuantiteAMettreAJour.AddRange(listeActiviteQuantitecalculees);
                        }

                        // Entered values are appended after the computed ones, so the service
                        // receives both in one call.
                        listeActiviteQuantiteAMettreAJour.AddRange(listeActiviteQuantite);

                        // Sends both lists with the dossier, the default exercise and the
                        // next-exercise flag; the result may carry more values changed on the
                        // server.
                        var listeSauvegardeResult = SaisieValeurQuantiteServiceProxy.Instance.EnregistrerListeValeurQuantite(
                          DossierId, ExerciceId, listeActiviteQuantiteAMettreAJour, validerExerciceSuivant);

                        resultat.Merge(listeSauvegardeResult);

                        if (resultat.IsSuccess)
                        {
                            // Returned values are added to the update list only for exercises that
                            // have a tree, so the cache and the other models hear only about
                            // loaded exercises.
                            if (listeSauvegardeResult.Value != null)
                            {
                                foreach (ActiviteQuantite ajoutActiviteQuantiteEx in listeSauvegardeResult.Value)
                                {
                                    if (_listeArbreParExercice.ContainsKey(ajoutActiviteQuantiteEx.ExerciceId))
                                    {
                                        listeActiviteQuantiteAMettreAJour.Add(ajoutActiviteQuantiteEx);
                                    }
                                }
                            }

                            // The activity cache receives computed, entered and returned values
                            // together.
                            InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).MettreAJourValeurDansCache(listeActiviteQuantiteAMettreAJour);

                            // The shown grid is updated only from the service's returned values.
                            if (listeSauvegardeResult.Value != null)
                            {
                                SynchroniserCellulesModeleCourant(listeSauvegardeResult.Value);
                            }

                            // Every model's rows are updated from the full list, including the
                            // returned values kept above.
                            SynchroniserCellulesModeleNonCourant(listeActiviteQuantiteAMettreAJour);
                        }
                    }
                }

                return resultat;
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// The selected model view of the companion module, read each time rather than stored.
        /// </summary>
        public ModeleQuantiteUIView FiltreModele
        {
            get
            {
                return ListeModeleQuantiteModule.ModeleQuantiteSelectionne;
            }
        }

        /// <summary>
        /// Created on first access and reused for both sending and processing messages.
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

        /// <summary>
        /// Processes the messages received by the notification manager.
        /// </summary>
        public void TraiterMessagesRecus()
        {
            NotificationManager.TraiterMessages();
        }
    }
}
