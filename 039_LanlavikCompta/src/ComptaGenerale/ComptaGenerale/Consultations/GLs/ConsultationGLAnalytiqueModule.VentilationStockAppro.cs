/*
 * Handles edits to the stock and supply breakdown of a line in the analytic general-ledger
 * consultation. The percentage and base handlers first recompute the breakdown amounts on the line
 * entity through ConsultationGLAnalytiqueUIRules, rounded to the current file's
 * NombreDecimalesArrondiMontant. FaireApresModificationVentilation then updates the analytic
 * assignments, copies them to merged lines when the line is in Fusion state, refreshes the view
 * from the entity and recomputes the resulting assignments. The quantity and amount handlers push
 * their recomputed stock data back to the view. The repartition-control handlers ignore events
 * from other module instances and, in stock-appro mode, copy new assignments onto merged lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Consultation des mouvements de GLs analytique.
    /// </summary>
    public partial class ConsultationGLAnalytiqueModule : ConsultationGLModuleBase,
                                                IConsultationMvtUIIntegrationUnCompte 
    {
        #region Gestion stock appro.

        /// <summary>
        /// evenement lorsque le pourcentage est modifié
        /// </summary>
        private static void PourcentageEnCoursProperty_Changed(object sender,
            UpdatablePropertyChangedEventArgs<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?> e)
        {
            // The handler is static, so the module is reached through the view; if the view
            // belongs to another module type, the cast yields null and nothing happens.
            var module = e.EntityView.Module as ConsultationGLAnalytiqueModule;
            if (module != null)
            {
                // Only a consultation line's child view is handled; the parent's UpdatingEntity
                // holds the InfosMvtStockAppro that the rules change in place.
                var ligneConsultationMvtUI = e.EntityView.ParentView as LigneConsultationMvtUIView;
                if (ligneConsultationMvtUI != null)
                {
                    // Mettre à jour les montant de ventilation après modification du pourcentage
                    ConsultationGLAnalytiqueUIRules.MettreAJourVentilationSuiteModificationPourcentage(ligneConsultationMvtUI.UpdatingEntity.InfosMvtStockAppro,
                                                                                                                TypeMouvementStockAppro.EnCours,
                                                                                                                module.LigneParamStocksApproGLCompte.TypeVentilationStocks,
                                                                                                                e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                    // The flag is true when the percentage went down; null counts as zero through
                    // GetValueOrDefault. For example, 25 to null is a decrease (25 > 0), and null
                    // to 10 is not (0 > 10 is false).
                    FaireApresModificationVentilation(e.OldValue.GetValueOrDefault() > e.CurrentValue.GetValueOrDefault(),
                                                      ligneConsultationMvtUI,
                                                      TypeMouvementStockAppro.EnCours,
                                                      module.LigneParamStocksApproGLCompte.TypeVentilationStocks);
                }
            }
        }

        /// <summary>
        /// evenement lorsque l'assiette est modifié
        /// </summary>
        private static void AssietteEnMagasinProperty_Changed(object sender,
            UpdatablePropertyChangedEventArgs<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?> e)
        {
            // Ajuster si l'on vient de changer les paramètres analytiques par exemple
            var assietteStockCorrigee = ConsultationGLAnalytiqueRules.CorrigerAssietteStock(e.CurrentValue,
                e.EntityView.AssietteVentilation);
            // CorrigerAssietteStock adjusts the entered base against AssietteVentilation. Only
            // when the result differs is the corrected value written back to the view property.
            if (!assietteStockCorrigee.Equals(e.CurrentValue))
            {
                e.EntityView.AssietteEnMagasin = assietteStockCorrigee;
            }

            // The decrease flag below still compares the old value with e.CurrentValue as entered,
            // not with the corrected base. For example, 100 entered as 80 and corrected to 90
            // still counts as a decrease because 100 > 80.
            var module = e.EntityView.Module as ConsultationGLAnalytiqueModule;
            if (module != null)
            {
                var ligneConsultationMvtUI = e.EntityView.ParentView as LigneConsultationMvtUIView;
                if (ligneConsultationMvtUI != null)
                {
                    // Mettre à jour les montant de ventilation après modification de l'assiette
                    ConsultationGLAnalytiqueUIRules.MettreAJourVentilationSuiteModificationAssiette(ligneConsultationMvtUI.UpdatingEntity.InfosMvtStockAppro,
                                                                                                       TypeMouvementStockAppro.EnMagasin,
                                                                                                       module.LigneParamStocksApproGLCompte.TypeVentilationStocks,
                                                                                                       e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                    // The EnMagasin movement type is passed both to the amount recomputation and
                    // to the follow-up, so only that side of the breakdown is touched.
                    FaireApresModificationVentilation(e.OldValue.GetValueOrDefault() > e.CurrentValue.GetValueOrDefault(),
                                                      ligneConsultationMvtUI,
                                                      TypeMouvementStockAppro.EnMagasin,
                                                      module.LigneParamStocksApproGLCompte.TypeVentilationStocks);
                }
            }
        }

        /// <summary>
        /// Same sequence as AssietteEnMagasinProperty_Changed, but for the EnCours movement type:
        /// the correction is written to AssietteEnCours, and the EnCours breakdown is recomputed.
        /// </summary>
        private static void AssietteEnCoursProperty_Changed(object sender,
        UpdatablePropertyChangedEventArgs<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?> e)
        {
            // Ajuster si l'on vient de changer les paramètres analytiques par exemple
            var assietteStockCorrigee = ConsultationGLAnalytiqueRules.CorrigerAssietteStock(e.CurrentValue,
                e.EntityView.AssietteVentilation);
            // When the corrected base equals the current value, the property is not reassigned.
            if (!assietteStockCorrigee.Equals(e.CurrentValue))
            {
                e.EntityView.AssietteEnCours = assietteStockCorrigee;
            }

            var module = e.EntityView.Module as ConsultationGLAnalytiqueModule;
            if (module != null)
            {
                var ligneConsultationMvtUI = e.EntityView.ParentView as LigneConsultationMvtUIView;
                if (ligneConsultationMvtUI != null)
                {
                    // Mettre à jour les montant de ventilation après modification de l'assiette
                    ConsultationGLAnalytiqueUIRules.MettreAJourVentilationSuiteModificationAssiette(ligneConsultationMvtUI.UpdatingEntity.InfosMvtStockAppro,
                                                                                                       TypeMouvementStockAppro.EnCours,
                                                                                                       module.LigneParamStocksApproGLCompte.TypeVentilationStocks,
                                                                                                       e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                    // Uses the same null-as-zero comparison as the other handlers. For example, an
                    // old base of 50 and a new base of 50 gives false, which is treated as an
                    // increase.
                    FaireApresModificationVentilation(e.OldValue.GetValueOrDefault() > e.CurrentValue.GetValueOrDefault(),
                                                      ligneConsultationMvtUI,
                                                      TypeMouvementStockAppro.EnCours,
                                                      module.LigneParamStocksApproGLCompte.TypeVentilationStocks);
                }
            }
        }

        /// <summary>
        /// A faire après la modification d'une ventilation de manière à maintenir le montant final et les affectations
        /// </summary>
        /// <param name="estDiminutionVentilation"></param>
        /// <param name="ligneConsultationMvtUIView"></param>
        /// <param name="typeMouvementStockAppro"></param>
        /// <param name="typeVentilationStocks"></param>
        private static void FaireApresModificationVentilation(bool estDiminutionVentilation,
            LigneConsultationMvtUIView ligneConsultationMvtUIView,
            TypeMouvementStockAppro typeMouvementStockAppro,
            TypeVentilationStocks typeVentilationStocks)
        {

            // Affectations analytiques
            ConsultationGLAnalytiqueUIRules.MettreAJourAffectationVentilation(estDiminutionVentilation,
                ligneConsultationMvtUIView.UpdatingEntity.InfosMvtStockAppro,
                typeMouvementStockAppro);

            // The assignments on the source line are updated first, so
            // ReporterVentilationSurFusion copies the already-updated breakdown to the merged
            // lines. It uses the same decrease flag and rounding.
            if (ligneConsultationMvtUIView.Etat == Etat.Fusion)
            {
                // reporter les infos de ventilation de la ligne source aux lignes fusionnées
                ConsultationGLAnalytiqueUIRules.ReporterVentilationSurFusion(estDiminutionVentilation,
                    ligneConsultationMvtUIView.UpdatingEntity,
                    typeMouvementStockAppro,
                    typeVentilationStocks,
                    ligneConsultationMvtUIView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);

            }

            // The rules above changed only the entity, so the view is refreshed from it here.
            // Without this step, the displayed breakdown would be stale, and
            // CalculerAffectationResultante would run on old view values.
            ligneConsultationMvtUIView.SetValues(ligneConsultationMvtUIView.UpdatingEntity, true);
            var module = ligneConsultationMvtUIView.Module as ConsultationGLAnalytiqueModule;
            if (module != null)
            {
                // The resulting assignment is recomputed on the main line and then on each merged
                // line, since the copy step may have changed every one of them.
                module.CalculerAffectationResultante(ligneConsultationMvtUIView);
                if (ligneConsultationMvtUIView.Etat == Etat.Fusion)
                {
                    foreach (var ligneConsultationMvtFusionUIView in ligneConsultationMvtUIView.ListeLigneFusionnee)
                    {
                        module.CalculerAffectationResultante(ligneConsultationMvtFusionUIView);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// evenement sur la quantité.
        /// </summary>
        private void QuantiteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LigneConsultationMvtUI, LigneConsultationMvtUIView, decimal?> e)
        {
            // Quantity changes matter only in the StockAppro display mode; in any other mode this
            // handler does nothing.
            if (ModeAffichageCourant == ModeAffichageGLAnalytique.StockAppro)
            {
                // The module is taken from the view, but the rounding context below comes from
                // this instance's InstanceFor.
                var module = e.EntityView.Module as ConsultationGLAnalytiqueModule;

                if (module != null)
                {
                    // Récupérer ecriture UI
                    var ecritureConsultationMvtUI = module.ObtenirEcritureUI(e.EntityView.UpdatingEntity.EcritureId);

                    // CheckBusinessResult gates the refresh: the stock breakdown view is reloaded
                    // from the entity only when the rule's result passes.
                    if (e.EntityView.CheckBusinessResult(ConsultationGLAnalytiqueUIRules.MettreAjourVentilationSuiteModificationQuantite(e.EntityView.UpdatingEntity,
                                                          ecritureConsultationMvtUI,
                                                          module.LigneParamStocksApproGLCompte,
                                                          InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant,
                                                          module)))
                    {
                        // With the second argument true, the values in the stock sub-entity are
                        // pushed into the InfosMvtStockAppro view.
                        e.EntityView.InfosMvtStockAppro.SetValues(e.EntityView.UpdatingEntity.InfosMvtStockAppro,
                                                              true);
                    }
                }
            }
        }

        /// <summary>
        /// evenement sur le montant.
        /// </summary>
        private void MontantProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LigneConsultationMvtUI, LigneConsultationMvtUIView, decimal?> e)
        {
            // Unlike the quantity handler, this one has no display-mode check, so the breakdown is
            // recomputed after any amount change once the module cast succeeds.
            var module = e.EntityView.Module as ConsultationGLAnalytiqueModule;
            if (module != null)
            {
                // The account's normal direction (SensNormalCompte) is passed along with the stock
                // parameters, so the rule can interpret the amount's sign.
                ConsultationGLAnalytiqueUIRules.MettreAjourVentilationSuiteModificationMontant(e.EntityView.UpdatingEntity,
                                                                                  module.LigneParamStocksApproGLCompte,
                                                                                  module.SensNormalCompte,
                                                                                  InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                // The refresh is unconditional here; no business result is checked.
                e.EntityView.InfosMvtStockAppro.SetValues(e.EntityView.UpdatingEntity.InfosMvtStockAppro,
                                                          true);
            }
        }


        /// <summary>
        /// Repartition controls may raise events for several modules, so only events whose
        /// ContexteModule is this instance are handled.
        /// </summary>
        private void ActiviteControl_SaisieRepartitionInitialized(object sender, SaisieRepartitionInitializeEventArgs e)
        {
            if (!Equals(e.ContexteModule, this))
            {
                return;
            }
            // DataContext is dereferenced without a null check, so it must be a
            // LigneConsultationMvtUIView. The stock type derived from the assignment owner is
            // passed as a nullable value.
            CompleterContexteRepartition(e.Contexte,
                                         (e.DataContext as LigneConsultationMvtUIView).UpdatingEntity,
                                         GetTypeStockAppros(e.ListeAffectationOwner as AffectationAnalytiqueMvtUIView));
        }

        private void ActiviteControl_RepartitionChanged(object sender, RepartitionChangedEventArgs e)
        {
            // Events raised for another module instance are ignored, as in the initialization
            // handler.
            if (!Equals(e.ContexteModule, this))
            {
                return;
            }
            // Outside stock-appro display mode, a repartition change triggers no recomputation
            // here.
            if (EstModeAffichageStockAppro)
            {
                // actualiser les affectations selon la situation avant pour metier.
                var ligneConsultationMvtUIView = e.DataContext as LigneConsultationMvtUIView;

                // A merged source line must propagate its new assignments to each line in
                // ListeLigneFusionnee before its own result is recomputed.
                if (ligneConsultationMvtUIView.Etat == Etat.Fusion)
                {
                    // Traiter les liens selon les nouvelles affectations
                    var flowDirectionStockAppro = GetTypeStockAppros(e.ListeAffectationOwner as AffectationAnalytiqueMvtUIView);
                    // If no stock type can be derived from the assignment owner, the merged lines
                    // are left untouched, but the source line is still recomputed below.
                    if (flowDirectionStockAppro.HasValue)
                    {
                        foreach (var ligneFusion in ligneConsultationMvtUIView.ListeLigneFusionnee)
                        {
                            // A fresh duplicate is made for each merged line, so no two lines
                            // share the same assignment entities.
                            var listeAffectation = RepartitionAnalytiqueRules.DupliquerListeLigneAffectationAnalytique(e.ListeAffectationSource.Select(aff => aff.UpdatingEntity).ToList());
                            var affec = ligneFusion.InfosMvtStockAppro.DonnerAffectationAnalytiqueMvtUIView(flowDirectionStockAppro.Value).ListeAffectations;
                            // Clearing before adding replaces the merged line's assignments for
                            // that stock type rather than adding to them.
                            affec.Clear();
                            affec.AddRangeEntity(listeAffectation);

                            // Each merged line's resulting assignment is recomputed right after
                            // its list is replaced.
                            CalculerAffectationResultante(ligneFusion);
                        }
                    }
                    CalculerAffectationResultante(ligneConsultationMvtUIView);
                }
                else
                {
                    // A line that is not merged has nothing to propagate; only its own resulting
                    // assignment is recomputed.
                    CalculerAffectationResultante(ligneConsultationMvtUIView);
                }
            }
        }
    }
}
