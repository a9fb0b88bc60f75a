/*
 * Handles the row commands of a general ledger analytic consultation: editing the analytic
 * distribution of selected movements, assigning 100% of a movement's stock breakdown to one
 * category, merging rows, and showing or hiding the distribution button. Each command pairs a
 * static CanExecute handler with an Execute handler. Both read shared view state: the display
 * mode, the last applied filter, the current item's movement list and its selected rows. DependOn
 * attributes on the command properties list the display mode and row selection as the state each
 * command depends on. Execute handlers write into each selected row's UpdatingEntity or its
 * analytic assignment lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Classe de l'entite ConsultationGLAnalytiqueModule
    /// </summary>
    public partial class ConsultationGLAnalytiqueModule : ConsultationGLModuleBase, IConsultationMvtUIIntegrationUnCompte, IConsultationMvtUIIntegration
    {
        /// <summary>
        /// Méthode CanExecute de l'élément de vue OuvrirRepartitionCommand
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OuvrirRepartitionCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            // Enabled only in period display mode, when the current item has at least one
            // movement, and while activity grouping is off; for example, a period view with 3
            // movements and grouping active stays disabled.
            e.CanExecute = e.EntityView.ModeAffichageCourant == ModeAffichageGLAnalytique.ParPeriode && e.EntityView.CurrentItem.ListeMvt.Count > 0 && !e.EntityView.EstModeRegrouperParActiviteActif;
        }

        /// <summary>
        /// Méthode "Execute" de l'élément de vue OuvrirRepartitionCommand : ouvre la saisie de la répartition analytique sur un ou plusieurs mouvements.
        /// </summary>
        /// <param name="sender">Contrôle à l'origine du lancement de la méthode.</param>
        /// <param name="e">Argument de l'évènement du ViewProperty.Execute.</param>
        private static void OuvrirRepartitionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            // The sender is cast to the module so it can read GererDecoupe and the current dossier
            // context; the other values are read through e.EntityView.
            ConsultationGLAnalytiqueModule entiteView = (ConsultationGLAnalytiqueModule)sender;

            // Reference data comes from the focused movement, which may differ from the selected
            // rows that are updated at the end.
            LigneConsultationMvtUIView mvtUIView = e.EntityView.CurrentItem.ListeMvt.CurrentItem;
            // The code expects this movement to have at least one analytic assignment. Its first
            // assignment fixes the axis used for the whole operation.
            AffectationAnalytiqueMvtUIView affectationView = mvtUIView.AffectationsAnalytique[0];
            ParametreSaisieRepartitionAnalytique parametre = new ParametreSaisieRepartitionAnalytique();
            // The axis id is kept in a local because affectationView is reassigned in the final
            // loop, and each selected row is matched against this axis.
            Guid axeId = affectationView.AxeId;
            parametre.DossierId = e.EntityView.DossierId;
            parametre.ExerciceId = mvtUIView.Ecriture.ExerciceId;
            parametre.AnaAxeId = axeId;
            parametre.CompteId = mvtUIView.CompteId;
            parametre.EstGereDecoupe = entiteView.GererDecoupe;
            // Amount rounding precision from the current dossier context, cast to int and passed
            // to the distribution form.
            parametre.PrecisionDevise = (int)entiteView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant;

            // Decides whether the modal form opens. It becomes false if the multi-selection check
            // fails or the single movement has a stock breakdown.
            bool afficherSaisieRepartitionAnalytiqueMouvement = true;
            // With several rows selected, the form starts with no lines.
            // ControlerMultiSelectionPourAffectation then decides, for the chosen axis, whether
            // the rows can be edited together.
            if (e.EntityView.CurrentItem.ListeMvt.SelectedItems.Count > 1)
            {
                parametre.Lignes.Clear();
                afficherSaisieRepartitionAnalytiqueMouvement = ControlerMultiSelectionPourAffectation(e.EntityView.CurrentItem.ListeMvt.SelectedItems, parametre.AnaAxeId);
            }
            else
            {
                // With a single row, the form is prefilled with the UpdatingEntity of each
                // existing line on that axis.
                parametre.Lignes.AddRange(affectationView.ListeAffectations.Select(a => a.UpdatingEntity));
                // The comparison with true treats a null flag as no stock breakdown. A movement
                // with a breakdown gets a warning and the form does not open.
                if (mvtUIView.PossedeVentilationStock == true)
                {
                    DialogBox.Warning(ConsultationGLAnalytiqueUIRules.ObtenirResourceAnalytique("MsgErreurMouvementPossedeVentilation"));
                    afficherSaisieRepartitionAnalytiqueMouvement = false;
                }
            }
            if (afficherSaisieRepartitionAnalytiqueMouvement)
            {
                ConsultationGLAnalytiqueModule consultationGLAnalytique = (ConsultationGLAnalytiqueModule)sender;
                // The distribution context is completed with the UpdatingEntity of every selected
                // row, with null as the third argument.
                consultationGLAnalytique.CompleterContexteRepartition(parametre, e.EntityView.CurrentItem.ListeMvt.SelectedItems.Select(ligne => ligne.UpdatingEntity), null);
                // A null result leaves all rows untouched. An empty list is still applied below
                // and clears the matching assignments.
                List<LigneAffectationAnalytique> listeAffectationsModifiees = UIFormProxy<SaisieRepartitionAnalytiqueFormProxy>.Instance.AfficherModale(parametre);
                if (listeAffectationsModifiees != null)
                {
                    FournisseurDonneesControleAnalytiqueEtalon fournisseur = e.EntityView.FournisseurDonneesControleAnalytiqueEtalon;
                    Guid dossierId = e.EntityView.DossierId;
                    Guid compteId = e.EntityView.CompteId;
                    // Value is read without a check, so the fiscal year must be set once the form
                    // returns changes.
                    Guid identifiantExercice = e.EntityView.IdentifiantExerciceP.Value;
                    // The returned lines are checked against the allowed activities for the view's
                    // dossier, account and fiscal year. The account here is the view's CompteId,
                    // not the movement's CompteId set on the parameters.
                    BusinessResult result = ControleAnalytiqueEtalonRules.ControlerAutorisationListeActivite(fournisseur, dossierId, compteId, identifiantExercice, listeAffectationsModifiees.ToArray());

                    // Nothing is written to the rows unless CheckBusinessResult accepts the
                    // result.
                    if (e.EntityView.CheckBusinessResult(result))
                    {
                        // Changes are applied to every selected row, not only to the focused one.
                        foreach (LigneConsultationMvtUIView mvtView in e.EntityView.CurrentItem.ListeMvt.SelectedItems)
                        {
                            // Rows are matched on the axis chosen earlier. A row with no
                            // assignment on that axis, or one whose EstModifiable is false or
                            // null, is skipped.
                            affectationView = mvtView.AffectationsAnalytique.FirstOrDefault(aff => GuidHelper.IsEqual(aff.AxeId, axeId));
                            if (affectationView != null && affectationView.EstModifiable == true)
                            {
                                // Each matching row gets its own result of
                                // DupliquerListeLigneAffectationAnalytique rather than the
                                // returned list itself. If the returned list is empty, the row's
                                // lines on that axis are only cleared.
                                if (listeAffectationsModifiees.Count > 0)
                                {
                                    affectationView.ListeAffectations.Clear();
                                    affectationView.ListeAffectations.AddRangeEntity(RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(listeAffectationsModifiees));
                                }
                                else
                                    affectationView.ListeAffectations.Clear();
                            }
                        }
                    }
                }
            }
        }
        #region AffecterCentPourcEnMagasinCommand

        /// <summary>
        /// Élément de vue AffecterCentPourcEnMagasinCommand
        /// </summary>
        [DependOn("ModeAffichageCourant")]
        [DependOn("CurrentItem.ListeMvt[AnyItems].IsSelected")]
        public ViewCommand AffecterCentPourcEnMagasinCommand
        {
            get
            {
                // The command object is read from the view's property store through
                // AffecterCentPourcEnMagasinCommandProperty.
                return base.GetValue<ViewCommand>(AffecterCentPourcEnMagasinCommandProperty);
            }
        }

        /// <summary>
        /// Méthode CanExecute de l'élément de vue AffecterCentPourcEnMagasinCommand
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void AffecterCentPourcEnMagasinCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            // Needs the in-store flag (null counts as false) and EstPossibleVentiler on the
            // display mode, the last filter and the stock data of the selected rows. Rows without
            // stock data are left out of the list; with three selected rows and one lacking data,
            // two entries are checked.
            e.CanExecute = e.EntityView.ParametrageVisuel.EstPresentEnMagasin.GetValueOrDefault()
                        && ConsultationGLAnalytiqueUIRules.EstPossibleVentiler(e.EntityView.ModeAffichageCourant,
                                                                                e.EntityView.DernierFiltreGLAnalytiqueApplique,
                                                                                e.EntityView.CurrentItem.ListeMvt
                                                                                             .SelectedItems
                                                                                             .Where(l => l.Entity.InfosMvtStockAppro != null)
                                                                                             .Select(l => l.Entity.InfosMvtStockAppro)
                                                                                             .ToList());
        }

        /// <summary>
        /// Méthode "Execute" de l'élément de vue AffecterCentPourcEnMagasinCommand
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void AffecterCentPourcEnMagasinCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            // Selected entries without stock breakdown information are skipped, as in the
            // CanExecute filter.
            foreach (LigneConsultationMvtUIView ligneMouvementSelectionne in e.EntityView.CurrentItem.ListeMvt.SelectedItems)
            {
                // A null EstModifiable counts as not editable, so such rows are skipped like rows
                // without stock data.
                if (ligneMouvementSelectionne.InfosMvtStockAppro != null && ligneMouvementSelectionne.InfosMvtStockAppro.EstModifiable == true)
                {
                    // The full amount goes to the in-store category on the row's UpdatingEntity.
                    // The configured breakdown type and the dossier rounding precision are used.
                    ConsultationGLAnalytiqueUIRules.AffecterCentPourcVentilation(ligneMouvementSelectionne.UpdatingEntity.InfosMvtStockAppro,
                                                                                 TypeMouvementStockAppro.EnMagasin,
                                                                                 e.EntityView.LigneParamStocksApproGLCompte.TypeVentilationStocks,
                                                                                 (int)e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);

                    // Post-processing for the same row, category and breakdown type, with false as
                    // the first argument. It runs once for each row changed.
                    FaireApresModificationVentilation(false,
                                                      ligneMouvementSelectionne,
                                                      TypeMouvementStockAppro.EnMagasin,
                                                      e.EntityView.LigneParamStocksApproGLCompte.TypeVentilationStocks);
                }
            }
        }
        #endregion

        #region AffecterCentPourcEnCoursCommand

        /// <summary>
        /// Élément de vue AffecterCentPourcEnCoursCommand
        /// </summary>
        [DependOn("ModeAffichageCourant")]
        [DependOn("CurrentItem.ListeMvt[AnyItems].IsSelected")]
        public ViewCommand AffecterCentPourcEnCoursCommand
        {
            get
            {
                // Same store lookup as the in-store command, through
                // AffecterCentPourcEnCoursCommandProperty.
                return base.GetValue<ViewCommand>(AffecterCentPourcEnCoursCommandProperty);
            }
        }

        /// <summary>
        /// Méthode CanExecute de l'élément de vue AffecterCentPourcEnCoursCommand
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void AffecterCentPourcEnCoursCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            // Same rule as the in-store command, gated on the work-in-progress flag
            // (EstPresentEnCours, null counts as false).
            e.CanExecute = e.EntityView.ParametrageVisuel.EstPresentEnCours.GetValueOrDefault()
                        && ConsultationGLAnalytiqueUIRules.EstPossibleVentiler(e.EntityView.ModeAffichageCourant,
                                                                               e.EntityView.DernierFiltreGLAnalytiqueApplique,
                                                                               e.EntityView.CurrentItem.ListeMvt
                                                                                            .SelectedItems
                                                                                            .Where(l => l.Entity.InfosMvtStockAppro != null)
                                                                                            .Select(l => l.Entity.InfosMvtStockAppro)
                                                                                            .ToList());
        }

        /// <summary>
        /// Méthode "Execute" de l'élément de vue AffecterCentPourcEnCoursCommand
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void AffecterCentPourcEnCoursCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            // Only selected rows with editable stock data are changed; the others are skipped.
            foreach (LigneConsultationMvtUIView ligneMouvementSelectionne in e.EntityView.CurrentItem.ListeMvt.SelectedItems)
            {
                if (ligneMouvementSelectionne.InfosMvtStockAppro != null && ligneMouvementSelectionne.InfosMvtStockAppro.EstModifiable == true)
                {
                    // The full amount goes to the work-in-progress category of the row's
                    // UpdatingEntity, with the dossier rounding precision.
                    ConsultationGLAnalytiqueUIRules.AffecterCentPourcVentilation(ligneMouvementSelectionne.UpdatingEntity.InfosMvtStockAppro,
                                                                                 TypeMouvementStockAppro.EnCours,
                                                                                 e.EntityView.LigneParamStocksApproGLCompte.TypeVentilationStocks,
                                                                                 (int)e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                    // Post-processing runs for each changed row, with the work-in-progress
                    // category.
                    FaireApresModificationVentilation(false,
                                                      ligneMouvementSelectionne,
                                                      TypeMouvementStockAppro.EnCours,
                                                      e.EntityView.LigneParamStocksApproGLCompte.TypeVentilationStocks);
                }
            }
        }
        #endregion

        #region AffecterCentPourcConsommeCommand

        /// <summary>
        /// Élément de vue AffecterCentPourcConsommeCommand
        /// </summary>
        [DependOn("ModeAffichageCourant")]
        [DependOn("CurrentItem.ListeMvt[AnyItems].IsSelected")]
        public ViewCommand AffecterCentPourcConsommeCommand
        {
            get
            {
                // Same store lookup, through AffecterCentPourcConsommeCommandProperty.
                return base.GetValue<ViewCommand>(AffecterCentPourcConsommeCommandProperty);
            }
        }

        /// <summary>
        /// Méthode CanExecute de l'élément de vue AffecterCentPourcConsommeCommand
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void AffecterCentPourcConsommeCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            // Same rule as the other two breakdown commands, gated on the consumed flag
            // (EstPresentConsomme, null counts as false).
            e.CanExecute = e.EntityView.ParametrageVisuel.EstPresentConsomme.GetValueOrDefault()
                        && ConsultationGLAnalytiqueUIRules.EstPossibleVentiler(e.EntityView.ModeAffichageCourant,
                                                                               e.EntityView.DernierFiltreGLAnalytiqueApplique,
                                                                               e.EntityView.CurrentItem.ListeMvt
                                                                                            .SelectedItems
                                                                                            .Where(l => l.Entity.InfosMvtStockAppro != null)
                                                                                            .Select(l => l.Entity.InfosMvtStockAppro)
                                                                                            .ToList());
        }

        /// <summary>
        /// Méthode "Execute" de l'élément de vue AffecterCentPourcConsommeCommand
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void AffecterCentPourcConsommeCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            // Same row filter as the other breakdown commands: the stock data must exist and
            // EstModifiable must be true.
            foreach (LigneConsultationMvtUIView ligneMouvementSelectionne in e.EntityView.CurrentItem.ListeMvt.SelectedItems)
            {
                if (ligneMouvementSelectionne.InfosMvtStockAppro != null && ligneMouvementSelectionne.InfosMvtStockAppro.EstModifiable == true)
                {
                    // The full amount goes to the consumed category of the row's UpdatingEntity.
                    ConsultationGLAnalytiqueUIRules.AffecterCentPourcVentilation(ligneMouvementSelectionne.UpdatingEntity.InfosMvtStockAppro,
                                                                                 TypeMouvementStockAppro.Consomme,
                                                                                 e.EntityView.LigneParamStocksApproGLCompte.TypeVentilationStocks,
                                                                                 (int)e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                    // Post-processing runs for each changed row, with the consumed category.
                    FaireApresModificationVentilation(false,
                                                      ligneMouvementSelectionne,
                                                      TypeMouvementStockAppro.Consomme,
                                                      e.EntityView.LigneParamStocksApproGLCompte.TypeVentilationStocks);
                }
            }
        }
        #endregion

        #region VisibiliteOuvrirRepartitionCommand

        /// <summary>
        /// propriété gérant la visibilité du bouton ouvrirRepartition
        /// </summary>
        [DependOn("ModeAffichageCourant")]
        public System.Windows.Visibility VisibiliteOuvrirRepartitionCommand
        {
            get
            {
                // Uses the same period-mode test as the distribution command's CanExecute, so the
                // button is collapsed in every other display mode.
                return this.ModeAffichageCourant == ModeAffichageGLAnalytique.ParPeriode
                    ? System.Windows.Visibility.Visible
                    : System.Windows.Visibility.Collapsed;
            }
        }
        #endregion

        #region FusionnerCommand

        /// <summary>
        /// Élément de vue FusionnerCommand
        /// </summary>
        [DependOn("CurrentItem.ListeMvt[AnyItems].IsSelected")]
        public ViewCommand FusionnerCommand
        {
            get
            {
                // The only declared dependency is row selection, although CanExecute also reads
                // the display mode, the filter and the closed-period flag.
                return base.GetValue<ViewCommand>(FusionnerCommandProperty);
            }
        }

        /// <summary>
        /// Méthode CanExecute de l'élément de vue FusionnerCommand
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void FusionnerCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            // The decision is left to EstPossibleFusionner. It receives the display mode, the last
            // filter, the closed stock period flag (null counts as false) and the number of
            // selected rows.
            e.CanExecute = ConsultationGLAnalytiqueUIRules.EstPossibleFusionner(e.EntityView.ModeAffichageCourant,
                                                                                e.EntityView.DernierFiltreGLAnalytiqueApplique,
                                                                                e.EntityView.EstModuleStockPeriodeCompleteConsultationClos.GetValueOrDefault(),
                                                                                e.EntityView.CurrentItem.ListeMvt.SelectedItems.Count);
        }

        /// <summary>
        /// Méthode "Execute" de l'élément de vue FusionnerCommand
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void FusionnerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            // The merge itself is done by the instance's Fusionner method.
            e.EntityView.Fusionner();
        }
        #endregion
    }
}
