/*
 * Loads and refreshes the control-file review screen. On each load it resolves the working period
 * and its exercise and detects a reference file, then loads either the review branches or a single
 * placeholder cycle. It then picks a current cycle, recomputes automatic visas cycle by cycle and
 * carries blocking-anomaly counters up through the parent branches, saving the modified ids when
 * asked. Views are filtered by per-branch visibility flags. Switching the all-cycles filter moves
 * the current cycle and turns listening to programme-change notifications on or off.
 */
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Data.IO;
using Lanlavik.Windows;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.IO;
using Lanlavik.IO;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Microsoft.Win32.SafeHandles;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions {
    public partial class ConsultationDossierControleModule : Lanlavik.CFGIP.Common.Modules.CFGIPListAvecFiltreModule<DossierControleBrancheUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView, CriteresDossierControle, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.CriteresDossierControleView>, IPerioBrancheManager<DossierControleBrancheUI>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.IFournisseurUtilisateur, IInfoBrancheConsultation, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.IFournisseurCommentairesCompteUI, Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.INotificationModule, Lanlavik.Compta.Common.Contextes.IContexteInitialiseur<ContexteInformationRevision>, Lanlavik.Compta.ComptaGenerale.Transverses.Vues.IVueModule {

        #region Gestionnaires d'événements associés au filtrage

        /// <summary>
        /// Gestionnaire du changement du filtre sur tous les cycles
        /// </summary>
        private void TousCyclesProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<CriteresDossierControle, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.CriteresDossierControleView, System.Nullable<bool>> e) {
            // Set only when the filter currently lets nothing through, so that a current item is
            // chosen once the refresh below has repopulated the view.
            var isClearFilter = false;

            // A false value means single-cycle mode: the current cycle is taken from the user's
            // selection instead of being cleared.
            if (!e.CurrentValue.Value) {
                if (CurrentItems.FilteredCount == 0) {
                    isClearFilter = true;
                }
                if (CurrentItems.FilteredCount > 0) {
                    // Guarantees a selection before it is read just below, because the cycle
                    // lookup dereferences CurrentItem.
                    if (CurrentItems.CurrentItem == null) {
                        CurrentItems.MoveCurrentToFirst();
                    }
                    Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView cycleCourant;
                    // A selected cycle is used as is; for any other branch, its owning cycle is
                    // found by matching IdFonctionnelCycle against the items in the filtered view.
                    // If that cycle is filtered out, nothing is found and the cycle ids keep their
                    // previous values.
                    if (CurrentItems.CurrentItem.BrancheType == (ProgTrvBrancheType.Cycle)) {
                        cycleCourant = CurrentItems.CurrentItem;
                    } else {
                        cycleCourant = CurrentItems.FirstOrDefault((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView p) => p.IdFonctionnel.Equals(CurrentItems.CurrentItem.IdFonctionnelCycle));
                    }
                    if (cycleCourant != null) {
                        CycleCourantId = cycleCourant.IdTechnique;
                        IdFonctionnelCycleCourant = cycleCourant.IdFonctionnel;
                    }
                    // The OR adds only the ModifierProg flag and keeps the other notification
                    // types already listened to; programme changes are listened to only in
                    // single-cycle mode.
                    NotificationManager.TypesMessageAEcouter |= (Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.ModifierProg);
                }
            } else {
                // All-cycles mode has no current cycle; the AND with the complement removes only
                // ModifierProg and leaves the other flags intact.
                CycleCourantId = null;
                NotificationManager.TypesMessageAEcouter &= ~(Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.ModifierProg);
            }
            // The refresh runs in both modes and only after the cycle id and the notification
            // flags have been updated, so it sees the new state.
            ActualiserDossierControle(true, true);
            // After a refresh that started from an empty filtered view, the first visible item
            // becomes current so the screen does not stay without a selection.
            if (isClearFilter && CurrentItems.CurrentItem == null) {
                CurrentItems.MoveCurrentToFirst();
            }
        }

        #endregion

        #region Events sur les Views

        /// <summary>
        /// Events sur les Views, filtre les branches de notre DossierControleBrancheUI à afficher
        /// </summary>
        private void CurrentItemsProperty_PreviewFilter(object sender, Lanlavik.Windows.Data.PropertyDescription.PreviewFilterEventArgs<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView> e) {
            // For a reference file every branch is accepted, including the placeholder cycle built
            // by ChargerBrancheVide, whose EstVisibleFiltre is false.
            if (!EstDossierEtalon) {
                // Null flags count as hidden: a branch is kept only when EstVisibleFiltre,
                // EstVisibleParChapitre and EstVisibleParCycle are all true.
                e.Accept = e.EntityView.EstVisibleFiltre.GetValueOrDefault();
                if (e.Accept) {
                    e.Accept = e.EntityView.EstVisibleParChapitre.GetValueOrDefault() && e.EntityView.EstVisibleParCycle.GetValueOrDefault();
                }
            } else {
                e.Accept = true;
            }
            return;
        }

        #endregion

        /// <summary>
        /// Tells whether the user's review level allows a branch. Outside Revise mode, and for
        /// branches whose parameters are not found, the answer is always true.
        /// </summary>
        private Boolean FiltreNiveauUtilisateur(Guid idFonctionnel) {
            if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Revise) {
                ProgTrvBranche branche = DonnerParametreBranche(idFonctionnel);

                if (branche != null) {
                    EnumNiveauCollaborateurMinimum nivBranche = branche.CaracteristiquesBranche.Proprietes.NiveauCollaborateurMinimum ?? EnumNiveauCollaborateurMinimum.Aucun;
                    // A null or Aucun user level passes only Aucun branches, because a lifted
                    // comparison with null is false. Otherwise the user's level must reach the
                    // branch minimum: a user level equal to the branch level passes, and a lower
                    // one returns false.
                    if (((niveauIsareviseUtil == null || (niveauIsareviseUtil == (int)EnumNiveauCollaborateurMinimum.Aucun)) && nivBranche == EnumNiveauCollaborateurMinimum.Aucun) || (niveauIsareviseUtil >= (int)nivBranche)) {
                        return true;
                    } else {
                        return false;
                    }
                } else {
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Set to true only while a load assigns CycleCourantId after the period shown in the
        /// filter differs from the entity's period; Manager_LoadExecuted resets it in a finally
        /// block.
        /// </summary>
        bool estMAJCycleDemande {
            get;
            set;
        }

        private void ValoriserContexteDossierEtalon() {
            // The reference-file flag comes from the shared current-dossier context and is
            // recomputed on every load, so it can also go back to false.
            if (this.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).EstDossierEtalon) {
                this.EstDossierEtalon = true;
                // For a reference file the title shows the end date of exercise P, when it has
                // been set by LoadExecuted_ObtenirPeriode.
                if (ContextePerioBrancheManager.ExerciceP != null) {
                    ValoriserTitreFenetre(ContextePerioBrancheManager.ExerciceP.DtFin);
                }
            } else {
                this.EstDossierEtalon = false;
            }

        }

        /// <summary>
        /// The FormTitle resource receives the date as day/month/four-digit year; the slashes
        /// become the current culture's date separator.
        /// </summary>
        private void ValoriserTitreFenetre(DateTime dateTitre) {
            TitreFenetre = string.Format(System.Globalization.CultureInfo.CurrentUICulture, ObtenirResource("FormTitle"), dateTitre.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Indique si le dossier courant est un dossier étalon
        /// </summary>
        public Boolean EstDossierEtalon {
            // Stored through the property system (GetValue/SetValue) rather than a field, so
            // PreviewFilter and the load code read the same value.
            get {
                return GetValue<bool>(EstDossierEtalonProperty);
            }
            set {
                SetValue<bool>(EstDossierEtalonProperty, value);
            }
        }

        /// <summary>
        /// Action
        /// Appelée au LoadExecuted ou au ReloadExecuted
        /// </summary>
        private void Manager_LoadExecuted(object sender, Lanlavik.Windows.Data.ExecutedEventArgs e) {
            // Wait status is switched on before any loading and always switched off in the finally
            // block, even when loading throws.
            Lanlavik.Wait.EnableWaitStatus();

            try {
                // The counter stops at 2, so it equals 1 only during the first load;
                // estModifFiltreAuLoadExecuted is therefore raised only on that first call and
                // lowered again in the finally block.
                if (this.compteLoadExecuted < 2) {
                    this.compteLoadExecuted++;
                }
                if (this.compteLoadExecuted == 1) {
                    estModifFiltreAuLoadExecuted = true;
                }
                // The period must be resolved first: it sets the filter's PeriodeId and
                // ContextePerioBrancheManager.ExerciceP, which ValoriserContexteDossierEtalon uses
                // for the title.
                LoadExecuted_ObtenirPeriode();
                ValoriserContexteDossierEtalon();

                List<DossierControleBrancheUI> listeRetour = null;
                if (!EstDossierEtalon) {
                    // Real files load their branches from the data layer; a reference file gets a
                    // single empty cycle, so listeRetour stays null and the rest of the block is
                    // skipped.
                    listeRetour = ChargerEntiteUI(null, false);
                } else {
                    ChargerBrancheVide();
                }

                // The filter is memorised even for a reference file, so the next period lookup
                // reads these consultation dates.
                MemoriserDernierFiltreApplique();
                if (!EstDossierEtalon && listeRetour != null && listeRetour.Count > 0) {

                    DossierControleBrancheUI cycleCourant;
                    // With all cycles shown, the starting cycle is the head of the chain (no
                    // previous cycle); otherwise it is the first cycle in list order.
                    if (Filtres.TousCycles.GetValueOrDefault()) {
                        cycleCourant = listeRetour.Find((DossierControleBrancheUI b) => ((b.BrancheType == ProgTrvBrancheType.Cycle) && b.IdFonctionnelPrecedent.IsNullOrEmpty()));
                    } else {
                        cycleCourant = listeRetour.Find((DossierControleBrancheUI b) => (b.BrancheType == ProgTrvBrancheType.Cycle));
                    }

                    BusinessResult res = new BusinessResult();

                    this.IdFonctionnelCycleCourant = cycleCourant.IdFonctionnel;
                    // The dictionaries are computed only when a CFGIP dossier with a company is
                    // available; their result is merged so failures reach CheckBusinessResult at
                    // the end.
                    if (DossierCFGIP != null && DossierCFGIP.Entreprise != null) {
                        BusinessResult res2 = CalculerDictionnaires();
                        res.Merge(res2);
                    }

                    // Refresh is deferred while the list is replaced. The flag tells
                    // ActualiserVisaAutoEnAnomalieBloquant that views cannot yet be obtained from
                    // entity keys, so counters are updated on the entities directly.
                    using (this.DeferRefresh()) {
                        contexteGetViewFromEntityKeyPasDispo = true;
                        try {
                            try {
                                // estMAJCycleDemande is true only around the CycleCourantId
                                // assignment, and only when the filter period differs from the
                                // entity's period; the inner finally clears it even if the
                                // assignment throws.
                                if (!Filtres.PeriodeId.IsEqual(Filtres.Entity.PeriodeId)) {
                                    estMAJCycleDemande = true;
                                }
                                if (_tousCycles == false) {
                                    this.CycleCourantId = cycleCourant.IdTechnique;
                                }
                            } finally {
                                estMAJCycleDemande = false;
                            }

                            // Entities are loaded after the current cycle is set, so the visa pass
                            // below starts from the chosen cycle.
                            this.CurrentEntities.LoadFrom(listeRetour);
                            // Automatic visas run only when the previous steps succeeded and the
                            // consultation is editable: they save modified branches, skip the view
                            // refresh (the deferred refresh covers it) and walk every cycle when
                            // all cycles are shown.
                            if (res.IsSuccess) {
                                BusinessResult<List<Guid>> res2 = null;
                                if (EstConsultationModifiable) {
                                    res2 = ActualiserVisaAuto(cycleCourant, true, false, true);
                                    res.Merge(res2);
                                }
                                Filtrer();
                            }
                        } finally {
                            contexteGetViewFromEntityKeyPasDispo = false;
                        }
                    }
                    // After the deferred refresh is released, the first visible item becomes
                    // current.
                    if (CurrentItems.HasElement()) {
                        CurrentItems.MoveCurrentToFirst();
                    }

                    // Shows the merged outcome of the dictionaries, the visa pass and the save in
                    // one report.
                    CheckBusinessResult(res);
                }
            } finally {
                Lanlavik.Wait.DisableWaitStatus();
                _estReplierAOuvertureChanged = false;

                // These flags are reset whatever the outcome; the next statement attaches
                // CycleCourantIdProperty_Changed only after all the load-time assignments of
                // CycleCourantId.
                estModifFiltreAuLoadExecuted = false;

                // On réactive 
                ((Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyDescriptor<Lanlavik.Windows.Data.ListOfEntities<DossierControleBrancheUI>, ConsultationDossierControleModule, System.Nullable<System.Guid>>)CycleCourantIdProperty).Changed += new EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Windows.Data.ListOfEntities<DossierControleBrancheUI>, ConsultationDossierControleModule, System.Nullable<System.Guid>>>(CycleCourantIdProperty_Changed);
            }
        }

        /// <summary>
        /// Quand EstDossierEtalon, on instancie un DossierControleBrancheUI vide
        /// A utiliser en remplacement de l'appel à "ChargerEntiteUI()"
        /// </summary>
        private void ChargerBrancheVide() {
            // Builds the single placeholder for a reference file. The fresh Guids match no stored
            // branch, and the deployed cycle with order 1 gives the tree a root to display.
            List<DossierControleBrancheUI> listResult = new List<DossierControleBrancheUI>();

            DossierControleBrancheUI newDossierControleBrancheUI = new DossierControleBrancheUI {
                IdTechnique = Guid.NewGuid(),
                BrancheType = ProgTrvBrancheType.Cycle,
                ValeurConditionAffichage = false,
                EstVisibleFiltre = false,
                EstDeployee = true,
                EstPremierCommentaireVisible = true,  //1ère branche forcement affichée
                EstVisibleParChapitre = true,
                EstVisibleParCycle = true,
                OrdreAffichage = 1,
                IdFonctionnel = Guid.NewGuid(),
            };
            listResult.Add(newDossierControleBrancheUI);

            //Chargement de la liste dans la UI
            this.CurrentEntities.LoadFrom(listResult);
        }

        /// <summary>
        /// Action
        /// </summary>
        private void ActualiserVisaAutoEnAnomalieBloquant(List<Guid> listeIdModifie) {
            // Adjusts the blocking-anomaly counters of ancestors for each branch whose visa
            // changed; null or empty lists do nothing.
            if (listeIdModifie != null && listeIdModifie.HasElement()) {

                foreach (Guid idModifie in listeIdModifie) {
                    //On cherche pour la branche modifiée a quel cycle elle appartient
                    int nbNiveaux = 0;
                    DossierControleBrancheUI brancheAnomalie = DonnerBrancheEntity(idModifie, 1);

                    // Only active, blocking coherence controls count; the bool records whether the
                    // branch is now in anomaly.
                    if (brancheAnomalie.EstActifCtrlCoherence && (brancheAnomalie.EstCtrlBloquant)) {
                        // ce ensemble permet de determiner si un incrément des Niveaux doit etre communiqué (cas Annulation partiel)
                        bool branAffecteeValicataion = (brancheAnomalie.EtatVisa.HasValue && brancheAnomalie.EtatVisa.Value == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa.EnAnomalie) ? true : false;
                        DossierControleBrancheUI cycleObj = DonnerBrancheParent(brancheAnomalie);
                        if (cycleObj != null) {

                            // Walks the parent's children from the last one backwards, summing the
                            // anomaly counters while skipping branches whose parent is the
                            // modified branch itself.
                            for (var branche = this.DonnerDernierEnfant(cycleObj);
                                         branche != null;
                                         branche = this.DonnerBranchePrecedent(branche)) {
                                if (!branche.IdFonctionnelParent.IsEqual(idModifie)) {
                                    nbNiveaux += branche.NbEnfantBloquantEnAnomalie;
                                }
                            }

                            int increment = 0;

                            // Comparing the sum with the parent's counter shows whether the
                            // modified branch is already counted. Example: siblings sum 2 and the
                            // parent holds 2 while the branch is now in anomaly, so the increment
                            // is +1; siblings sum 2 and the parent holds 3 while the branch is no
                            // longer in anomaly, so it is −1.
                            if (nbNiveaux == cycleObj.NbEnfantBloquantEnAnomalie) {
                                if (branAffecteeValicataion) {
                                    // Incrément a apporter
                                    increment = 1;
                                }
                            } else {
                                if (!branAffecteeValicataion) {
                                    // décrement a apporter
                                    increment = -1;
                                }
                            }

                            if (increment != 0) {
                                // The increment goes to the parent and each comment that follows
                                // it, then repeats one level up until no parent remains, so every
                                // ancestor level stays consistent.
                                while (cycleObj != null) {
                                    for (var branche = cycleObj;
                                        branche != null;
                                        branche = this.DonnerCommentaireSuivant(branche)) {
                                        // While loading, views are not available, so the entity
                                        // counter is changed directly; otherwise the view is
                                        // updated with SetValueWithoutEdit so that no edit session
                                        // is opened.
                                        if (this.contexteGetViewFromEntityKeyPasDispo) {
                                            branche.NbEnfantBloquantEnAnomalie += increment;
                                        } else {
                                            var brancheDeploye = DonnerBrancheView(branche.IdFonctionnel, branche.Ordre);
                                            brancheDeploye.SetValueWithoutEdit<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView, System.Nullable<int>>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView.NbEnfantBloquantEnAnomalieProperty, new System.Nullable<int>(brancheDeploye.NbEnfantBloquantEnAnomalie.GetValueOrDefault() + increment));
                                        }
                                    }
                                    cycleObj = this.DonnerBrancheParent(cycleObj);
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Action
        /// </summary>
        private BusinessResult<List<Guid>> ActualiserVisaAuto(DossierControleBrancheUI brancheAActualiser, Boolean enregistrerEnBaseSiModif, Boolean rafraichirCurrentItems, Boolean actualiserToutLesCycles) {
            // The timing is measured only when revision performance measurement is enabled, and it
            // is stopped under the same switch at the end.
            Stopwatch stopWatch = null;
            if (Lanlavik.Compta.Performances.Performance.Default.Modules.MesurerRevision.Value) {
                stopWatch = new Stopwatch();
                stopWatch.Start();
            }

            PerioBrancheManager<DossierControleBrancheUI> perioBrancheManager = new PerioBrancheManager<DossierControleBrancheUI>();

            // Clearing this dictionary forces the manager to work from fresh data on every visa
            // pass.
            _dicoProgTrvPerioBrancheIntervCptIdVise = null;

            BusinessResult<List<Guid>> retour = new BusinessResult<List<Guid>>();
            // The value starts as an empty list, so callers can test HasElement without checking
            // for null.
            retour.Value = new List<Guid>();

            var cycleCourant = brancheAActualiser;

            // Auparavant -> si TousCycles, on prenait le premier cycle plutot que le cycleCourant sélectionné
            if (_tousCycles && actualiserToutLesCycles) {
                // On cherche le dernier cycle, pour calculer à partir du dernier cycle
                var tmp = CurrentEntities.Find((DossierControleBrancheUI e) => ((e.BrancheType == ProgTrvBrancheType.Cycle) && e.IdFonctionnelPrecedent.IsEqual(cycleCourant.IdFonctionnel)));
                // In all-cycles mode, follows IdFonctionnelPrecedent links forward to the last
                // cycle. Example: for cycles A→B→C and a start at A, tmp finds B, then C, then
                // nothing, so processing starts at C.
                while (tmp != null) {
                    cycleCourant = tmp;
                    tmp = CurrentEntities.Find((DossierControleBrancheUI e) => ((e.BrancheType == ProgTrvBrancheType.Cycle) && e.IdFonctionnelPrecedent.IsEqual(cycleCourant.IdFonctionnel)));
                }
            }

            // Each pass updates one cycle in memory; in all-cycles mode it then steps back through
            // previous cycles (C, B, A in the example), and in any other case it stops after one.
            while (cycleCourant != null) {
                // Va mettre a jour l'état Visa de la branche sans enregistrer en base
                // (pour l'instant il faut savoir quelles sont les nouvelles données, avant de les enregistrer)
                var res = perioBrancheManager.ActualiserVisaAuto(cycleCourant, this);
                // retour accumulates every result, so one failed cycle stops the walk and blocks
                // the counter update and the save below.
                retour.Merge(res);

                // SI le résultat du test a réussi
                if (retour.IsSuccess) {
                    retour.Value.AddRange(res.Value);

                    // Auparavant -> si TousCycles, on prenait le premier cycle plutot que le cycleCourant sélectionné
                    if (_tousCycles && actualiserToutLesCycles) {
                        cycleCourant = DonnerBranchePrecedent(cycleCourant);
                    } else {
                        cycleCourant = null;
                    }
                } else {
                    cycleCourant = null;
                }
            }

            if (retour.IsSuccess) {
                // On met a jours les Niveaux en ANOMALIE_CONTROLE
                ActualiserVisaAutoEnAnomalieBloquant(retour.Value);

                // Modified branches are saved only when asked for and when at least one visa
                // actually changed.
                if (enregistrerEnBaseSiModif && retour.Value.HasElement()) {
                    // Un ou plusieurs éléments on été modifiés lors du calcul
                    retour.Merge(EnregistrerBDD(brancheAActualiser, false, retour.Value));
                }

                // Callers that refresh views themselves pass false.
                if (rafraichirCurrentItems) {
                    CurrentItems.Refresh();
                }
            }

            if (Lanlavik.Compta.Performances.Performance.Default.Modules.MesurerRevision.Value) {
                Lanlavik.Compta.Performances.PerformanceHelper.StopperChronoEtDispatcherAffichageResultatMesure("ActualiserVisaAuto", stopWatch);
            }

            return retour;
        }

        /// <summary>
        /// Puts the default period into the filters, stores its exercise as ExerciceP and records
        /// whether the period is closed or has a visa, for use by later visa computations.
        /// </summary>
        private void LoadExecuted_ObtenirPeriode() {
            //1 On appel le DAO pour récupérer les périodes de travail
            var periodeResult = DonnerPeriodeParDefaut();

            if (CheckBusinessResult(periodeResult) && periodeResult.Value != null) {
                // Written without an edit session so the filter is not marked as user-modified.
                Filtres.SetValueWithoutEdit<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.CriteresDossierControleView, Guid>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.CriteresDossierControleView.PeriodeIdProperty, periodeResult.Value.Id);

                // Recuperation de l'exercice pour la PeriodeP
                var exerciceResult = this.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider.Description).ChargerExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, periodeResult.Value.ExerciceId);
                // Merging makes an exercise-loading failure count as a failure of the period
                // result, so the closed/visa flags below are then left unchanged.
                periodeResult.Merge(exerciceResult);

                if (periodeResult.IsSuccess && exerciceResult.Value != null) {
                    ContextePerioBrancheManager.ExerciceP = exerciceResult.Value;
                }
            }
            // préparation des données mémorisées pour la période visée, cloturée ou non.
            if (CheckBusinessResult(periodeResult) && periodeResult.Value != null) {
                // Closed means the Close state; the visa state comes from PeriodeRules.
                ContextePerioBrancheManager.EstPeriodeCloturee = (periodeResult.Value.EtatPeriodeId == Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatPeriode.Close);
                ContextePerioBrancheManager.EstPeriodeVisee = Lanlavik.Compta.ComptaGenerale.Periodes.PeriodeRules.EstPeriodeVise(periodeResult.Value);
            }
        }

        /// <summary>
        /// Chooses the period to consult from the dossier's working periods. If no working period
        /// matches, the result carries no value, and the caller then skips all period-dependent
        /// settings.
        /// </summary>
        private Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Periode> DonnerPeriodeParDefaut() {
            BusinessResult<Periode> periodeResult = new BusinessResult<Periode>();

            //1 On appel le DAO pour récupérer les périodes de travail
            var periodesTravailResult = this.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.PeriodeTravailDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.PeriodeTravailDataProvider.Description).ChargerListePeriodeTravail(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

            // Creates the period context if missing, because LoadExecuted_ObtenirPeriode writes
            // ExerciceP and the period flags into it right after this call.
            if (this.ContextePerioBrancheManager == null) {
                _contextePerioBrancheManager = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Consultations.ContextePerioBrancheManager();
            }


            if (CheckBusinessResult(periodesTravailResult) && periodesTravailResult.Value != null && periodesTravailResult.Value.HasElement()) {

                PeriodeTravail periodeTravail = null;
                // The last applied filter takes precedence over the live filter values, so a
                // reload keeps the dates that were actually used.
                DateTime? dateDebutConsultation = DernierFiltreApplique != null ? DernierFiltreApplique.DtDebutConsultation : this.Filtres.DtDebutConsultation;
                DateTime? dateFinConsultation = DernierFiltreApplique != null ? DernierFiltreApplique.DtFinConsultation : this.Filtres.DtFinConsultation;
                // on cherche la période correspondant à la période du filtre si
                //  exist
                //    on considère que c'est la période
                //  non exist
                //    on considère la période 99 par défaut
                if (dateFinConsultation.HasValue && dateDebutConsultation.HasValue) {
                    // Takes the first working period that encloses the whole consultation range,
                    // comparing dates only. Example: a year-long period matches a consultation of
                    // one month inside that year, but not a range that starts before it.
                    periodeTravail = periodesTravailResult.Value.Find(p => DateHelper.IsGreaterThanOrEqualTo(p.DateFin.Value, dateFinConsultation.Value, DateComparisonType.DateOnly) && DateHelper.IsLessThanOrEqualTo(p.DateDebut.Value, dateDebutConsultation.Value, DateComparisonType.DateOnly));
                } else {
                    // Without both consultation dates, the PG-type working period is used instead.
                    periodeTravail = periodesTravailResult.Value.Find(p => p.TypePeriodeTravail.Equals(Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypePeriodeTravail.PG));
                }

                // The period is loaded with the working period's end date; when nothing matches,
                // the empty result created above is returned.
                if (periodeTravail != null) {
                    periodeResult = ChargerPeriode(periodeTravail.PeriodeId, periodeTravail.DateFin);
                }
            }
            // The working-period result is merged so that its messages are reported along with the
            // period's.
            periodeResult.Merge(periodesTravailResult);

            //On retourne le résultat
            return periodeResult;
        }
    }
}
