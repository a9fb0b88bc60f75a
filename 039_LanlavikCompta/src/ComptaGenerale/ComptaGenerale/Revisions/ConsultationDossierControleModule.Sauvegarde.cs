/*
 * Saves a control-file branch row. It works out whether a comment or a whole branch is being
 * deleted, updates visa states, and pushes the effects to parent branches and super-visas before
 * writing to the database. Manager_SaveExecuted drives the flow, and
 * SaveExecute_TraiterChangementEtat gathers into one BusinessResult list the functional ids
 * touched by parent propagation, super-visa cascading and ActualiserVisaAuto. EnregistrerBDD turns
 * that id list into one response per branch (the branch plus its chained comments) and sends it to
 * IRevisionService. On success it refreshes the cached lookup and resets the initial visa states,
 * so the next save compares against the saved values. The shared flag estDemandeActualisationFT,
 * set along the way, decides whether the worksheet information is refreshed afterwards.
 */
using Lanlavik;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public partial class ConsultationDossierControleModule : CFGIPListAvecFiltreModule<DossierControleBrancheUI, DossierControleBrancheUIView, CriteresDossierControle, CriteresDossierControleView>, IPerioBrancheManager<DossierControleBrancheUI>, IFournisseurUtilisateur, IInfoBrancheConsultation, IFournisseurCommentairesCompteUI, INotificationModule, IContexteInitialiseur<ContexteInformationRevision>, IVueModule
    {        
        #region Methodes

            #region Submit

        /// <summary>
        /// Merges three steps in order: parent propagation of a pending or blocking-anomaly change,
        /// then super-visa cascading, then ActualiserVisaAuto with a correction of the parents'
        /// blocking-anomaly counters. The last step runs only if everything so far succeeded and
        /// the visa or super-visa really changed. Each step's ids are appended to result.Value, so
        /// the list may hold duplicates; ObtenirListeIdFonctionnelAEnregistrer removes them before
        /// saving.
        /// </summary>
        private BusinessResult<List<Guid>> SaveExecute_TraiterChangementEtat(DossierControleBrancheUI entityMiseAJour)
        { 
            BusinessResult<List<Guid>> result = new BusinessResult<List<Guid>>();
            result.Value = new List<Guid>();

            

            //Traiter la branche parent si necessaire (cohérence)

            BusinessResult<List<Guid>> traiterParentResult = SaveExecute_PropagerPointEnSuspensParent(entityMiseAJour);
            result.Merge(traiterParentResult);
            if(traiterParentResult.Value != null)
            {
                result.Value.AddRange(traiterParentResult.Value);
            }


            //Traiter si nécessaire les super visa 

            BusinessResult<List<Guid>> traiterSuperVisaResult = SaveExecute_TraiterSuperVisa(entityMiseAJour);
            result.Merge(traiterSuperVisaResult);
            if (traiterSuperVisaResult.Value != null)
            {
                result.Value.AddRange(traiterSuperVisaResult.Value);
            }

            if (result.IsSuccess
                && (entityMiseAJour.EtatVisa != entityMiseAJour.EtatVisaInitial
                || entityMiseAJour.EtatSuperVisa != entityMiseAJour.EtatSuperVisaInitial))
            {
                // Read before ActualiserVisaAuto runs, so it holds the entity's blocking-anomaly
                // count after the visa edit but before any automatic visa update.
                int compteurAnomalieBloquant = DonnerCompteurAnomalieBloquant(entityMiseAJour);

                 
                // The returned ids are both appended to the ids to save and inspected one by one
                // below.
                BusinessResult<List<Guid>> actualisationVisaAutoBrancheParentResult = ActualiserVisaAuto(entityMiseAJour, false, false, false);
                result.Merge(actualisationVisaAutoBrancheParentResult);

                if (actualisationVisaAutoBrancheParentResult.Value != null)
                {
                    result.Value.AddRange(actualisationVisaAutoBrancheParentResult.Value);
                }

                if (actualisationVisaAutoBrancheParentResult.Value != null)
                {
                    foreach (Guid idBrancheParent in actualisationVisaAutoBrancheParentResult.Value)
                    {
                        DossierControleBrancheUI brancheParentActualisee = DonnerBranche(idBrancheParent);

                        //S'il y a eu un changement du visa actualisé sur la branche parent
                        if (brancheParentActualisee.EstActifCtrlCoherence
                            && brancheParentActualisee.EstCtrlBloquant
                            && brancheParentActualisee.EtatVisaInitial != brancheParentActualisee.EtatVisa)
                        {
                            // Only parents under an active, blocking coherence control whose visa
                            // differs from its initial value get here; this count is read after
                            // ActualiserVisaAuto has run.
                            int compteurBrancheParentAvantActualition = DonnerCompteurAnomalieBloquant(brancheParentActualisee);

                            // Example: the entity's count was 1, and ActualiserVisaAuto returns
                            // the entity's own id with a count of 1; the counts match and the ids
                            // are equal, so the count drops to 0 and nothing is propagated. A
                            // count of 2 against 1 would be propagated unchanged.
                            if (compteurBrancheParentAvantActualition != 0 && compteurBrancheParentAvantActualition == compteurAnomalieBloquant && idBrancheParent.IsEqual(entityMiseAJour.IdFonctionnel))
                            {
                                //Si on a modifié le visa sur le point et que la branche bloquant en anomalie à cause de ce point,
                                //Alors le compteur des anomalies de la branche parent avant modification du visa sera à 0 car ce point n'est plus en anomalie
                                compteurBrancheParentAvantActualition = 0;
                            }

                            if (compteurBrancheParentAvantActualition != 0)
                            {
                                // Propagates from the edited entity with a pending-point increment
                                // of 0 and the parent's counter as the blocking-anomaly increment;
                                // only the messages are merged into result, the returned ids are
                                // not appended.
                                result.Merge(PropagerPointEnSuspensOuBloquantEnAnomalieBrancheParent(
                                entityMiseAJour,
                                0,
                                compteurBrancheParentAvantActualition));
                            }
                        }
                    }
                }
            }

            return result;
        }

         /// <summary>
         /// Derives two increments from the visa change: +1 or -1 for entering or leaving
         /// EnSuspens, and, only under an active blocking control, +1 or -1 for entering or leaving
         /// EnAnomalie. Nothing is propagated when the visa is unchanged or both increments are 0.
         /// Example: EnSuspens to EnAnomalie on a blocking branch gives -1 and +1, sent in one
         /// call; Verifie to EnSuspens on a non-blocking branch gives +1 and 0.
         /// </summary>
         private BusinessResult<List<Guid>> SaveExecute_PropagerPointEnSuspensParent(DossierControleBrancheUI entityMiseAJour)
         {
             BusinessResult<List<Guid>> result = new BusinessResult<List<Guid>>();
             result.Value = new List<Guid>();

	  if(entityMiseAJour.EtatVisa != entityMiseAJour.EtatVisaInitial)
	  {
		int incrementeurPe = 0;
		int incrementeurBloquantEnAnomalie = 0;
		
		// EtatVisa is read through Value here, so it must hold a value whenever it differs from
		// its initial state.
		if (entityMiseAJour.EtatVisa.Value == EtatVisa.EnSuspens)
		{
		    incrementeurPe = 1;
		}
		else if (entityMiseAJour.EtatVisaInitial == EtatVisa.EnSuspens)
		{
		    incrementeurPe = -1;
		}
		
		// Outside an active blocking control the anomaly increment stays 0, so anomalies on such
		// points are not counted toward the parents here.
		if (entityMiseAJour.EstActifCtrlCoherence && entityMiseAJour.EstCtrlBloquant)
		{
		    if (entityMiseAJour.EtatVisa == EtatVisa.EnAnomalie)
		    {
		        incrementeurBloquantEnAnomalie = 1;
		    }
		    else if (entityMiseAJour.EtatVisaInitial == EtatVisa.EnAnomalie)
		    {
		        incrementeurBloquantEnAnomalie = -1;
		    }
		}
		
		if (incrementeurPe != 0 || incrementeurBloquantEnAnomalie != 0)
		{
		    BusinessResult<List<Guid>> propagerParentResult =  PropagerPointEnSuspensOuBloquantEnAnomalieBrancheParent(entityMiseAJour, incrementeurPe, incrementeurBloquantEnAnomalie);
            result.Merge(propagerParentResult);
            if(propagerParentResult.Value != null)
            {
                result.Value.AddRange(propagerParentResult.Value);
            }
		}
	   }

            return result;
}
        #endregion

        #region Validation Events Handlers

        /// <summary>
        /// Treats the save as a comment deletion in three cases: the first deleted entity is
        /// non-null, the first modified entity has a comment whose text is now empty by the UI
        /// rule, or the first added entity has an empty comment. Only the first element of each
        /// collection is inspected.
        /// </summary>
        private bool SaveExecute_EstSuppressionCommentaire()
        {
            return (DeletedEntities.HasElement() && DeletedEntities.First() != null)
            || (ModifiedEntities.HasElement() && ModifiedEntities.First() != null && ModifiedEntities.First().PossedeCommentaire && ConsultationDossierControlUIRules.EstCommentaireNullOrEmpty(ModifiedEntities.First().Commentaire))
            || (AddedEntities.HasElement() && AddedEntities.First() != null && ConsultationDossierControlUIRules.EstCommentaireNullOrEmpty(AddedEntities.First().Commentaire));
        }

        /// <summary>
        /// Save handler. An entity with an empty functional id is not saved; its row is just
        /// removed from CurrentItems.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
                    
            DossierControleBrancheUI entityMiseAJour = null;
            bool casSuppressionView = false;

            // casSuppressionView is set by reference here; later it blocks the pending-type reset
            // and the update of the current row's initial states.
            entityMiseAJour = SaveExecute_ObtenirEntiteMiseAJour(ref casSuppressionView);

            if(!entityMiseAJour.IdFonctionnel.IsNullOrEmpty())
            {
                
                bool estSuppressionCommentaire = SaveExecute_EstSuppressionCommentaire();


                // A comment deletion counts as a branch deletion when DonnerBrancheEntity returns
                // an entity for this functional id and 2.
                bool estSuppressionBranche = estSuppressionCommentaire && DonnerBrancheEntity(entityMiseAJour.IdFonctionnel, 2) != null;

                // For a plain comment deletion, the pending-point type is cleared on the row's
                // view without marking it as edited, before the visa is recomputed from the
                // comments.
                if (estSuppressionCommentaire && !casSuppressionView && !estSuppressionBranche && entityMiseAJour.Commentaire.TypePointEnSuspens != null)
                {
                    DossierControleBrancheUIView view = DonnerBrancheView(entityMiseAJour.IdFonctionnel, entityMiseAJour.Ordre);
                    view.Commentaire.SetValueWithoutEdit(ProgTrvPerioBrancheCommentaireView.TypePointEnSuspensProperty, null);
                }


                BusinessResult<List<Guid>> enregistrerResult = new BusinessResult<List<Guid>>();

                // The list returned here seeds the ids to be saved; later steps append to it.
                enregistrerResult.Value = MettreAjourEtatVisaSelonCommEnSuspens(entityMiseAJour, estSuppressionCommentaire);

                // Branch deletion is handled first: the focus line is computed before renumbering,
                // and entityMiseAJour is reloaded afterwards, so the change-of-state step sees the
                // branch as it stands after renumbering.
                if (enregistrerResult.IsSuccess
                    && estSuppressionBranche)
                {
                    LigneAFocus = ObtenirLigneAFocus(estSuppressionBranche);
                    SaveExecute_ModifierNoOrdreEnSuppression(entityMiseAJour);
                    enregistrerResult.Value.Add(entityMiseAJour.IdFonctionnel);
                    entityMiseAJour = DonnerBranche(entityMiseAJour.IdFonctionnel);
                }






                BusinessResult<List<Guid>> traiterChangementEtatResult = SaveExecute_TraiterChangementEtat(entityMiseAJour);
                enregistrerResult.Merge(traiterChangementEtatResult);

                // Any id returned by the change-of-state step means other branches changed, which
                // requests a worksheet refresh.
                if (enregistrerResult.IsSuccess && !traiterChangementEtatResult.Value.IsNullOrEmpty())
                {
                    estDemandeActualisationFT = true;
                    enregistrerResult.Value.AddRange(traiterChangementEtatResult.Value);
                }

                // Nothing is written to the database unless CheckBusinessResult accepts the merged
                // result.
                if (CheckBusinessResult(enregistrerResult))
                {
                    BusinessResult enregistrerBDDResult = EnregistrerBDD(entityMiseAJour, casSuppressionView, enregistrerResult.Value);
                    enregistrerResult.Merge(enregistrerBDDResult);

                    e.Success = enregistrerResult.IsSuccess;

                    SaveExecuted_ActualisationInfoFeuilTrv(entityMiseAJour, enregistrerResult);

                    // Checked again so that the database and worksheet results, merged after the
                    // first check, go through it too.
                    CheckBusinessResult(enregistrerResult);

                    // A comment deletion with no deleted entity ends with action 2, and the rows
                    // whose Ordre is -1 are dropped from CurrentEntities.
                    if (!DeletedEntities.HasElement() && estSuppressionCommentaire)
                    {
                        _actionAfterSaveExecuted = 2;

                        List<DossierControleBrancheUI> entitesASupprimerDansChoixListe = CurrentItems.Where(viewDeLaListe => viewDeLaListe.Ordre == -1).Select(viewDeLaListe => viewDeLaListe.Entity).ToList();

                        if (entitesASupprimerDansChoixListe.HasElement())
                        {
                            CurrentEntities.RemoveRange(entitesASupprimerDansChoixListe);
                        }
                    }
                }
                else
                {   //
                    // Dans le cas ou la sauvegarde a echoué 
                    // on indiqué au module que l'action de sauvegarde a ete terminee avec succes.
                    //
                    // Pourquoi ??
                    // Vu que l'action de sauvegarde s'est avérée incorrect pour le moment.
                    // Cas typique du Controle de coherence d ela balance qui est echoué . 
                    //

                    e.Success = true;
                    _actionAfterSaveExecuted = 1;
                }
            }
            else
            {
                CurrentItems.Remove(CurrentItems.CurrentItem);
        }
        }

        /// <summary>
        /// Forces the refresh flag when the first comment row (Ordre 1) has text that differs from
        /// _ancienPremierCommentaire. The refresh applies only to ClassiqueSimple sheets. If the
        /// tableur is not loaded, ActualiserFeuilTrv runs first, and the second test reads the
        /// tableur again, so sheet information is merged into the caller's result whenever it is
        /// loaded by then.
        /// </summary>
        private void SaveExecuted_ActualisationInfoFeuilTrv(DossierControleBrancheUI entityMiseAJour, BusinessResult<List<Guid>> brListeIdFonctionnelModifie)
        {
            if (!estDemandeActualisationFT 
                && entityMiseAJour.Ordre == 1 
                && !object.Equals(_ancienPremierCommentaire, entityMiseAJour.Commentaire.Commentaire))
            {
                estDemandeActualisationFT = true;
            }

            if (estDemandeActualisationFT && entityMiseAJour.FeuilTrv != null && entityMiseAJour.FeuilTrv.TypeFeuille == TypeFeuilTrv.ClassiqueSimple)
            {
                if (entityMiseAJour.FeuilTrv.Tableur == null
                    || (entityMiseAJour.FeuilTrv.Tableur != null
                        && entityMiseAJour.FeuilTrv.Tableur.Tableur == null))
                {
                    ActualiserFeuilTrv(false, false);
                }

                if (entityMiseAJour.FeuilTrv.Tableur != null
                    && entityMiseAJour.FeuilTrv.Tableur.Tableur != null)
                {
                    brListeIdFonctionnelModifie.Merge(ActualiserInfoFeuilleTrv(entityMiseAJour));
                }
            }
        }

        /// <summary>
        /// Returns a new list, leaving the caller's list untouched: the modified ids plus the
        /// edited entity's id, with no duplicates. Example: [A, B, A] with entity C gives [A, B, A,
        /// C], and Distinct makes it [A, B, C]; with entity A it gives [A, B].
        /// </summary>
        private static List<Guid> ObtenirListeIdFonctionnelAEnregistrer(DossierControleBrancheUI entityMiseAJour, List<Guid> listeIdFonctionnelModifie)
        {
            List<Guid> listeIdFonctionnelAEnregistrer = new List<Guid>();
            listeIdFonctionnelAEnregistrer.AddRange(listeIdFonctionnelModifie);

            if (listeIdFonctionnelAEnregistrer.IndexOf(entityMiseAJour.IdFonctionnel) == -1)
            {
                listeIdFonctionnelAEnregistrer.Add(entityMiseAJour.IdFonctionnel);
            }

            listeIdFonctionnelAEnregistrer = listeIdFonctionnelAEnregistrer.Distinct().ToList();

            return listeIdFonctionnelAEnregistrer;
        }


        /// <summary>
        /// After a successful write, copies the saved visa and super-visa into the current row's
        /// initial states, so the next save compares against the saved values. Skipped for a view
        /// deletion, when contexteGetViewFromEntityKeyPasDispo is set, or when there is no current
        /// row.
        /// </summary>
        private void MettreAJourEtatVisaInitialBrancheCourante(DossierControleBrancheUI entityMiseAJour, bool casSuppressionView)
        {
            if(!casSuppressionView && !contexteGetViewFromEntityKeyPasDispo && CurrentItems.CurrentItem != null)
            {
                CurrentItems.CurrentItem.SetValueWithoutEdit(DossierControleBrancheUIView.EtatVisaInitialProperty, entityMiseAJour.EtatVisa);
                CurrentItems.CurrentItem.SetValueWithoutEdit(DossierControleBrancheUIView.EtatSuperVisaInitialProperty, entityMiseAJour.EtatSuperVisa);
            }
        }

        /// <summary>
        /// Resets the initial visa states of every saved branch and all its chained comment rows,
        /// then requests a worksheet refresh. When contexteGetViewFromEntityKeyPasDispo is set, the
        /// entities are updated directly, walking with DonnerCommentaireSuivant. Otherwise the
        /// views are updated through SetValueWithoutEdit, starting at Ordre 1 and moving to Ordre +
        /// 1 until no view is found.
        /// </summary>
        private void MettreAJourEtatVisaInitialBranchesModifiees(List<Guid> listeIdFonctionnelAEnregistrer)
        {
            if (listeIdFonctionnelAEnregistrer.HasElement())
            {
                foreach (Guid idFonctionnelBranche in listeIdFonctionnelAEnregistrer)
                {
                    DossierControleBrancheUI DossierControleBrancheUI = DonnerBranche(idFonctionnelBranche);
                    DossierControleBrancheUIView viewCommentaire = null;

                    if (!contexteGetViewFromEntityKeyPasDispo)
                    {
                        viewCommentaire = DonnerBrancheView(idFonctionnelBranche, 1);
                    }

                    while (DossierControleBrancheUI != null)
                    {
                        if (contexteGetViewFromEntityKeyPasDispo)
                        {
                            DossierControleBrancheUI.EtatVisaInitial = DossierControleBrancheUI.EtatVisa;
                            DossierControleBrancheUI.EtatSuperVisaInitial = DossierControleBrancheUI.EtatSuperVisa;

                            DossierControleBrancheUI = DonnerCommentaireSuivant(DossierControleBrancheUI);
                        }
                        else
                        {
                            if (viewCommentaire != null)
                            {
                                viewCommentaire.SetValueWithoutEdit(DossierControleBrancheUIView.EtatVisaInitialProperty, DossierControleBrancheUI.EtatVisa);
                                viewCommentaire.SetValueWithoutEdit(DossierControleBrancheUIView.EtatSuperVisaInitialProperty, DossierControleBrancheUI.EtatSuperVisa);
                            }

                            // The next view is looked up by Ordre + 1; when none exists, the
                            // entity becomes null and the walk of this branch ends.
                            viewCommentaire = DonnerBrancheView(DossierControleBrancheUI.IdFonctionnel, DossierControleBrancheUI.Ordre + 1);

                            if (viewCommentaire != null)
                            {
                                DossierControleBrancheUI = viewCommentaire.Entity;
                            }
                            else
                            {
                                DossierControleBrancheUI = null;
                            }
                        }
                    }
                }

                // Set whenever the list has elements, which is always true when called from
                // EnregistrerBDD, because the edited entity's id is added there.
                estDemandeActualisationFT = true;
            }
        }

        /// <summary>
        /// Sends one response per saved branch to IRevisionService. The cached lookup and the
        /// initial visa states are updated only on success, so a failed write leaves the initial
        /// states as they were. With no response to send, an empty BusinessResult is returned.
        /// </summary>
        private BusinessResult EnregistrerBDD(DossierControleBrancheUI entityMiseAJour, bool casSuppressionView, List<Guid> listeIdFonctionnelModifie)
        {
            BusinessResult brEnregistrementBDD = new BusinessResult();

 
            List<Guid> listeIdFonctionnelAEnregistrer = ObtenirListeIdFonctionnelAEnregistrer(entityMiseAJour, listeIdFonctionnelModifie);

            

            List<ProgTrvPerioBrancheReponse> listeReponse = ConstruireListeReponse(listeIdFonctionnelAEnregistrer);

            if (listeReponse.HasElement())
            {
                BusinessResult enregistrementResult = ServiceProviderHelper<IRevisionService>.Instance.EnregistrerListeProgTrvPerioBrancheReponse(listeReponse);
                brEnregistrementBDD.Merge(enregistrementResult);

                if (brEnregistrementBDD.IsSuccess)
                {
                    MiseAJourProgTrvPerioLookupCourant(listeReponse);              

                    MettreAJourEtatVisaInitialBrancheCourante(entityMiseAJour, casSuppressionView);
                    MettreAJourEtatVisaInitialBranchesModifiees(listeIdFonctionnelAEnregistrer);
                }

            }

            return brEnregistrementBDD;
        }

        /// <summary>
        /// Copies each saved ListeVisa onto the branch in ProgTrvPerioLookupCourant with the same
        /// id, looking only at Point branches; responses for other branch types, or with no match,
        /// change nothing.
        /// </summary>
        private void MiseAJourProgTrvPerioLookupCourant(List<ProgTrvPerioBrancheReponse> listeReponseModifiee)
        {
            ProgTrvPerioBranche brancheTemp;
            ProgTrvPerioBranche brancheAModifier;
            foreach (var reponse in listeReponseModifiee)
            {
                brancheTemp = ProgTrvPerioLookupCourant.ListeBranche.Find(p => reponse.BrancheId.IsEqual(p.Id) && p.TypeBranche == ProgTrvBrancheType.Point);

                if (brancheTemp != null)
                {
                    brancheAModifier = brancheTemp;
                    brancheAModifier.ListeVisa = reponse.ListeVisa;

                    ProgTrvPerioLookupCourant.ListeBranche.Replace(brancheTemp, brancheAModifier);
                }
            }
        }

        /// <summary>
        /// For each id, collects the branch and every following comment row (through
        /// DonnerCommentaireSuivant until null) into one response. Each response carries the
        /// context's domain, dossier and collaborator code, the last applied period, and whether
        /// the application runs in Central mode.
        /// </summary>
        private List<ProgTrvPerioBrancheReponse> ConstruireListeReponse(List<Guid> listeIdFonctionnelModifie)
        {
            var listeBrancheTemp = new List<DossierControleBrancheUI>();
            List<ProgTrvPerioBrancheReponse> listeReponse = new List<ProgTrvPerioBrancheReponse>();

            foreach (Guid idFonctionnelBranche in listeIdFonctionnelModifie)
            {
                // The temporary list is reused and cleared for each id, so each response is built
                // from that branch's rows only.
                listeBrancheTemp.Clear();
                DossierControleBrancheUI DossierControleBrancheUI = DonnerBranche(idFonctionnelBranche);

                while (DossierControleBrancheUI != null)
                {
                    listeBrancheTemp.Add(DossierControleBrancheUI);
                    DossierControleBrancheUI = DonnerCommentaireSuivant(DossierControleBrancheUI);
                }

                listeReponse.Add(ProgTrvBrancheUITransformation.CreerProgTrvPerioBrancheUIVersBDD(listeBrancheTemp, UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine, UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId, _dernierPeriodeIdApplique,
                    UIContextBase<EntreeComptaUIContext>.GetContext(this).CodeCollaborateur, ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Central));
            }

            return listeReponse;
        }


        /// <summary>
        /// Two cases. A Point whose super-visa has just become Verifie cascades it: starting at
        /// DonnerDernierEnfant and stepping back with DonnerBranchePrecedent until null, every
        /// branch not yet Verifie is set to Verifie and its id collected. A Cycle whose super-visa
        /// was Verifie and has changed (its current super-visa must hold a value) sets the branch
        /// from DonnerBrancheCycle back to Verifie if that branch's initial super-visa was Verifie.
        /// Any other change returns an empty list.
        /// </summary>
        private BusinessResult<List<Guid>> SaveExecute_TraiterSuperVisa(DossierControleBrancheUI entityMiseAJour)
        {
            BusinessResult<List<Guid>> result = new BusinessResult<List<Guid>>();
            result.Value = new List<Guid>();

            if (entityMiseAJour.BrancheType == ProgTrvBrancheType.Point
                && entityMiseAJour.EtatSuperVisa != entityMiseAJour.EtatSuperVisaInitial
                && entityMiseAJour.EtatSuperVisa.Value == EtatVisa.Verifie)
            {
                DossierControleBrancheUI brancheCourante = DonnerDernierEnfant(entityMiseAJour);

                while (brancheCourante != null)
                {
                    // A null super-visa counts as not verified, so such a branch is set too.
                    if (brancheCourante.EtatSuperVisa == null || brancheCourante.EtatSuperVisa != EtatVisa.Verifie)
                    {
                        result.Value.Add(brancheCourante.IdFonctionnel);
                        ModifierSuperVisaView(brancheCourante, EtatVisa.Verifie);
                    }

                    brancheCourante = DonnerBranchePrecedent(brancheCourante);
                }
            }
            else if (entityMiseAJour.BrancheType == ProgTrvBrancheType.Cycle
                && entityMiseAJour.EtatSuperVisaInitial != null
                && entityMiseAJour.EtatSuperVisaInitial == EtatVisa.Verifie
                && entityMiseAJour.EtatSuperVisa.Value != entityMiseAJour.EtatSuperVisaInitial.Value)
            {
                DossierControleBrancheUI branchePointDeControle = DonnerBrancheCycle(entityMiseAJour);
                if (branchePointDeControle.EtatSuperVisaInitial != null
                    && branchePointDeControle.EtatSuperVisaInitial == EtatVisa.Verifie)
                {
                    //NB: on n'est pas obligé d'enregistrer la branche car la liste des sept branches prendra en
                    //compte la modification du point de controle automatiquement 
                    //côté client CD ET côté serveur CD
                    result.Value.Add(branchePointDeControle.IdFonctionnel);
                    ModifierSuperVisaView(branchePointDeControle, EtatVisa.Verifie);
                }
            }

            return result;
        }

        #endregion Validation Events Handlers

        #endregion Methodes
    }
}
