/*
 * Computes which branch rows of a control-file consultation stay visible under the current
 * criteria, and reapplies that filter whenever a criterion changes. Filtrer walks CurrentItems in
 * display order and sets visibility on each row. Cycles and chapters take their display condition.
 * Every other branch type goes through a chain of checks: current cycle, closed period, visa rule,
 * order and user level. When all cycles are shown, chapters and cycles are then recomputed from
 * their descendants. Criterion handlers first validate and save the edited row, and can cancel the
 * change if that fails. Other helpers load the selected period to build its label, update the
 * filter dates, and decide whether the filter may be applied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common.Tools;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public partial class ConsultationDossierControleModule
        : CFGIPListAvecFiltreModule<DossierControleBrancheUI, DossierControleBrancheUIView, CriteresDossierControle, CriteresDossierControleView>,
          IPerioBrancheManager<DossierControleBrancheUI>,
          IFournisseurUtilisateur,
          IInfoBrancheConsultation,
          IFournisseurCommentairesCompteUI,
          INotificationModule,
          IContexteInitialiseur<ContexteInformationRevision>,
          IVueModule
    {
        /// <summary>
        /// Returns false only when the period is found and the revision service says it has no work
        /// programme. In that case it warns the user and sets DroitAppliquerFiltre to ReadOnly. It
        /// returns true when the period cannot be loaded or a service result fails.
        /// </summary>
        private bool EvaluerDroitAppliquerFiltre(Guid? periodeId, DateTime? dateFin)
        {
            bool right = true;
            BusinessResult<Periode> periode;

            // With no period id, the period is looked up by end date instead; a null dateFin
            // becomes DateTime.MinValue through GetValueOrDefault.
            if (GuidHelper.IsNullOrEmpty(periodeId))
            {
                periode = PeriodeDataProvider.ChargerPeriodeExerciceHorsSituationParDate(UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId, dateFin.GetValueOrDefault());
            }
            else
            {
                periode = PeriodeDataProvider.ChargerPeriodeParId(UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId, periodeId.GetValueOrDefault());
            }

            if (this.CheckBusinessResult(periode) && periode.Value != null)
            {
                // The existence result is merged into the period result, so the next
                // CheckBusinessResult also reports any error from this call.
                var verifEni = ServiceProviderHelper<IRevisionService>.Instance.VerifierExistenceProgTrvPerio(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, periode.Value.Id);
                periode.Merge(verifEni);

                if (this.CheckBusinessResult(periode))
                {
                    if (verifEni.Value)
                    {
                        DroitAppliquerFiltre = RightType.Update;
                        right = true;
                    }
                    else
                    {
                        DialogBox.Warning("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.MessageProgTrvInexistant");
                        DroitAppliquerFiltre = RightType.ReadOnly;
                        right = false;
                    }
                }
            }

            return right;
        }

        /// <summary>
        /// Records that the fold-on-open criterion was changed and shows the pending-filter
        /// notification without refiltering yet.
        /// </summary>
        private void ReplierOuvertureProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresDossierControle, CriteresDossierControleView, bool?> e)
        {
            this._estReplierAOuvertureChanged = true;
            this.AfficherNotificationFiltreEnModification();
        }

        /// <summary>
        /// Set to true by the fold-on-open criterion handler.
        /// </summary>
        private Boolean _estReplierAOuvertureChanged { get; set; }

        private void ControlesSansAnomalieProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresDossierControle, CriteresDossierControleView, bool?> e)
        {
            this.AfficherNotificationFiltreEnModification();
        }

        /// <summary>
        /// Runs nothing while a refresh is in progress (_estActualisationEnCours). The cell with
        /// focus is saved before Filtrer, so a pending edit is validated with the rest. The focus
        /// row is computed after filtering, before CurrentItems.Refresh. Focus is restored only
        /// when the consultation can be edited.
        /// </summary>
        private void AppliquerFiltreSecondaire()
        {
            if (!this._estActualisationEnCours)
            {
                Wait.EnableWaitStatus();

                if (SauvegarderCelluleAvecFocus != null)
                {
                    SauvegarderCelluleAvecFocus(this, new EventArgs());
                }
                Filtrer();
                this.LigneAFocus = ObtenirLigneAFocus(false);
                CurrentItems.Refresh();
                if (EstConsultationModifiable && PositionnerFocusSurCellule != null)
                {
                    PositionnerFocusSurCellule(this, new EventArgs());
                }
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Cancels the new visa-state criterion when the edited row fails validation or saving, so
        /// the old value and the current filter stay in place.
        /// </summary>
        private void EtatBrancheVisaProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CriteresDossierControle, CriteresDossierControleView, EtatBrancheVisa> e)
        {
            if (!this.ValiderEtSauvegarder())
            {
                e.CancelValue = true;
            }
        }

        /// <summary>
        /// Same guard for the comment criteria: the item change is cancelled unless
        /// ValiderEtSauvegarder succeeds.
        /// </summary>
        private void CriteresCommentaireProperty_ItemsChanging(object sender, PrimitiveItemsChangingEventArgs<CriteresCommentaireRevision> e)
        {
            e.CancelItems = !this.ValiderEtSauvegarder();
        }

        /// <summary>
        /// Runs only after a change that the ItemsChanging handler let through, and refilters the
        /// rows.
        /// </summary>
        private void CriteresCommentaireProperty_ItemsChanged(object sender, PrimitiveItemsChangedEventArgs<CriteresCommentaireRevision> e)
        {   
            AppliquerFiltreSecondaire();
        }

        private void EtatBrancheVisaProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CriteresDossierControle, CriteresDossierControleView, EtatBrancheVisa> e)
        {   
            AppliquerFiltreSecondaire();
        }

        #region Manager de donnees

        /// <summary>
        /// Indique le manageur des exercices
        /// </summary>
        public ExerciceDataProvider ExerciceDataProvider
        {
            get
            {
                return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            }
        }

        /// <summary>
        /// Each provider is resolved on every get through InstanceFor with the provider's own
        /// description.
        /// </summary>
        private PerimetreDataProvider PerimetreDataProvider
        {
            get
            {
                return InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription);
            }
        }

        /// <summary>
        /// Gets the periode data provider.
        /// </summary>
        /// <value>
        /// The periode data provider.
        /// </value>
        public PeriodeDataProvider PeriodeDataProvider
        {
            get
            {
                return InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description);
            }
        }

        #endregion Manager de donnees

        /// <summary>
        /// Indique si le filtre est deployée.
        /// </summary>
        /// <remarks>
        /// Permet de stocker l’état du filtre entre deux changements d’onglets.
        /// </remarks>
        public bool EstFiltreDeploye
        {
            get
            {
                return GetValue(EstFiltreDeployeProperty);
            }

            set
            {
                SetValue(EstFiltreDeployeProperty, value);
            }
        }

        #region Video de synchronisation

        /// <summary>
        /// Donne ou définit le manageur de Vidéo
        /// </summary>
        public Video VideoManager { get; set; }

        #endregion

        #region prog travail par collaborateur

        /// <summary>
        /// Voir [DF-4079] [G3 M27550] Niveau d'bellatro'revise non null lors de la consultation Revision
        /// Donne ou définit le niveau BELLATRO'reviseUtil de l'utilisateur en cours de session
        /// </summary>
        private int? niveauIsareviseUtil { get; set; }

        /// <summary>
        /// Obtenir le niveau du collaborateur connecté
        /// </summary>
        private Int32? ObtenirNiveauCollaborateur()
        {
            // Returns null when the context has no collaborator id or the service result fails the
            // check, so callers must accept a missing level.
            if (!GuidHelper.IsNullOrEmpty(UIContextBase<EntreeComptaUIContext>.GetContext(this).IdCollaborateur))
            {
                var resultat = ServiceProviderHelper<IRevisionService>.Instance.ChargerNiveauAccesRevisionUtilisateur(UIContextBase<EntreeComptaUIContext>.GetContext(this).IdCollaborateur.GetValueOrDefault());

                if (this.CheckBusinessResult(resultat))
                {
                    return resultat.Value;
                }
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Returns an empty string unless Filtres.PeriodeId is set and both the period and its
        /// fiscal year load. Both labels span from the fiscal year start to the period end; only
        /// the resource key differs for situation periods.
        /// </summary>
        private string ValoriserInfoPeriode()
        {
            string information = string.Empty;
            if (!GuidHelper.IsNullOrEmpty(Filtres.PeriodeId))
            {
                BusinessResult<Periode> periode = PeriodeDataProvider.ChargerPeriodeParId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, Filtres.PeriodeId);
                if (CheckBusinessResult(periode) && periode.Value != null)
                {
                    BusinessResult<Exercice> exercice = ExerciceDataProvider.ChargerExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, periode.Value.ExerciceId);
                    periode.Merge(exercice);
                    if (CheckBusinessResult(periode) && exercice.Value != null)
                    {
                        // Done before the label is built, so the filter dates match the label even
                        // if the resource lookup fails.
                        MAJEntiteFiltreInfoPeriode(periode.Value, exercice.Value.DtDeb);

                        if (periode.Value.EstSituation)
                        {
                            information = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm.LibellePeriodeSituation", exercice.Value.DtDeb.ToShortDateString(), periode.Value.DtFin.ToShortDateString());
                        }
                        else
                        {
                            information = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModaleForm.LibellePeriodeExercice", exercice.Value.DtDeb.ToShortDateString(), periode.Value.DtFin.ToShortDateString());
                        }
                    }
                }
            }
            return information;
        }

        /// <summary>
        /// Opens an edit on Filtres if none is open and leaves it open for the caller.
        /// PeriodeSituationId is written only for situation periods; for other periods it keeps its
        /// previous value.
        /// </summary>
        private void MAJEntiteFiltreInfoPeriode(Periode periode, DateTime dtDebut)
        {
            if (!Filtres.IsEditing)
            {
                Filtres.BeginEdit();
            }

            Filtres.DtDebutConsultation = dtDebut;
            Filtres.DtFinConsultation = periode.DtFin;

            if (periode.EstSituation)
            {
                Filtres.PeriodeSituationId = periode.Id;
            }
        }

        /// <summary>
        /// Filtrer la liste pronostic par les critères sélectionnés
        /// </summary>
        private void Filtrer()
        {
            // When the view cannot yet be resolved from an entity key, the edited row is not
            // validated and filtering goes ahead.
            bool estBrancheEditeeValide = true;
            if (contexteGetViewFromEntityKeyPasDispo == false && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.IsEditing)
            {
                estBrancheEditeeValide = ValiderEtSauvegarder();
            }

            if (estBrancheEditeeValide )
            {
                // idFonctionnel and premierCommentaireDejaVisible carry state from one row to the
                // next, so the loop must keep CurrentItems order. listeIdTraite collects every
                // functional id already processed.
                Guid idFonctionnel = System.Guid.Empty;
                var listeCycle = new List<DossierControleBrancheUIView>();
                var listeChapitre = new List<DossierControleBrancheUIView>();

                var listeIdTraite = new List<Guid>();
                bool premierCommentaireDejaVisible = false;

                // Cycles and chapters get only their display condition here; they are collected so
                // they can be recomputed after every other row is done.
                foreach (var item in CurrentItems)
                {
                    switch (item.BrancheType)
                    {
                        case ProgTrvBrancheType.Cycle:
                            FiltrerCycle(item, listeCycle);
                            break;

                        case ProgTrvBrancheType.Chapitre:
                            FiltrerChapitre(item, listeChapitre);
                            break;

                        case ProgTrvBrancheType.CheminDossier:
                        case ProgTrvBrancheType.Revision:
                        case ProgTrvBrancheType.EtapePrincipale:
                        case ProgTrvBrancheType.EtapeSecondaire:
                        case ProgTrvBrancheType.EtapeSecondaireCalculee:
                            FiltrerAutreBranche(item, listeIdTraite, ref idFonctionnel, ref premierCommentaireDejaVisible);
                            break;

                        default:
                            break;
                    }
                }

                // Must come last, because chapter visibility is derived from the flags set on
                // descendants in the loop above.
                FiltrerBranchesFiltreTousCycles(listeCycle, listeChapitre);
            }
        }

        /// <summary>
        /// Handles one non-cycle, non-chapter row and updates the running state shared across
        /// consecutive rows.
        /// </summary>
        private void FiltrerAutreBranche(DossierControleBrancheUIView item, List<Guid> listeIdTraite, ref Guid idFonctionnel, ref bool premierCommentaireDejaVisible)
        {
            // The lookup is keyed by the item's own IdFonctionnel.
            DossierControleBrancheUIView brancheParente = DonnerBrancheParentView(item.IdFonctionnel);

            // A new functional id starts a new run of rows, so the first-visible-comment marker is
            // cleared for that run.
            if (!GuidHelper.IsEqual(item.IdFonctionnel, idFonctionnel))
            {
                idFonctionnel = item.IdFonctionnel;
                premierCommentaireDejaVisible = false;
            }

            bool estVisibleFiltre = ObtenirEstVisibleFiltrePourBranche(item, brancheParente);
            item.SetValueWithoutEdit(DossierControleBrancheUIView.EstVisibleFiltreProperty, estVisibleFiltre);
            premierCommentaireDejaVisible = ValoriserPropriétésBranches(listeIdTraite, premierCommentaireDejaVisible, item, estVisibleFiltre, brancheParente);

            // The id is added after the row is valued, so ValoriserPropriétésBranches only sees
            // ids from earlier rows.
            if (!listeIdTraite.Contains(item.IdFonctionnel))
            {
                listeIdTraite.Add(item.IdFonctionnel);
            }
        }

        /// <summary>
        /// Chapters and cycles start from their display condition; null counts as hidden.
        /// </summary>
        private static void FiltrerChapitre(DossierControleBrancheUIView item, List<DossierControleBrancheUIView> listeChapitre)
        {
            listeChapitre.Add(item);
            item.SetValueWithoutEdit(DossierControleBrancheUIView.EstVisibleFiltreProperty, item.ValeurConditionAffichage.GetValueOrDefault());
        }

        private static void FiltrerCycle(DossierControleBrancheUIView item, List<DossierControleBrancheUIView> listeCycles)
        {
            listeCycles.Add(item);
            item.SetValueWithoutEdit(DossierControleBrancheUIView.EstVisibleFiltreProperty, item.ValeurConditionAffichage.GetValueOrDefault());
        }

        /// <summary>
        /// Sets the first-visible-comment marker and returns the updated run state. A hidden row
        /// always gets false. A visible row gets true only if no earlier row in its run took the
        /// marker and its id is not in listeIdTraite. Later visible rows in the run get false.
        /// Example with ids A, A, B, B and visibility true, true, false, true: A1 gets true, A2
        /// false, B1 false, and B2's marker is left as it was, because B was added to listeIdTraite
        /// after B1.
        /// </summary>
        private bool ValoriserPropriétésBranches(List<Guid> listeIdTraite, bool premierCommentaireDejaVisible, DossierControleBrancheUIView item, bool estVisibleFiltre, DossierControleBrancheUIView brancheParente)
        {
            if (estVisibleFiltre == false)
            {
                item.SetValueWithoutEdit(DossierControleBrancheUIView.EstPremierCommentaireVisibleProperty, false);
            }
            else
            {
                // A visible child under a revision forces a hidden revision parent back to visible
                // and marks it as the first visible comment.
                if (item.BrancheParenteType == ProgTrvBrancheType.Revision)
                {
                    if (item.IdFonctionnelParent.HasValue && brancheParente != null)
                    {
                        if (brancheParente.EstVisibleFiltre.Value == false)
                        {
                            brancheParente.SetValueWithoutEdit(DossierControleBrancheUIView.EstVisibleFiltreProperty, true);
                            brancheParente.SetValueWithoutEdit(DossierControleBrancheUIView.EstPremierCommentaireVisibleProperty, true);
                        }
                    }
                }

                if (!premierCommentaireDejaVisible)
                {
                    if (!listeIdTraite.Contains(item.IdFonctionnel))
                    {
                        premierCommentaireDejaVisible = true;
                        item.SetValueWithoutEdit(DossierControleBrancheUIView.EstPremierCommentaireVisibleProperty, true);
                    }
                }
                else
                {
                    item.SetValueWithoutEdit(DossierControleBrancheUIView.EstPremierCommentaireVisibleProperty, false);
                }

                // Raised for each visible row so that bindings on EstPremierCommentaireVisible are
                // updated.
                this.RaiseDependOn("EstPremierCommentaireVisible");
            }

            return premierCommentaireDejaVisible;
        }

        /// <summary>
        /// Does nothing for a benchmark control file or when TousCycles is unset or false.
        /// Otherwise the display-condition values set earlier for chapters and cycles are replaced.
        /// </summary>
        private void FiltrerBranchesFiltreTousCycles(List<DossierControleBrancheUIView> listeCycle, List<DossierControleBrancheUIView> listeChapitre)
        {
            if (this.EstDossierEtalon == false)
            {
                //On évalue que si on consulte non ligne d'un dossier de contrôle étalon(voir [DF-2685] Tous les cycles dans la consultation DC)
                if (this.Filtres.TousCycles.GetValueOrDefault())
                {
                    // Chapters are evaluated before cycles, because cycles read the chapters' new
                    // EstVisibleFiltre.
                    EvaluerVisibiliteChapitres(listeChapitre);
                    EvaluerVisibiliteCycles(listeCycle, listeChapitre);
                }
            }
        }

        /// <summary>
        /// A chapter's visibility comes only from its descendants, not from its own flag.
        /// </summary>
        private void EvaluerVisibiliteChapitres(List<DossierControleBrancheUIView> listeChapitre)
        {
            foreach (var chapitre in listeChapitre)
            {
                chapitre.SetValueWithoutEdit(DossierControleBrancheUIView.EstVisibleFiltreProperty, EstVisibleChapitre(chapitre.Entity));
            }
        }

        /// <summary>
        /// Each cycle is first hidden, then shown if any chapter whose parent id matches the
        /// cycle's id is visible. A cycle with no chapters therefore stays hidden.
        /// </summary>
        private static void EvaluerVisibiliteCycles(List<DossierControleBrancheUIView> listeCycle, List<DossierControleBrancheUIView> listeChapitre)
        {
            foreach (var cycle in listeCycle)
            {
                cycle.SetValueWithoutEdit(DossierControleBrancheUIView.EstVisibleFiltreProperty, false);
                foreach (var chapitre in listeChapitre)
                {
                    if (GuidHelper.IsEqual(chapitre.IdFonctionnelParent, cycle.IdFonctionnel))
                    {
                        if (chapitre.EstVisibleFiltre.GetValueOrDefault())
                        {
                            cycle.SetValueWithoutEdit(DossierControleBrancheUIView.EstVisibleFiltreProperty, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks the direct children from last to first and returns true at the first child that is
        /// visible itself or has a visible descendant. A chapter with no children is hidden.
        /// </summary>
        private bool EstVisibleChapitre(DossierControleBrancheUI branche)
        {
            var estVisibleEnfant = false;
            var brancheEnfant = DonnerDernierEnfant(branche);
            while (brancheEnfant != null)
            {
                if (EstVisibleBranche(brancheEnfant))
                {
                    return true;
                }
                brancheEnfant = DonnerBranchePrecedent(brancheEnfant);
            }

            return estVisibleEnfant;
        }

        /// <summary>
        /// Depth-first: true if the branch's own entity flag is set, otherwise it recurses into
        /// children from last to first and stops at the first hit.
        /// </summary>
        private bool EstVisibleBranche(DossierControleBrancheUI branche)
        {
            if (branche.EstVisibleFiltre)
            {
                return true;
            }
            var brancheEnfant = DonnerDernierEnfant(branche);
            while (brancheEnfant != null)
            {
                if (EstVisibleBranche(brancheEnfant))
                {
                    return true;
                }
                brancheEnfant = DonnerBranchePrecedent(brancheEnfant);
            }

            return false;
        }

        /// <summary>
        /// Indique si la branche Editée est visible ou non
        /// </summary>
        private bool ObtenirEstVisibleFiltrePourBranche(DossierControleBrancheUIView item, DossierControleBrancheUIView brancheParente)
        {
            // Each later check runs only while the result is still true, so the first failing
            // condition decides. A null display condition hides the row straight away.
            bool estVisibleFiltre = item.ValeurConditionAffichage.GetValueOrDefault();
            if (estVisibleFiltre)
            {
                // Without all cycles, only rows of the current cycle, or the current cycle row
                // itself, stay visible.
                if (!_tousCycles)
                {
                    estVisibleFiltre = item.IdFonctionnelCycle.Equals(IdFonctionnelCycleCourant) || (item.BrancheType == ProgTrvBrancheType.Cycle && item.IdFonctionnel.Equals(IdFonctionnelCycleCourant));
                }

                // On a closed period, a main step under a revision is hidden when the revision's
                // flag is explicitly false; a null flag leaves it visible.
                if (estVisibleFiltre && EstPeriodeCloturee && item.BrancheType == ProgTrvBrancheType.EtapePrincipale && brancheParente.BrancheType == ProgTrvBrancheType.Revision)
                {
                    if (brancheParente.EstVisibleFiltre.HasValue)
                    {
                        if (brancheParente.EstVisibleFiltre.Value == false)
                        {
                            estVisibleFiltre = false;
                        }
                    }
                }

                if (estVisibleFiltre)
                {
                    // True when some ancestor is visé or not applicable; the rule also receives
                    // the coherence-control flag and the parent's visibility, which counts as
                    // false with no parent.
                    var existePremierParentVise = DonnerPremierParentViseOuNonApplicable(item) != null;
                    var estBrancheParenteVisible = brancheParente != null ? brancheParente.EstVisibleFiltre.GetValueOrDefault() : false;

                    estVisibleFiltre = DonnerEstVisibleFiltreParRuleEstBrancheAAfficher(item, existePremierParentVise, DonnerBrancheParentView(item.IdFonctionnel).EstActifCtrlCoherence.GetValueOrDefault(), estBrancheParenteVisible);
                    if (estVisibleFiltre)
                    {
                        // A negative Ordre hides the row before the user-level check runs.
                        estVisibleFiltre = item.Ordre >= 0;
                        if (estVisibleFiltre)
                        {
                            estVisibleFiltre = FiltrerSurNiveauUtilisateur(item);
                        }
                    }
                }
            }

            return estVisibleFiltre;
        }

        /// <summary>
        /// Permet de filtrer les prog. de travail en cours de consultation en fonction du niveau BELLATRO'revise 0/1 de l'utilisateur connecté.
        /// </summary>
        /// <param name="item">Représente un pronostic de type prog. de travail</param>
        /// <returns>True : si la branche est autorisée à l'affichage, false sinon.</returns>
        private bool FiltrerSurNiveauUtilisateur(DossierControleBrancheUIView item)
        {
            // In mono-collaborator mode, the row's own id is checked against the user level; in
            // other modes it passes. In every mode, a main step with a parent id must also pass
            // the check on its parent.
            var filtreNiveau = false;

            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.MonoCollaborateur)
            {
                filtreNiveau = FiltreNiveauUtilisateur(item.IdFonctionnel);
            }
            else
            {
                filtreNiveau = true;
            }

            if (filtreNiveau && item.BrancheType == ProgTrvBrancheType.EtapePrincipale && !GuidHelper.IsNullOrEmpty(item.IdFonctionnelParent))
            {
                filtreNiveau = FiltreNiveauUtilisateur(item.IdFonctionnelParent.Value);
            }

            return filtreNiveau;
        }

        /// <summary>
        /// Passes the current filter criteria and the parent-derived flags to the UI rule that
        /// decides whether the branch is displayed.
        /// </summary>
        private bool DonnerEstVisibleFiltreParRuleEstBrancheAAfficher(DossierControleBrancheUIView item, Boolean estParentVise, Boolean estParentCtrlCoherence, bool estBrancheParenteVisible)
        {
            return ConsultationDossierControlUIRules.EstBrancheAAfficher(item, Filtres, estParentVise, estParentCtrlCoherence, estBrancheParenteVisible);
        }

        /// <summary>
        /// Walks up from the item's parent and returns the nearest ancestor whose visa state is
        /// Vise or NonApplicable. It returns null when the walk reaches the root without a match.
        /// </summary>
        private DossierControleBrancheUI DonnerPremierParentViseOuNonApplicable(DossierControleBrancheUIView item)
        {
            var parent = DonnerBrancheParent(item.Entity);
            while (parent != null)
            {
                if (parent.EtatVisa == EtatVisa.Vise || parent.EtatVisa == EtatVisa.NonApplicable)
                {
                    return parent;
                }
                else
                {
                    parent = DonnerBrancheParent(parent);
                }
            }

            return parent;
        }
    }
}
