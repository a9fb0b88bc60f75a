/*
 * Saves edited rows of the contracts grid and of the closing-lines grid through the adapters,
 * saves a single contract comment, and pushes visa variables to an interop service. It also wires
 * the shared Contrats grid for two tabs, synthesis and list. Each tab attaches its own handlers to
 * ContratsProperty when it starts listening. On detach it removes them and moves the grid's sort
 * and group descriptions into per-tab fields, which its Regroupement/Tri initialisation methods
 * later add back. Both tabs rebuild the grid totals through InitDataTotalContrats.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Lanlavik.Data;
using Lanlavik.Data.Totalization;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.Contrat.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats;
using Lanlavik.Compta.ComptaGenerale.Contrat.Interop;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public partial class ConsultationContratsModule : UICustomModule<RacineConsultationContratVisuel>, IDisposable
        , INotificationModule
    {
        /// <summary>
        /// Saves every contract row that is being edited, modified or flagged by a validation
        /// event, in grid order. Rows that fail Validate are skipped without stopping the loop. The
        /// first row whose filter or save reports violations gets them shown and the method returns
        /// false, so rows saved before it stay saved and later rows are not attempted.
        /// </summary>
        private bool Enregistrer(Lanlavik.Windows.Data.ListView<ContratConsultationContratVisuelView> contrats)
        {
            // One result object is shared by all rows; since any violation returns at once, a
            // later row never sees an earlier row's violations.
            var errorPresentsInValidation = new BusinessResult();

            // A null list means there is nothing to save, which counts as success.
            if (contrats == null)
                return true;

            //Update first all todos rows
            foreach (var contrat in contrats.Where(c => c.IsEditing || c.IsModifying || c.IsEventValidatedCalled))
            {
                if (contrat.Validate(CultureInfo.CurrentCulture))
                {
                    var updatingContrat = contrat.UpdatingEntity;
                    // The filter is rebuilt for each row, and problems found while building it
                    // abort before anything is written for that row.
                    var filtre = ObtenirFiltre(errorPresentsInValidation);

                    if (errorPresentsInValidation.HasViolations())
                    {
                        contrat.ThrowBusinessResult(errorPresentsInValidation);
                        return false;
                    }

                    // The adapter receives the module's entity, the filter, the selected exercise
                    // and the analytic exercise id along with the edited entity, and reports
                    // failures into the shared result.
                    contrat.Module.Adaptateur.EnregistrerContratGrille(contrat.Module.Entity, filtre, contrat.Module.ExerciceSelection, contrat.Module.ExerciceAnalytiqueId, updatingContrat, errorPresentsInValidation);
                    if (errorPresentsInValidation.HasViolations())
                    {
                        contrat.ThrowBusinessResult(errorPresentsInValidation);
                        return false;
                    }

                    // The view's assignments are emptied and refilled from the entity returned by
                    // the save, so the grid shows what was actually stored.
                    if (contrat.Affectations != null)
                    {
                        contrat.Affectations.RemoveRange(contrat.Affectations);
                        contrat.Affectations.AddRangeEntityWithoutMove(updatingContrat.Affectations);
                    }
                    // Clearing the flag and ending the edit keep this row out of the Where filter
                    // on the next save unless it is edited again.
                    contrat.ActualiserDatesModifications(updatingContrat);
                    contrat.IsEventValidatedCalled = false;
                    contrat.EndEdit();
                }
            }

            return true;
        }

        /// <summary>
        /// Same loop as the contracts save, but for closing lines and without a filter. After a
        /// successful save each row is reopened to recompute net charges and grouping amounts.
        /// </summary>
        private bool Enregistrer(Lanlavik.Windows.Data.ListView<LigneClotureConsultationContratVisuelView> lignesCloture)
        {
            var errorPresentsInValidation = new BusinessResult();

            if (lignesCloture == null)
                return true;

            //Update first all todos rows
            foreach (var ligneCloture in lignesCloture.Where(c => c.IsEditing || c.IsModifying || c.IsEventValidatedCalled))
            {
                // Rows that fail validation are skipped; the method can still return true while
                // such rows remain in edit.
                if (ligneCloture.Validate(CultureInfo.CurrentCulture))
                {
                    var updatingLigneCloture = ligneCloture.UpdatingEntity;

                    ConsultationContratAdaptateur.EnregistrerClotureGrille(ligneCloture.Module.Entity, updatingLigneCloture, errorPresentsInValidation);

                    if (errorPresentsInValidation.HasViolations())
                    {
                        ligneCloture.ThrowBusinessResult(errorPresentsInValidation);
                        return false;
                    }

                    // EndEdit keeps the saved values and BeginEdit reopens the row, so the derived
                    // amounts set below go through a fresh edit session.
                    ligneCloture.IsEventValidatedCalled = false;
                    //on conserve les valeurs du nouvel enregistement
                    ligneCloture.EndEdit();
                    //on repasse en mode lecteur+écriture
                    ligneCloture.BeginEdit();
                    //on rafraichit les valeurs sur les views pour permettre l'éventuelle modification pour le mode 2
                    ligneCloture.MontantChargesNettes = ContratRules.CalculerChargesNettes(ligneCloture.MontantChgeCADebut, ligneCloture.MontantChgeAPDebut, ligneCloture.MontantLoyersPeriode, ligneCloture.MontantCCA, ligneCloture.MontantCAP);
                    // The updating entity is re-read after the reopen and the net-charges update
                    // instead of reusing the reference taken before the save.
                    updatingLigneCloture = ligneCloture.UpdatingEntity;
                    // Grouping totals are recomputed from every line of the module's LignesCloture
                    // collection, not only from the rows passed in, then copied back onto this
                    // view.
                    ConsultationContratAdaptateur.ActualiserRegroupementLigneCloture(updatingLigneCloture, LignesCloture.Select(l => l.UpdatingEntity));
                    ligneCloture.MontantRegroupementContrat = updatingLigneCloture.MontantRegroupementContrat;
                    ligneCloture.MontantRegroupementEcart = updatingLigneCloture.MontantRegroupementEcart;
                    ligneCloture.MontantEcart = updatingLigneCloture.MontantEcart;
                    // This second EndEdit commits the recomputed amounts to the view.
                    ligneCloture.EndEdit();
                }
            }

            return true;
        }

        /// <summary>
        /// Enregistrer le commentaire d'un contrat dans la BDD
        /// </summary>
        /// <param name="view">La ligne du contrat en mouvement</param>
        private static bool EnregistrerCommentaire(ContratConsultationContratVisuelView view)
        {
            // Returns true when there is nothing to do: a null view, a row not in edit, or a row
            // that fails validation. It returns false only when the adapter reports violations,
            // which are then shown on the row.
            var errorPresentsInValidation = new BusinessResult();

            if (view != null)
            {
                if (view.IsEditing || view.IsModifying || view.IsEventValidatedCalled)
                {
                    if (view.Validate(CultureInfo.CurrentCulture))
                    {
                        var updatingContrat = view.UpdatingEntity;
                        ConsultationContratAdaptateur.EnregistrerModifierCommentaire(updatingContrat, errorPresentsInValidation);

                        if (errorPresentsInValidation.HasViolations())
                        {
                            view.ThrowBusinessResult(errorPresentsInValidation);
                            return false;
                        }

                        // After a successful save the modification dates are refreshed and the row
                        // leaves edit mode, as in the grid save.
                        view.ActualiserDatesModifications(updatingContrat);
                        view.IsEventValidatedCalled = false;
                        view.EndEdit();
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Sends the selected exercise code, the comment and whether the visa state is IRTraiter to
        /// the interop service. Any violations are shown on the module, and the result's success
        /// state is returned.
        /// </summary>
        public bool MajVariablesDico()
        {
            var errorPresentsInAlimentationVariables = new BusinessResult();

            InfosVisaModuleContratInteropServiceSender.ExecuteMajVariablesDico(
                ExerciceSelection.Code,
                Commentaire,
                EtatVisaModule == EnumTypeVisa.IRTraiter,
                errorPresentsInAlimentationVariables);

            if (errorPresentsInAlimentationVariables.HasViolations())
            {
                ThrowBusinessResult(errorPresentsInAlimentationVariables);
            }

            return errorPresentsInAlimentationVariables.IsSuccess;
        }

        #region Onglet Synthese

        /// <summary>
        /// Ecouter l'onglet synthese
        /// </summary>
        private void EcouterOngletSynthese()
        {
            // The synthesis and list tabs attach different handlers to the same ContratsProperty
            // events. Each handler also checks the current tab before acting.
            ContratsProperty.PreviewCurrentItemChange += LignesSituationLoyersProperty_PreviewCurrentItemChange;
            ContratsProperty.CurrentItemChange += LignesSituationLoyersProperty_CurrentItemChange;

            // Totals are set up each time the tab starts listening, not only on first opening.
            InitDataTotalContrats();
        }

        /// <summary>
        /// Assourdir l'onglet synthese
        /// </summary>
        private void AssourdirOngletSynthese()
        {
            ContratsProperty.PreviewCurrentItemChange -= LignesSituationLoyersProperty_PreviewCurrentItemChange;
            ContratsProperty.CurrentItemChange -= LignesSituationLoyersProperty_CurrentItemChange;

            // DeferRefresh batches the clears into one refresh. The removed sorts and groups are
            // kept per tab so the other tab starts without them, and the
            // InitialisationTri/Regroupement methods can add them back.
            using (Contrats.DeferRefresh())
            {
                _trisSynthese = Contrats.SortDescriptions.ToList();
                Contrats.SortDescriptions.Clear();

                _groupesSynthese = Contrats.GroupDescriptions.ToList();
                Contrats.GroupDescriptions.Clear();
            }
        }

        /// <summary>
        /// Initialisation de l'onglet synthese
        /// </summary>
        private void InitialisationOngletSynthese()
        {
            //PARTIE SPECIFIQUE
            EcouterOngletSynthese();
            // Marks the tab as already opened after its handlers are attached.
            IsOngletSyntheseDejaOuvert = true;
            //FIN PARTIE SPECIFIQUE
        }

        /// <summary>
        /// Initialiser de la grille de Total
        /// </summary>
        private void InitDataTotalContrats()
        {
            var grille = Contrats;
            // Sum columns are registered only the first time; later calls just drop the totals for
            // the previously selected items. Dotted names such as "Cumul.MontantChargesExercice"
            // point into a nested object of each row.
            if (!grille.DataTotal.IsInitialized)
            {
                grille.DataTotal.AddSum(ContratConsultationContratVisuelView.MontantCumulComptabiliteProperty.Name);
                grille.DataTotal.AddSum(ContratConsultationContratVisuelView.MontantCumulContratProperty.Name);
                grille.DataTotal.AddSum(ContratConsultationContratVisuelView.MontantCumulEcartProperty.Name);

                grille.DataTotal.AddSum("MontantOrigine");
                grille.DataTotal.AddSum("MontantRachat");
                grille.DataTotal.AddSum("TVANonRecuperable");
                grille.DataTotal.AddSum("Cumul.MontantPrestationsAnterieurs");
                grille.DataTotal.AddSum("MontantLoyersExercice");
                grille.DataTotal.AddSum("MontantAssurances");
                grille.DataTotal.AddSum("MontantPrestAnnexes");
                grille.DataTotal.AddSum("Cumul.MontantChargesExercice");
                grille.DataTotal.AddSum("Cumul.MontantChargesTTCExercice");
                grille.DataTotal.AddSum("Cumul.CumulChargesPeriodeComptabilise");
                grille.DataTotal.AddSum("Cumul.CumulChargesPeriodeNonComptabilise");
                grille.DataTotal.AddSum("Cumul.CumulChargesMoins1An");
                grille.DataTotal.AddSum("Cumul.CumulCharges1A5Ans");
                grille.DataTotal.AddSum("Cumul.CumulChargesPlus5Ans");
                grille.DataTotal.AddSum("Cumul.CumulChargesRestantAPayer");
                grille.DataTotal.AddSum("Cumul.CumulChargesTotalContrat");
                grille.DataTotal.AddSum("Cumul.PourcentageChargesPayees");

                // initialise la ligne avec "Vide" pour les regroupements incomplets
                grille.DataTotal.InitTree(new[] { "Radical.RegroupementRadical" });
            }
            else
                grille.RemoveDataTotalSelectedItems();

            // Totals are computed for the current rows and then for the current selection,
            // whichever branch ran above.
            grille.InitTotals();
            grille.InitDataTotalSelectedItems();
        }

        /// <summary>
        /// Initialisation des regroupements dans l'onglet synthese
        /// </summary>
        private void InitialisationRegroupementOngletSynthese()
        {
            using (Contrats.DeferRefresh())
            {
                // Groups are added back in the order they were captured when the tab was last
                // detached, inside one deferred refresh.
                foreach (var groupe in _groupesSynthese)
                {
                    Contrats.GroupDescriptions.Add(groupe);
                }
            }
        }

        /// <summary>
        /// Initialisation des tris dans l'onglet synthese
        /// </summary>
        private void InitialisationTriOngletSynthese()
        {
            // Sort descriptions are restored in their captured order, so the first one added stays
            // the primary sort key.
            using (Contrats.DeferRefresh())
            {
                foreach (var tri in _trisSynthese)
                {
                    Contrats.SortDescriptions.Add(tri);
                }
            }
        }

        /// <summary>
        /// Static handler: the module is found through the grid's Owner. On the synthesis tab,
        /// setting Handled cancels the selection change when the module refuses it; on other tabs
        /// the event is left untouched.
        /// </summary>
        private static void LignesSituationLoyersProperty_PreviewCurrentItemChange(object sender, PreviewCurrentItemChangeEventArgs<ContratConsultationContratVisuelView> e)
        {

            var grid = sender as ListView<ContratConsultationContratVisuelView>;
            if (grid != null)
            {
                var module = grid.Owner as ConsultationContratsModule;
                if (module != null && module.EnumIndexOngletCourant == EnumIndexCourant.OngletSynthese)
                {
                    e.Handled = !module.PeutChangerSelectionCourante();
                }
            }
        }

        private static void LignesSituationLoyersProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<ContratConsultationContratVisuelView> e)
        {
            var grid = sender as ListView<ContratConsultationContratVisuelView>;
            // Rows flagged IsVide are ignored, so selecting one does not change the detail or the
            // document view.
            if (grid != null && grid.CurrentItem != null)
            {
                var module = grid.Owner as ConsultationContratsModule;
                if (grid.Owner != null && module.EnumIndexOngletCourant == EnumIndexCourant.OngletSynthese && !grid.CurrentItem.IsVide)
                {
                    // Loads the details of the selected contract, then refreshes the document view
                    // from the selected row.
                    module.ChangementSelectionCourante(grid.CurrentItem.ContratId);
                    GEDHelper.MetAJourVisuGEDConsultation<ContratConsultationContratVisuel, ContratConsultationContratVisuelView>(grid.CurrentItem, module.ServiceGEDInteropVisu);
                }
            }
        }

        #endregion //Onglet Synthese

        #region Onglet Liste

        /// <summary>
        /// Ecouter l'onglet liste
        /// </summary>
        private void EcouterOngletListe()
        {
            // Unlike the synthesis tab, the list tab also handles PreviewFilter, and it detaches
            // that handler when it stops listening.
            ContratsProperty.PreviewCurrentItemChange += LignesMouvementProperty_PreviewCurrentItemChange;
            ContratsProperty.CurrentItemChange += LignesMouvementProperty_CurrentItemChange;
            ContratsProperty.PreviewFilter += LignesMouvementProperty_PreviewFilter;

            InitDataTotalContrats();
        }

        /// <summary>
        /// Assourdir l'onglet liste
        /// </summary>
        private void AssourdirOngletListe()
        {
            ContratsProperty.PreviewCurrentItemChange -= LignesMouvementProperty_PreviewCurrentItemChange;
            ContratsProperty.CurrentItemChange -= LignesMouvementProperty_CurrentItemChange;
            ContratsProperty.PreviewFilter -= LignesMouvementProperty_PreviewFilter;

            // Same capture-and-clear of sorts and groups as the synthesis tab, but into the list
            // tab's own fields.
            using (Contrats.DeferRefresh())
            {
                _trisListe = Contrats.SortDescriptions.ToList();
                Contrats.SortDescriptions.Clear();

                _groupesListe = Contrats.GroupDescriptions.ToList();
                Contrats.GroupDescriptions.Clear();
            }
        }

        /// <summary>
        /// Initialisation de l'onglet liste
        /// </summary>
        private void InitialisationOngletListe()
        {
            //PARTIE SPECIFIQUE
            EcouterOngletListe();
            // Marks the list tab as already opened after its handlers are attached.
            IsOngletListeDejaOuvert = true;
            //FIN PARTIE SPECIFIQUE
        }

        /// <summary>
        /// Initialisation des regroupements dans l'onglet liste
        /// </summary>
        private void InitialisationRegroupementOngletListe()
        {
            using (Contrats.DeferRefresh())
            {
                // Groups come back in the order they were captured when the list tab was last
                // detached, inside one deferred refresh.
                foreach (var groupe in _groupesListe)
                {
                    Contrats.GroupDescriptions.Add(groupe);
                }
            }
        }

        /// <summary>
        /// Initialisation des tris dans l'onglet liste
        /// </summary>
        private void InitialisationTriOngletListe()
        {
            using (Contrats.DeferRefresh())
            {
                // Sort descriptions come back in their captured order, so the first one added
                // stays the primary sort key.
                foreach (var tri in _trisListe)
                {
                    Contrats.SortDescriptions.Add(tri);
                }
            }
        }

        /// <summary>
        /// On the list tab, changing rows also saves pending edits. The change is cancelled if the
        /// module refuses it or if the save, which stays in modification mode, fails.
        /// </summary>
        private static void LignesMouvementProperty_PreviewCurrentItemChange(object sender, PreviewCurrentItemChangeEventArgs<ContratConsultationContratVisuelView> e)
        {
            var grid = sender as ListView<ContratConsultationContratVisuelView>;
            if (grid != null)
            {
                var module = grid.Owner as ConsultationContratsModule;
                if (module != null && module.EnumIndexOngletCourant == EnumIndexCourant.OngletListe)
                {
                    if (!module.PeutChangerSelectionCourante())
                    {
                        e.Handled = true;
                        return;
                    }

                    e.Handled = !module.SaveExecutedDefault(EnumModeModification.ResterEnModification);
                }
            }
        }

        /// <summary>
        /// Unlike the synthesis handler, this one does not skip IsVide rows before loading the
        /// selected contract's details.
        /// </summary>
        private static void LignesMouvementProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<ContratConsultationContratVisuelView> e)
        {
            var grid = sender as ListView<ContratConsultationContratVisuelView>;
            if (grid != null && grid.CurrentItem != null)
            {
                var module = grid.Owner as ConsultationContratsModule;
                if (module != null && module.EnumIndexOngletCourant == EnumIndexCourant.OngletListe)
                {
                    // Récupérer les données de la ligne sélectionnée pour le détail
                    module.ChangementSelectionCourante(grid.CurrentItem.ContratId);
                    // Refreshes the document view from the newly selected row once its details are
                    // loaded.
                    GEDHelper.MetAJourVisuGEDConsultation<ContratConsultationContratVisuel, ContratConsultationContratVisuelView>(grid.CurrentItem, module.ServiceGEDInteropVisu);
                }
            }
        }

        #endregion //Onglet Liste
    }
}
