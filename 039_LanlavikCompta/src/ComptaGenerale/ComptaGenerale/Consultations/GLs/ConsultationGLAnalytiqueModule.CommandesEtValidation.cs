/*
 * Wires the toolbar commands and the filter and line event handlers of the analytic general-ledger
 * consultation module. Each command pairs a CanExecute handler with an Execute handler. The
 * CanExecute side hands the last applied filter, the display mode, the selected movement lines and
 * the stock period closure flag to ConsultationGLAnalytiqueUIRules. The Execute side calls one
 * instance method of the module. Line validation collects the free analytic assignments of a
 * movement and runs an analytic control whose result goes to CheckBusinessResult. Filter change
 * handlers keep the activity grouping and breakdown options exclusive and raise the
 * filter-modified notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Constantes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using IdentifiantsFonctionnalites = Lanlavik.Compta.Common.IdentifiantsFonctionnalites;

using RightType = Lanlavik.Rights.RightType;
using ComptaGenOperations = Lanlavik.Compta.Common.ApplicationHelper;
using ConsultationMvtUITransformation = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules.ConsultationMvtUITransformation;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    public partial class ConsultationGLAnalytiqueModule : ConsultationGLModuleBase,
        IConsultationMvtUIIntegrationUnCompte
    {
        #region Boutons

        /// <summary>
        /// The DependOn path makes availability follow selection changes in the movement list,
        /// because CanExecute reads the selected lines.
        /// </summary>
        [DependOn("CurrentItem.ListeMvt[AnyItems].IsSelected")]
        public ViewCommand AnnulerFusionCommand => GetValue(AnnulerFusionCommandProperty);

        private static void AnnulerFusionCommandProperty_CanExecute(object sender,
            ViewCommandCanExecuteEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            // The rules receive the underlying entities of the selected lines. A null closure flag
            // is treated as false, meaning the period counts as not closed.
            e.CanExecute = ConsultationGLAnalytiqueUIRules.EstPossibleAnnulerFusion(
                e.EntityView.DernierFiltreGLAnalytiqueApplique,
                e.EntityView.CurrentItem.ListeMvt.SelectedItems.Select(l => l.UpdatingEntity).ToList(),
                e.EntityView.EstModuleStockPeriodeCompleteConsultationClos.GetValueOrDefault());
        }

        private static void AnnulerFusionCommandProperty_Execute(object sender,
            ViewCommandExecutedEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            e.EntityView.AnnulerFusion();
        }

        [DependOn("CurrentItem.ListeMvt[AnyItems].IsSelected")]
        public ViewCommand AjouterMvtLibreStockApproCommand => GetValue(AjouterMvtLibreStockApproCommandProperty);

        private static void AjouterMvtLibreStockApproCommandProperty_CanExecute(object sender,
            ViewCommandCanExecuteEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            // Availability depends only on the display mode, the last applied filter and the
            // closure flag. The selection is not passed here.
            e.CanExecute = ConsultationGLAnalytiqueUIRules.EstPossibleAjouterMvtLibre(
                e.EntityView.ModeAffichageCourant, e.EntityView.DernierFiltreGLAnalytiqueApplique,
                e.EntityView.EstModuleStockPeriodeCompleteConsultationClos.GetValueOrDefault());
        }

        private static void AjouterMvtLibreStockApproCommandProperty_Execute(object sender,
            ViewCommandExecutedEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            e.EntityView.AjouterMouvementLibre();
        }

        [DependOn("CurrentItem.ListeMvt[AnyItems].IsSelected")]
        public ViewCommand SupprimerMvtLibreStockCommand => GetValue(SupprimerMvtLibreStockCommandProperty);

        private static void SupprimerMvtLibreStockCommandProperty_CanExecute(object sender,
            ViewCommandCanExecuteEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            // The same inputs as for cancelling a merge are used, plus the display mode. Deleting
            // and modifying a free movement share this single rule.
            e.CanExecute = ConsultationGLAnalytiqueUIRules.EstPossibleSupprimerOuModifierMvtLibre(
                e.EntityView.ModeAffichageCourant, e.EntityView.DernierFiltreGLAnalytiqueApplique,
                e.EntityView.CurrentItem.ListeMvt.SelectedItems.Select(l => l.UpdatingEntity).ToList(),
                e.EntityView.EstModuleStockPeriodeCompleteConsultationClos.GetValueOrDefault());
        }

        private static void SupprimerMvtLibreStockCommandProperty_Execute(object sender,
            ViewCommandExecutedEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            e.EntityView.SupprimerMouvementLibre();
        }

        [DependOn("ModeAffichageCourant")]
        public ViewCommand TransfertVersModuleStockCommand => GetValue(TransfertVersModuleStockCommandProperty);

        private static void TransfertVersModuleStockCommandProperty_CanExecute(object sender,
            ViewCommandCanExecuteEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            // Both conditions must hold: interop must be allowed and the module must be showing
            // the Affectation display mode.
            e.CanExecute = ComptaGenOperations.EstInteropAutorise
                && e.EntityView.ModeAffichageCourant == ModeAffichageGLAnalytique.Affectation;
        }

        private static void TransfertVersModuleStockCommandProperty_Execute(object sender,
            ViewCommandExecutedEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            e.EntityView.TransfertVersModuleStock(false, false);
        }

        public ViewCommand RechercherEcritureMontantCommand
        {
            get { return GetValue(RechercherEcritureMontantCommandProperty); }
        }

        private static void RechercherEcritureMontantCommandProperty_Execute(object sender,
            ViewCommandExecutedEventArgs<ConsultationGLAnalytiqueModule> e)
        {
            // The rights check comes first. A user without the amount-search right gets the rights
            // error whatever the account or line state.
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.RechercheEcriture))
            {
                // Searching needs a selected account and at least one displayed line. Otherwise
                // the "no movement" message is shown instead of opening the search form.
                if (e.EntityView.Compte != null && e.EntityView.ExisteAuMoinsUneLigne)
                {
                    // The search context is built from the module's amount-based search context
                    // and then opened through the shared form proxy instance.
                    var contexteInfo =
                        new ComptaGenerale.Consultations.RechercheEcritures.ContexteInformationRechEcri(
                            e.EntityView.ObtenirContexteRechEcritureParMontant());

                    UIFormProxy<ComptaGenerale.Consultations.RechercheEcritures.ConsultationRechEcriFormProxy>.Instance
                        .Show(contexteInfo);
                }
                else
                {
                    DialogBox.ShowMessage(
                        "ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueForm.MsgAucunMouvementRecherche",
                        MessageBoxButton.OK);
                }
            }
            else
            {
                DialogBox.ShowMessage(
                    "ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueForm.MsgErreurDroit",
                    MessageBoxButton.OK);
            }
        }

        #endregion Boutons

        #region Gestion de la validation des affectations libres

        /// <summary>
        /// Runs when a consultation line is validated. It checks the line's free analytic
        /// assignments against the account's analytic control rules for the line's fiscal year.
        /// </summary>
        private void LigneConsultationMvtUIViewInstance_Validating(object sender,
            EntityInstancePropertyValidatingEventArgs<LigneConsultationMvtUI, LigneConsultationMvtUIView> e)
        {
            // On passe par le mode d'affichage devenu premier et non pas par le dernier filtre appliqué.
            var exerciceId = e.EntityView.Ecriture.ExerciceId;
            // The stock/procurement axis of the line's fiscal year is resolved per exercise.
            // Together with the current display mode, it selects which assignment lines are
            // extracted from the entity.
            Guid axeId = DonnerAxeStockApprosId(exerciceId);

            List<ILigneAffectationAnalytique> mouvementsAnalytiquesLibresDuCompte =
                ConsultationMvtUITransformation.DonnerListeLigneAffectationAnalytique(e.EntityView.UpdatingEntity,
                    EstModeAffichageStockAppro, axeId);

            // A line with no free assignments is not controlled at all.
            if (!mouvementsAnalytiquesLibresDuCompte.IsNullOrEmpty())
            {
                if (EstModeAffichageStockAppro)
                {
                    // In stock/procurement display only the activity authorization of the
                    // assignments is checked. Quantities and amount are not used.
                    CheckBusinessResult(
                        ControleAnalytiqueEtalonRules.ControlerAutorisationListeActivite(
                            FournisseurDonneesControleAnalytiqueEtalon, DossierId, e.EntityView.CompteId, exerciceId,
                            mouvementsAnalytiquesLibresDuCompte.ToArray()));
                }
                else
                {
                    // The credit amount is preferred and the debit is used only when credit is
                    // null. For example, credit null and debit 120 gives 120, while credit 80
                    // gives 80 whatever the debit.
                    var montantPourControle = e.EntityView.MontantCredit.HasValue
                        ? e.EntityView.MontantCredit
                        : e.EntityView.MontantDebit;

                    // The full control also receives both quantities for the consultation period
                    // and the chosen amount.
                    CheckBusinessResult(
                        ControleAnalytiqueEtalonRules.Controler(FournisseurDonneesControleAnalytiqueEtalon, DossierId,
                            e.EntityView.CompteId, exerciceId,
                            mouvementsAnalytiquesLibresDuCompte.ToArray(), e.EntityView.Quantite1PourPeriodeConsultation,
                            e.EntityView.Quantite2PourPeriodeConsultation, montantPourControle));
                }
            }

        }

        #endregion

        /// <summary>
        /// Shows the stock/procurement filters with update rights only when stock management is
        /// explicitly enabled. Otherwise it hides them.
        /// </summary>
        private void FiltresConsultationMvtGLAnalytiqueViewInstance_Initialized(object sender,
            EntityInstancePropertyInitializedEventArgs<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView> e)
        {
            // An initialization triggered by SetValues leaves the visibility untouched.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            // A null activation flag counts as disabled, so the filters get RightType.None.
            if (e.EntityView.EstGestionStockApproActivee.HasValue &&
                e.EntityView.EstGestionStockApproActivee.Value)
            {
                e.EntityView.FiltresStockApproVisibility = RightType.Update;
            }
            else
            {
                e.EntityView.FiltresStockApproVisibility = RightType.None;
            }
        }

        private void FiltreEtatCompteStockApproProperty_Changed(object sender,
            UpdatablePropertyChangedEventArgs<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, EtatCompteStockAppro> e)
        {
            // Any change of the stock account state filter only raises the notification; nothing
            // is reloaded here.
            AfficherNotificationFiltreEnModification();
        }

        private void RegrouperParActiviteProperty_Changed(object sender,
            UpdatablePropertyChangedEventArgs<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, bool?> e)
        {
            // Turning grouping on clears the breakdown so that both options are never on together.
            // Turning it off or to null leaves the breakdown unchanged.
            if (e.CurrentValue.GetValueOrDefault())
            {
                e.EntityView.VentilerParActivite = false;
            }

            AfficherNotificationFiltreEnModification();
        }

        private void VentilerParActiviteProperty_Changed(object sender,
            UpdatablePropertyChangedEventArgs<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView, bool?> e)
        {
            // This mirrors the grouping handler: turning the breakdown on clears grouping.
            if (e.CurrentValue.GetValueOrDefault())
            {
                e.EntityView.RegrouperParActivite = false;
            }

            AfficherNotificationFiltreEnModification();
        }

        private void EstGestionStockApproActiveeProperty_Changed(object sender,
            UpdatablePropertyChangedEventArgs<FiltresConsultationMvtGLAnalytique, FiltresConsultationMvtGLAnalytiqueView,
                bool?> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        private void CodeActiviteProperty_Changed(object sender,
            UpdatablePropertyChangedEventArgs<CodeActivite, CodeActiviteView, string> e)
        {
            // Activity code edits raise the notification only when the code belongs to the filter
            // view. Codes edited under other parents are ignored.
            if (e.EntityView.ParentView is FiltresConsultationMvtGLAnalytiqueView)
            {
                AfficherNotificationFiltreEnModification();
            }
        }

        private void SelectionEtatAffectationAnalytiqueProperty_Changing(object sender,
                UpdatablePropertyChangingEventArgs<ItemOfEntity<ConsultationGLUI>, ConsultationGLModuleBase, EtatAffectationAnalytique> e)
        {
            // The new selection is rejected, keeping the previous one, when
            // SauvegardeSiModification_Changing returns false.
            e.CancelValue = !SauvegardeSiModification_Changing(sender);
        }

        private void SelectionEtatAffectationAnalytiqueProperty_Changed(object sender,
                UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationGLUI>, ConsultationGLModuleBase, EtatAffectationAnalytique> e)
        {
            // The visual filters are rebuilt only after a selection change has been accepted.
            InitialiserFiltresVisuels();
        }

        /// <summary>
        /// This handler is static, so the module and the owning line are recovered from the view.
        /// Nothing happens unless both have the expected types.
        /// </summary>
        private static void PourcentageEnMagasinProperty_Changed(object sender,
            UpdatablePropertyChangedEventArgs<InfosMvtStockApproUI, InfosMvtStockApproUIView, decimal?> e)
        {
            if (e.EntityView.Module is ConsultationGLAnalytiqueModule module)
            {
                if (e.EntityView.ParentView is LigneConsultationMvtUIView parent)
                {
                    // Recomputes the in-store part of the line's stock/procurement breakdown. It
                    // uses the account's stock ventilation type and the current file's amount
                    // rounding decimals.
                    ConsultationGLAnalytiqueUIRules.MettreAJourVentilationSuiteModificationPourcentage(
                            parent.UpdatingEntity.InfosMvtStockAppro,
                            TypeMouvementStockAppro.EnMagasin,
                            module.LigneParamStocksApproGLCompte.TypeVentilationStocks,
                            e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);

                    // The first argument is true when the percentage went down, with null counted
                    // as zero. For example, 60 to 40 gives true, and null to 30 gives false
                    // because 0 > 30 fails.
                    FaireApresModificationVentilation(
                        e.OldValue.GetValueOrDefault() > e.CurrentValue.GetValueOrDefault(),
                        parent, TypeMouvementStockAppro.EnMagasin, module.LigneParamStocksApproGLCompte.TypeVentilationStocks);
                }
            }
        }
    }
}
