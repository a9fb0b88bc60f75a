using Lanlavik;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.Performances;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using MessageBoxButton = System.Windows.MessageBoxButton;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public partial class ConsultationDossierControleModule :
        CFGIPListAvecFiltreModule<DossierControleBrancheUI, DossierControleBrancheUIView, CriteresDossierControle, CriteresDossierControleView>,
        IPerioBrancheManager<DossierControleBrancheUI>,
        IFournisseurUtilisateur,
        IInfoBrancheConsultation,
        IFournisseurCommentairesCompteUI,
        INotificationModule,
        IContexteInitialiseur<ContexteInformationRevision>,
        IVueModule
    {
        #region Overrides base

        #region Actualisation

        private List<DossierControleBrancheUI> ChargerEntiteUI(Guid? idTechniqueCycle, Boolean estActualisation)
        {
            Stopwatch sw = null;
            if (Performance.Default.Modules.MesurerRevision.Value)
            {
                sw = new Stopwatch();
                sw.Start();
            }
            List<DossierControleBrancheUI> entiteUI = null;

            // Obtention de la liste des branches provenant du dossier de contrôle
            var parametres = new ProgTrvPerioConsultationStreamParameters
            {
                DossierId = EntreeComptaUIContext.DefaultContext.DossierId,
                PeriodeId = _dernierPeriodeIdApplique,
                CycleIdTechnique = idTechniqueCycle,
                EstPremierCycleDemande = !_tousCycles,
            };
            BusinessResult<ProgTrvPerioConsultationStreamReponse> brStream = new BusinessResult<ProgTrvPerioConsultationStreamReponse>();
            // The service is called only on a refresh or when nothing is cached yet. Otherwise the
            // cached ProgTrvPerioCourant is reused, so a non-refresh call keeps serving the last
            // loaded programme even if the cycle or filters have changed.
            if (estActualisation || ProgTrvPerioCourant == null)
            {
                brStream = new BusinessResult<ProgTrvPerioConsultationStreamReponse>();
                IRevisionStreamingService service = ServiceProviderHelper<IRevisionStreamingService>.Instance;
                try
                {
                    using (StreamResponse response = service.ChargerProgTrvPerioConsultation(parametres))
                    {
                        brStream.Merge(response.Br);
                        // The stream is deserialized only when the response business result
                        // passes. On failure ProgTrvPerioCourant keeps its previous value and the
                        // code below still runs on it.
                        if (CheckBusinessResult(brStream))
                        {
                            DataContractSerializer serializer = new DataContractSerializer(typeof(ProgTrvPerioConsultationStreamReponse));
                            brStream.Value = (ProgTrvPerioConsultationStreamReponse)serializer.ReadObject(response.Stream);
                            ProgTrvPerioCourant = brStream.Value.ProgTrvPerioConsultation;
                        }
                    }
                }
                finally
                {
                    // This sits in finally so the streaming service is released even when
                    // deserialization or the check throws.
                    ServiceStreamingHelper.LibererServiceStreaming(service);
                }
            }

            if (ProgTrvPerioCourant != null)
            {
                ChargerProgTrvLookupCourant(_dernierPeriodeIdApplique);

                // Créer le dictionaire [IdCyclePortantChapitre, Parametrage]
                if (ProgTrvPerioCourant.ParametrageProgTrvVersion is not null)
                {
                    // Both branches rebuild the dictionary, with null when there is no programme
                    // settings version, so no stale dictionary from a previous period survives.
                    brStream.Merge(ConstruireDictionnaireParametrageBranche(ProgTrvPerioCourant.ParametrageProgTrvVersion.ListeBranches));
                    ContextePerioBrancheManager.EstParametrageProgrammePresent = true;
                    ContextePerioBrancheManager.EstActifDispenseCommentaire = ProgTrvPerioCourant.ParametrageProgTrvVersion.Caracteristiques.Proprietes.EstActifDispenseCommentaire;
                }
                else
                {
                    brStream.Merge(ConstruireDictionnaireParametrageBranche(null));
                    ContextePerioBrancheManager.EstParametrageProgrammePresent = false;
                }

                // This must run before the sign-off refresh in Actualiser, which reads
                // EstConsultationModifiable.
                EvaluerEstConsultationModifiable();

                if (CheckBusinessResult(brStream))
                {
                    // Mise à jour du libellé de la fenêtre avec la date du visa de la révision
                    var br = PeriodeDataProvider.ChargerPeriodeParId(EntreeComptaUIContext.GetContext(this).DossierId, _dernierPeriodeIdApplique);
                    brStream.Merge(br);
                    if (CheckBusinessResult(brStream))
                    {
                        if (br.Value != null)
                        {
                            ValoriserTitreFenetre(br.Value.DtFin);
                        }
                    }

                    // Work on a deep copy so the cycle filtering below never shrinks the cached
                    // programme list that later calls reuse.
                    var listeBrancheFiltrer = ProgTrvPerioCourant.ListeBranche.DeepCopy();

                    //Filtrer la liste des branches renvoyées dans le but de ne récupérer qu'un cycle (première branche)
                    if (!_tousCycles)
                    {
                        var cycleCourant = new ProgTrvPerioBranche();
                        if (!CycleCourantId.IsNullOrEmpty())
                        {
                            cycleCourant = ProgTrvPerioLookupCourant.ListeBranche.Find(p => p.Id.IsEqual(CycleCourantId));
                        }

                        // Fallback for a missing or stale CycleCourantId. Take the first lookup
                        // branch that has neither a parent cycle nor a predecessor, and store it
                        // back so later refreshes target the same cycle.
                        if (CycleCourantId.IsNullOrEmpty() || cycleCourant == null)
                        {
                            cycleCourant =
                                ProgTrvPerioLookupCourant
                                .ListeBranche
                                .Where(p => p.IdFonctionnelCycle.IsNullOrEmpty() && p.IdFonctionnelPrecedent.IsNullOrEmpty())
                                .FirstOrDefault();
                            if (cycleCourant != null)
                            {
                                CycleCourantId = cycleCourant.Id;
                            }
                        }

                        // Keeps the cycle row itself (matched on IdFonctionnel) plus every branch
                        // whose IdFonctionnelCycle points to it.
                        if (cycleCourant != null)
                            listeBrancheFiltrer = listeBrancheFiltrer.FindAll(p => p.IdFonctionnelCycle.IsEqual(cycleCourant.IdFonctionnel) || p.IdFonctionnel.IsEqual(cycleCourant.IdFonctionnel));
                    }

                    // Precedence is the last applied filter, then the filter being edited, then
                    // false.
                    var replierOuverture = DernierFiltreApplique?.ReplierOuverture ?? Filtres.ReplierOuverture ?? false;
                    entiteUI = ProgTrvBrancheUITransformation.ProgTrvPerioBrancheVersDossierCtrlBrancheUI(listeBrancheFiltrer, _tousCycles, replierOuverture);
                }
            }
            AnnulerNotificationFiltreEnModification();
            if (Performance.Default.Modules.MesurerRevision.Value)
                PerformanceHelper.StopperChronoEtDispatcherAffichageResultatMesure("ChargerEntiteUI", sw);
            return entiteUI;
        }
        private void ChargerProgTrvLookupCourant(Guid periodeId)
        {
            // The lookup is reloaded only when none exists or it belongs to another period. Within
            // one period it is loaded once.
            if (ProgTrvPerioLookupCourant is null
                || !ProgTrvPerioLookupCourant.PeriodeId.Equals(periodeId))
            {
                var br = ServiceProviderHelper<IRevisionService>.Instance.ChargerProgTrvPerioCycle(EntreeComptaUIContext.DefaultContext.DossierId, periodeId);
                if (CheckBusinessResult(br))
                {
                    ProgTrvPerioLookupCourant = br.Value;
                }
            }
        }

        private BusinessResult<Periode> ChargerPeriode(Guid? periodeId, DateTime? dateFinConsultation)
        {
            BusinessResult<Periode> br;
            // An explicit period id wins. The end-of-consultation date is used only when no id is
            // given, and then an absent date becomes the default DateTime.
            if (!periodeId.IsNullOrEmpty())
            {
                br = InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(EntreeComptaUIContext.DefaultContext.DossierId, periodeId.GetValueOrDefault());
            }
            else
            {
                br = InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeExerciceHorsSituationParDate(EntreeComptaUIContext.DefaultContext.DossierId, dateFinConsultation.GetValueOrDefault());
            }
            return br;
        }

        /// <summary>
        /// Donner la période à l'aide des filtres de date et période
        /// </summary>
        /// <returns></returns>
        private BusinessResult<Periode> Actualiser_DonnerPeriode()
        {
            var dateFinConsultation = DernierFiltreApplique != null ? DernierFiltreApplique.DtFinConsultation : Filtres.DtFinConsultation;
            var br = ChargerPeriode(_dernierPeriodeIdApplique, dateFinConsultation);

            if (br != null && br.Value != null)
            {
                // Start an edit only if none is open, then always close it, so the period id and
                // exercise are committed together.
                if (!Filtres.IsEditing)
                {
                    Filtres.BeginEdit();
                }
                Filtres.PeriodeId = br.Value.Id;
                var brExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, br.Value.ExerciceId);
                br.Merge(brExercice);
                ContextePerioBrancheManager.ExerciceP = brExercice.Value;
                Filtres.EndEdit();
            }
            return br;
        }

        private Boolean EnregistrerAvantActualisationDossierControle()
        {
            Boolean resultat = true;

            // Actualiser sets this flag while it reloads the entities, so a save triggered during
            // that window is skipped.
            if (!this.contexteGetViewFromEntityKeyPasDispo)
            {
                // Requis pour ValiderEtSauvegarder afin de déterminer si validation et sauvegarde.
                // Si CurrentItem est à null, seuls les dictionnaires chapitres sont calculés, et il n'est pas necessaire
                // d'avoir les dictionnaires branches
                if (CurrentItems.IsEditing || (CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.IsEditing))
                {
                    //Appliquer le visa ou reset le visa pour l'affichage en cours
                    resultat = ValiderEtSauvegarder();
                }
            }
            return resultat;
        }

        /// <summary>
        /// Actualiser vue par entité
        /// </summary>
        public void ActualiserDossierControle(Boolean actualiserToutLesCycles, Boolean lancerCalculDictionnaires)
        {
            // The flag is cleared in the outer finally, so it never stays set after an exception
            // or an aborted save.
            _estActualisationEnCours = true;
            try
            {
                if (EnregistrerAvantActualisationDossierControle())
                {
                    List<BusinessResult> listeBr = null;
                    DossierControleBrancheUIView ancienItemCourant = new DossierControleBrancheUIView();
                    Wait.EnableWaitStatus();
                    try
                    {
                        MettreAJourPeriodePrContextePerioBrancheManager();

                        // Calculer le cycle courant
                        var idTechniqueCycle = CycleCourantId;

                        // Bug : 275529   Réinitialisation de CycleCourantId dans le cas d'un changement de période dans le filtre
                        if (estReinitialisationCycleCourantIdDemande)
                        {
                            // One-shot request after a period change. The stored cycle id is
                            // ignored once, and the flag is cleared so the next refresh uses
                            // CycleCourantId again.
                            idTechniqueCycle = null;
                            estReinitialisationCycleCourantIdDemande = false;
                        }

                        if (!EstDossierEtalon)
                        {
                            // Charger entité branche ui
                            var entiteUI = ChargerEntiteUI(idTechniqueCycle, estActualisation: true);
                            if (entiteUI != null)
                            {
                                if (CurrentItems.HasElement())
                                {
                                    // Remember the focused row before the entities are replaced,
                                    // so RepositionnerLigneCourante can find it again by
                                    // IdFonctionnel.
                                    ancienItemCourant = CurrentItems.CurrentItem;
                                }
                                // MAJ spécifique sur le cycle courant
                                var cycleCourant = MAJCycleCourant(entiteUI, idTechniqueCycle);

                                // Faire l'actualisation des données fonctionnelles
                                listeBr = Actualiser(entiteUI, cycleCourant, actualiserToutLesCycles, lancerCalculDictionnaires);
                            }
                        }
                    }
                    finally
                    {
                        Wait.DisableWaitStatus();
                        // Runs even when loading throws or returns nothing. The state flags are
                        // always reset and the focus is always restored.
                        RealiserTraitementFinActualisation(ancienItemCourant);
                    }

                    // déplacer le traitement message au bout pour qu'il ne soit pas impacter par le wait.
                    TraiterMessagesActualisation(listeBr);
                }
            }
            finally
            {
                _estActualisationEnCours = false;
            }
}
        /// <summary>
        /// Returns exactly two results, the general one first and the dictionary one second.
        /// TraiterMessagesActualisation reads them by those positions.
        /// </summary>
        private List<BusinessResult> Actualiser(List<DossierControleBrancheUI> entiteUI, DossierControleBrancheUI cycleCourant, Boolean actualiserToutLesCycles, Boolean lancerCalculDictionnaires)
        {
            List<BusinessResult> listeBr = new List<BusinessResult>();
            var br = new BusinessResult();
            var brDico = new BusinessResult();

            // All entity, dictionary and filter changes happen inside one deferred refresh, so the
            // view redraws once at the end.
            using (DeferRefresh())
            {
                contexteGetViewFromEntityKeyPasDispo = true;
                try
                {
                    // Ajuster l'exercice sélectionné à la période sélectionnée
                    if (!_dernierPeriodeIdApplique.IsEqual(Filtres.Entity.PeriodeId))
                        estMAJCycleDemande = true;

                    // Paramétrer les cycles courant
                    if (cycleCourant != null)
                    {
                        // With all cycles shown, the stored technical id is left as is and only
                        // the functional id follows the chosen cycle.
                        if (!_tousCycles)
                            CycleCourantId = cycleCourant.IdTechnique;
                        IdFonctionnelCycleCourant = cycleCourant.IdFonctionnel;
                    }

                    // Remplacer les instances actuelles par celle traitées
                    CurrentEntities.LoadFrom(entiteUI);

                    // Gestion des dictionnaires
                    if (lancerCalculDictionnaires)
                        brDico = CalculerDictionnaires();

                    // Automatic sign-offs are refreshed only when editing is allowed, a cycle was
                    // found, and the skip state is not active.
                    if (br.IsSuccess && !States.IsActive(Etat_IgnorerActualiserVisaAuto) && EstConsultationModifiable && cycleCourant != null)
                    {
                        var visaAuto = ActualiserVisaAuto(cycleCourant, true, true, actualiserToutLesCycles);
                        br.Merge(visaAuto);
                    }

                    // Filtrer les lignes du dossier à afficher à l'utilisateur
                    // CheckBusinessResult(br) est prise en compte dans filtrer
                    if (br.IsSuccess)
                    {
                        Filtrer();
                    }

                    // Cas de la période modifiée
                    // Bug 308356: Le bouton "Consulter le document" devrait être désactivé à la première cible
                    //   --------  dans le module  "Consultation des dossiers de contrôle" lors du changement de période (filtre)
                    if (estPeriodeModifiee)
                    {
                        // Reset clé pour recalculer le chemin de l'ensemble des documents de compte 
                        // de la cible de la révision sur la période annuelle
                        cheminGedRevision = null;
                    }
                    // Cleared on every pass, so the document path is reset only once per period
                    // change.
                    estPeriodeModifiee = false;
                }
                finally
                {
                    // Reset in finally so later saves are not blocked if loading throws.
                    contexteGetViewFromEntityKeyPasDispo = false;
                    // pour afficher les msg dans le calback de la fin de l'actualisation.
                    listeBr.Add(br);
                    listeBr.Add(brDico);
                }
            }
            return listeBr;
        }

        private void TraiterMessagesActualisation(List<BusinessResult> listeBr)
        {
            if (!listeBr.IsNullOrEmpty())
            {
                // Index 0 goes through the usual check. Index 1 only raises a warning box listing
                // each violation message.
                CheckBusinessResult(listeBr[0]);
                TraiterMessagesCalculDictionnaire(listeBr[1]);
            }
        }

        private static void TraiterMessagesCalculDictionnaire(BusinessResult brDico)
        {
            // Violations are merged into one warning text, so the user sees a single dialog
            // however many dictionary messages there are.
            if (brDico.HasViolations())
            {
                StringBuilder sb = new StringBuilder();
                foreach (var item in brDico.Violations)
                {
                    sb.AppendMessage(item.Message);
                }
                DialogBox.Warning(sb.ToString(), MessageBoxButton.OK);
            }
        }
        private void RealiserTraitementFinActualisation(DossierControleBrancheUIView ancienItemCourant)
        {
            AnnulerNotificationFiltreEnModification();
            // Dans les méthodes de calcul de tps de comptabilisation, on tient compte du MAJCycleDemande (oui/non)
            // pour avoir le tps de comptabilisation correspondant au cycle courant ou à tous les cycles
            // Dans le cas où on modifie le filtre période/exercice, et que l'on applique le filtre, on doit 
            // recalculer le tps de comptabilisation dans tous les cas (alors que si tous les cycles était demandé,
            // l'appel au calculTempsCompta ne serait pas appelé) d'où le fait de toujours garder l'indicateur à false 
            // lorsqu'on applique un filtre (protected override void LancerApplicationFiltre())
            estMAJCycleDemande = false;
            // Reset here so the next refresh restores expansion states again in MAJCycleCourant.
            _estReplierAOuvertureChanged = false;

            // Bug 332902
            RepositionnerLigneCourante(ancienItemCourant);
        }
        void MettreAJourPeriodePrContextePerioBrancheManager()
        {
            var brPeriode = Actualiser_DonnerPeriode();
            // The closed and signed-off flags are updated only when the period loads. On failure
            // they keep the previous period's values.
            if (CheckBusinessResult(brPeriode) && brPeriode.Value != null)
            {
                ContextePerioBrancheManager.EstPeriodeCloturee = brPeriode.Value.EtatPeriodeId == EtatPeriode.Close;
                ContextePerioBrancheManager.EstPeriodeVisee = PeriodeRules.EstPeriodeVise(brPeriode.Value);
            }
        }
        /// <summary>
        /// Recalcule la ligne sur le quel l'utilisateur avait le cource avant l'actualiastion
        /// </summary>
        /// <param name="itemCourant">La ligne sur le quel l'utilisateur avait le cource avant l'actualiastion</param>
        private void RepositionnerLigneCourante(DossierControleBrancheUIView itemCourant)
        {
            // Nothing is moved while refresh is deferred. When the old row no longer exists, focus
            // falls back to the first row.
            if (itemCourant != null && !IsDeferredRefresh)
            {
                var nouvelItemCourant = CurrentItems.FirstOrDefault(e => e.IdFonctionnel.Equals(itemCourant.IdFonctionnel));
                if (nouvelItemCourant != null)
                {
                    CurrentItems.MoveCurrentTo(nouvelItemCourant);
                }
                else
                {
                    CurrentItems.MoveCurrentToFirst();
                }
            }
        }

        private DossierControleBrancheUI MAJCycleCourant(List<DossierControleBrancheUI> entiteUI, Guid? _idTechniqueCycle)
        {
            DossierControleBrancheUI cycleCourant = Actualiser_ObtenirCycleCourant(entiteUI, _idTechniqueCycle);

            // Si aucun changement de l'état "Réplier ouverture" ne s'est produit, on heurte pas les livres maitres
            if (!_estReplierAOuvertureChanged && CurrentItems != null)
            {
                MAJStatutDeploiement(entiteUI);
            }

            // Bug 284169 : Cas où sélection "Tous les cycles"
            if (_tousCycles)
            {
                // With all cycles shown, the current cycle becomes the last Cycle branch in list
                // order, overriding the lookup above.
                cycleCourant = entiteUI.FindLast(b => b.BrancheType == ProgTrvBrancheType.Cycle);
            }

            return cycleCourant;
        }

        private void MAJStatutDeploiement(List<DossierControleBrancheUI> entiteUI)
        {
            DossierControleBrancheUIView editableEntiteUIPrecedent = null;

            // BUG 290644 + BUG 298153 (M) + BUG 298627  (M)  Le livre de cycle maitre parfois redeployé par défaut après Actualiser ...
            // On fonctionne par rapport à l'entité courante, pour que celleci soit déployée ou non.
            // Le livre de cycle maitre ne doit être en aucun cas modifié

            DossierControleBrancheUI livreMaitre = null;
            foreach (DossierControleBrancheUI entite in entiteUI)
            {
                if (entite.BrancheType == ProgTrvBrancheType.LivreCycleMaitre)
                {
                    livreMaitre = entite;
                }

                // Old and new rows are matched on IdFonctionnel, because the entity instances are
                // new after each load. A missing nullable state counts as false.
                editableEntiteUIPrecedent = CurrentItems.FirstOrDefault(e => e.IdFonctionnel.Equals(entite.IdFonctionnel));

                if (editableEntiteUIPrecedent != null)
                {
                    entite.EstDeployee = editableEntiteUIPrecedent.EstDeployee ?? false;
                    entite.EstVisibleParCycle = editableEntiteUIPrecedent.EstVisibleParCycle ?? false;
                    entite.EstVisibleParChapitre = editableEntiteUIPrecedent.EstVisibleParChapitre ?? false;
                }
                else
                {
                    // New chapter rows take their visibility from the master book's expanded
                    // state. This works only when the master book comes earlier in the list, since
                    // livreMaitre is set during the same pass.
                    if (entite.BrancheType != ProgTrvBrancheType.Cycle && entite.BrancheType != ProgTrvBrancheType.LivreCycleMaitre && livreMaitre != null)
                    {
                        // Déployer le chapitre si le livre maître l'est.
                        entite.EstVisibleParChapitre = livreMaitre.EstDeployee;
                    }
                }
            }
        }

        private static DossierControleBrancheUI Actualiser_ObtenirCycleCourant(List<DossierControleBrancheUI> entiteUI, Guid? idTechniqueCycle)
        {
            DossierControleBrancheUI cycleCourant;
            if (idTechniqueCycle.IsNullOrEmpty())
            {
                // With no id, take the first Cycle that has no predecessor, which is the root
                // cycle. Otherwise match on the technical id; null if absent.
                cycleCourant = entiteUI.Find(e => e.BrancheType == ProgTrvBrancheType.Cycle && e.IdFonctionnelPrecedent.IsNullOrEmpty());
            }
            else
            {
                cycleCourant = entiteUI.Find(e => e.IdTechnique.IsEqual(idTechniqueCycle));
            }

            return cycleCourant;
        }
        #endregion Actualisation

        #region Filtres principaux

        /// <summary>
        /// Fonction pour simuler l'action du visuel lors de l'action sur les filles.
        /// Cette fonction est appelé dans les tests automatisés et manuels, il ne faut pas renommer cette fonction.
        /// </summary>
        public void SimulerRegroupement()
        {
            // Needs a current row; collapsing or expanding acts on the focused line.
            var ligne = CurrentItems.CurrentItem;
            if (ligne.BrancheType == ProgTrvBrancheType.LivreCycleMaitre)
            {
                // Children take the negation of the row's state before it is toggled below. For
                // example, an expanded master book (true) hides its chapters (false) and then
                // becomes false itself.
                foreach (var item in CurrentItems.Where(e => e.IdFonctionnelCycle.IsEqual(ligne.IdFonctionnel)).ToList())
                {
                    // SetValueWithoutEdit changes visibility without opening an edit, so simulated
                    // grouping never triggers the save in
                    // EnregistrerAvantActualisationDossierControle.
                    item.SetValueWithoutEdit(DossierControleBrancheUIView.EstVisibleParChapitreProperty, !ligne.EstDeployee);
                }
            }
            else if (ligne.BrancheType == ProgTrvBrancheType.Cycle)
            {
                // A Cycle toggles rows whose predecessor is this cycle, through the per-cycle
                // visibility flag rather than the per-chapter one.
                foreach (var item in CurrentItems.Where(e => e.IdFonctionnelPrecedent.IsEqual(ligne.IdFonctionnel)).ToList())
                {
                    item.SetValueWithoutEdit(DossierControleBrancheUIView.EstVisibleParCycleProperty, !ligne.EstDeployee);
                }
            }

            // Mettre à jour la ligne
            ligne.SetValueWithoutEdit(DossierControleBrancheUIView.EstDeployeeProperty, !ligne.EstDeployee);

            // Cette opération est nécessaire si un des filtres du cycle courant est synchronisé sur les autres cycles
            Filtrer();

            // The refresh comes after Filtrer so the view shows both the new visibility flags and
            // the filter result.
            CurrentItems.Refresh();
        }

        #endregion Filtres principaux

        #endregion Overrides base

        #region Utilitaires

        /// <summary>
        ///  Obtention d'une chaine de caractere dans le fichier resx
        /// </summary>
        /// <param name="nomRessourceCourt">Nom de ressource sans préfixe du fichier</param>
        /// <returns> Ressource sélectionnée</returns>
        private static string ObtenirResource(string nomRessourceCourt)
        {
            // The key is the resource file prefix, a dot, then the short name. For example,
            // "Titre" becomes CONSULTATION_DC_RESX + ".Titre".
            return ApplicationResources.Instance.GetString(CONSULTATION_DC_RESX + "." + nomRessourceCourt);
        }

        #endregion Utilitaires
    }
}
