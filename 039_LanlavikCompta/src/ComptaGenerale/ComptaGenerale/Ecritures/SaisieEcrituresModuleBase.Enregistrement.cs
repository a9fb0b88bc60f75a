/*
 * Saves the entry being edited in this capture module and handles what follows the save.
 * EnregistrerEcriture sets the current item's state to added or modified and updates the period
 * for new entries. It then builds a deep-copied entry through ObtenirEcritureASauvegarder, which
 * may insert TVA movements from the TVA recap via CompleterListeMouvementAvecRecapTVA, collects
 * lettrage and linked-model data, and calls EcritureServiceManager.SauverEcriture. Rule
 * confirmation events are wired to dialog handlers only for the length of that call. On success
 * the entry cache and the on-screen item are refreshed, notifications are sent and cash balances
 * are checked, and for a new entry an immobilisation creation may be offered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public abstract partial class SaisieEcrituresModuleBase : UIListModule<EcritureUI, SaisieEcritures.EcritureUIView, SaisieEcrituresModuleBaseManager>, SaisieEcritures.ISaisieEcrituresModule, Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.INotificationModule, Lanlavik.Compta.ComptaGenerale.Transverses.Vues.IVueModule
    {
        /// <summary>
        /// Each stage only runs when the one before it passed its CheckBusinessResult gate, so a
        /// failure at any point stops the save with no later side effects.
        /// </summary>
        protected virtual void EnregistrerEcriture()
        {
            Data.BusinessResult<Ecriture> result = new Data.BusinessResult<Ecriture>();
            // True only when the current item is a new addition; it later selects the save mode
            // and skips loading the stored entry and invalidating its cache.
            bool avertissementPrevenirAuxModification = false;
            
            // EtatEcritureEnregistree must be set before ObtenirEcritureASauvegarder runs, because
            // the UI-to-entity conversion there reads it to know whether it is converting an edit.
            if (EcritureStrategieBase.DonnerEtatEcriture(this.CurrentItems.CurrentItem) == ComptaGenerale.Ecritures.Enumerations.EtatEcriture.EnModification)
            {
                this.EtatEcritureEnregistree = Enumerations.EtatEcriture.EnModification;
            }
            else
            {
                this.EtatEcritureEnregistree = Enumerations.EtatEcriture.EnAjout;
            }
            
            Data.BusinessResult resultatNouvellePeriode;
            
            // Only new entries get their period recomputed; a modified entry gets a fresh
            // BusinessResult so the same gate below applies to both paths.
            if (this.EtatEcritureEnregistree == Enumerations.EtatEcriture.EnAjout)
            {
                resultatNouvellePeriode = EcritureStrategieBase.MettreAJourPeriodeEcriture(this.CurrentItems.CurrentItem.Entity);
            }
            else
            {
                resultatNouvellePeriode = new Data.BusinessResult();
            }
            
            if (this.CheckBusinessResult(resultatNouvellePeriode))
            {
                // Works on a copy of the current item, so TVA movements added for saving do not
                // appear in the grid unless the copy-back at the end runs.
                Data.BusinessResult<Ecriture> resultatEcriture = ObtenirEcritureASauvegarder();
                
                if (this.CheckBusinessResult(resultatEcriture) && resultatEcriture.Value != null)
                {
                    var ecriture = resultatEcriture.Value;
                    
                    // IsAdded is tested first, so an added item is never treated as modified even
                    // if it also reports IsModified.
                    if (this.CurrentItems.CurrentItem.IsAdded)
                    {
                        avertissementPrevenirAuxModification = true;
                        
                    }
                    else if (this.CurrentItems.CurrentItem.IsModified)
                    {
                        // A modified entry without a mask gets the current capture context's mask
                        // on both the UI entity and the entry being saved, so the two stay
                        // consistent.
                        if (ecriture.EcritureInfosComplementaire.MasqueSaisieEcriture == null)
                        {
                            this.CurrentItems.CurrentItem.Entity.MasqueSaisieEcriture = this.ContexteSaisieCourant.MasqueSaisieEcriture;
                            ecriture.EcritureInfosComplementaire.MasqueSaisieEcriture = this.CurrentItems.CurrentItem.Entity.MasqueSaisieEcriture;
                        }
                    }
                    
                    Ecriture ecritureOrigine = null;
                    // For an edit, the stored version is reloaded and passed to the save and to
                    // cache invalidation. If the load fails, ecritureOrigine stays null, but its
                    // messages stay in result, which is merged with the save outcome and checked
                    // at the end.
                    if (!avertissementPrevenirAuxModification)
                    {
                        result = this.RecupererEcritureOrigine();
                        if (result.IsSuccess)
                        {
                            ecritureOrigine = result.Value;
                        }
                    }
                    
                    var resultatSauvegarde = new Data.BusinessResult<DateTime>();
                    
                    Wait.ShowWaitStatus();
                    
                    SaisieEcrituresInfosAnnexes paramDonneesAnnexesSaisie = null;
                    // Annex data is created only when there is something to carry; it stays null
                    // when there is no lettrage and no linked model.
                    if (this._listeMvtInfosLettrage.Count > 0)
                    {
                        paramDonneesAnnexesSaisie = new SaisieEcrituresInfosAnnexes();
                        paramDonneesAnnexesSaisie.TailleNoCompte = InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).TailleNumeroCompte;
                        paramDonneesAnnexesSaisie.ListeMvtLettrage = new List<MvtInfosLettrage>();
                        paramDonneesAnnexesSaisie.ListeMvtLettrage.AddRange(this._listeMvtInfosLettrage);
                    }
                    
                    // With a linked model, the model's due-date data is computed now but is
                    // written back through MettreAJourDtEcheModele only after the whole save
                    // succeeds.
                    if (!this.CurrentItems.CurrentItem.ModeleLieId.IsNullOrEmpty())
                    {
                        if (paramDonneesAnnexesSaisie == null)
                        {
                            paramDonneesAnnexesSaisie = new SaisieEcrituresInfosAnnexes();
                        }
                        paramDonneesAnnexesSaisie.ModeleEcritureLie = this.CurrentItems.CurrentItem.ModeleLieId;
                        var resultGetModele = this.InstanceFor<EcritureModeleDescDataProvider>(Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureModeleDescDataProvider.Description).DonneModeleEcri(DossierId, paramDonneesAnnexesSaisie.ModeleEcritureLie.Value);
                        this.CheckBusinessResult(resultGetModele);
                        // A missing or failed model lookup does not stop the save; the annex data
                        // then just lacks InfosAnnexesModele.
                        if (resultGetModele.IsSuccess && resultGetModele.Value != null)
                        {
                            var rulesModele = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureRules.CalculerDateEcheanceModele( resultGetModele.Value, ecriture.DossierId);
                            if (rulesModele != null)
                            {
                                paramDonneesAnnexesSaisie.InfosAnnexesModele = rulesModele;
                            }
                        }
                    }

                    ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureRules)this.EcritureStrategieBase.SaisieEcrituresRulesBase).ConfirmationTVATheoriqueDifferentEvent+= SaisieEcrituresRulesBaseConfirmationTVATheoriqueDifferentEvent;
                    ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureRules)this.EcritureStrategieBase.SaisieEcrituresRulesBase).ConfirmationMvtHTSansEquivalentTVAEvent += this.SaisieEcrituresRulesBase_ConfirmationMvtHTSansEquivalentTVAEvent;

                    // The two events just above are hooked for every save. These TVA confirmations
                    // are hooked only when editing an existing entry, and both route to the same
                    // OK/cancel dialog handler.
                    if (!avertissementPrevenirAuxModification)
                    {
                        ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.MouvementRules)this.EcritureStrategieBase.SaisieEcrituresRulesBase.SaisieEcrituresMvtRulesBase).ConfirmationTvaNonValideEvent += SaisieEcrituresMvtRulesBase_ConfirmationTvaNonValideEvent;
                        ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureRules)this.EcritureStrategieBase.SaisieEcrituresRulesBase).ConfirmationCodeTVAPresentEvent += SaisieEcrituresMvtRulesBase_ConfirmationTvaNonValideEvent;
                    }

                    // The finally block unhooks all four handlers even if the save throws, so
                    // repeated saves do not stack subscriptions. Removing a handler that was never
                    // added is a no-op in C#, so the unconditional removal is harmless for new
                    // entries.
                    try
                    {

                        ParamComplementaireEnregistrementEcriture paramComplementaire = null;
                        // Extra display parameters are built only for edits in the ISag11 capture
                        // type; otherwise null is passed to the save.
                        if (!avertissementPrevenirAuxModification && this.ContexteSaisieCourant.TypeSaisieEcriture == TypeSaisieEcriture.ISag11)
                        {
                            var resultatDeliverModeAffichage = EcritureStrategieBase.DonnerModeAffichageJournal();

                            if (CheckBusinessResult(resultatDeliverModeAffichage))
                            {
                                // Each right type is turned into a flag that is true whenever it
                                // is non-zero.
                                paramComplementaire = new ParamComplementaireEnregistrementEcriture(resultatDeliverModeAffichage.Value, this.CptContrepartieLigneEnteteRightType != 0, this.CptContrepartieMaitreRightType != 0, CheminGedComptaGene);
                            }
                        }
                        
                        // The module passes itself and the rule objects, so confirmations raised
                        // during the save reach the handlers wired above.
                        var resultatSauvegardeEnregistrementEcriture = EcritureServiceManager.SauverEcriture(avertissementPrevenirAuxModification, ecriture, paramDonneesAnnexesSaisie, ecritureOrigine, this, TailleNoCompte, EcritureStrategieBase.SaisieEcrituresRulesBase, Enumerations.ModuleAppelant.SaisieEcritures, null, paramComplementaire);
                        
                        // Merge carries over the messages, but the returned DateTime has to be
                        // copied explicitly because it becomes the entry's last-modified date
                        // below.
                        resultatSauvegarde.Merge(resultatSauvegardeEnregistrementEcriture);
                        resultatSauvegarde.Value = resultatSauvegardeEnregistrementEcriture.Value;
                    }
                    
                    finally
                    {
                        ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureRules)this.EcritureStrategieBase.SaisieEcrituresRulesBase).ConfirmationTVATheoriqueDifferentEvent -= SaisieEcrituresRulesBaseConfirmationTVATheoriqueDifferentEvent;
                        ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureRules)this.EcritureStrategieBase.SaisieEcrituresRulesBase).ConfirmationMvtHTSansEquivalentTVAEvent -= this.SaisieEcrituresRulesBase_ConfirmationMvtHTSansEquivalentTVAEvent;
                        ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.MouvementRules)this.EcritureStrategieBase.SaisieEcrituresRulesBase.SaisieEcrituresMvtRulesBase).ConfirmationTvaNonValideEvent -= SaisieEcrituresMvtRulesBase_ConfirmationTvaNonValideEvent;
                        ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureRules)this.EcritureStrategieBase.SaisieEcrituresRulesBase).ConfirmationCodeTVAPresentEvent -= SaisieEcrituresMvtRulesBase_ConfirmationTvaNonValideEvent;
                    }

                    if (resultatSauvegarde.IsSuccess)
                    {
                        // For an edit, the cache entry is invalidated under the stored entry's Id
                        // when it loaded, or the entry's own Id otherwise, before the new version
                        // is added. A new entry is only added.
                        if (!avertissementPrevenirAuxModification)
                        {
                            ecriture.EcritureInfosComplementaire.DateDerniereModif = resultatSauvegarde.Value;
                            
                            InstanceFor<Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureDataProvider>(Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureDataProvider.Description).InvaliderEcriture(ecritureOrigine != null ? ecritureOrigine.Id : ecriture.Id);
                            
                            InstanceFor<Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureDataProvider>(Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureDataProvider.Description).AjouterEcriture(ecriture);
                        }
                        else
                        {
                            ecriture.EcritureInfosComplementaire.DateDerniereModif = resultatSauvegarde.Value;
                            InstanceFor<Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureDataProvider>(Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureDataProvider.Description).AjouterEcriture(ecriture);
                        }
                        // The flag tells the data supplier whether the entry is new when
                        // refreshing its dependent cached data.
                        this.FournisseurDonneesEcriture.MettreAJourDonneesEnCacheLieeEcriture(ecriture, avertissementPrevenirAuxModification);
                        
                        // The saved entry is converted back to UI form with the current display
                        // mode, so the grid shows what was actually persisted.
                        var resultEcriUI = Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules.EcritureUITransformation.EcritureVersEcritureUI(ecriture, FournisseurDonneesEcriture, (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureRules)EcritureStrategieBase.SaisieEcrituresRulesBase, EcritureStrategieBase.SaisieEcrituresUIRulesBase, this.ContexteSaisieCourant.ModeAffichage);
                        
                        result.Merge(resultEcriUI);
                        // The copy-back and the subclass hook run only when the converted entry's
                        // Id is still among CurrentEntities; with an empty list or no match, the
                        // grid keeps its pre-save state.
                        if (resultEcriUI.IsSuccess && this.CurrentEntities != null && this.CurrentEntities.Count > 0 && this.CurrentEntities.FirstOrDefault(e => e.Id.IsEqual(resultEcriUI.Value.Id)) != null)
                        {
                            ComptaGenerale.Ecritures.UIRules.EcritureUITransformation.CopierEcriture(this.CurrentItems.CurrentItem.Entity, resultEcriUI.Value);
                            SuiteMiseAJourEcritureApresEnregistrement(resultEcriUI.Value.Id);
                        }
                    }
                    
                    // result now holds the origin load, the UI conversion and the save outcome,
                    // and the final gate below fails if any of them failed.
                    result.Merge(resultatSauvegarde);
                    
                    // Notifications, model due-date updates, cash checks and immobilisation
                    // creation happen only after a fully successful save.
                    if (this.CheckBusinessResult(result))
                    {
                        this.NotificationManager.AjouterMessageAEnvoyer(LibrairiesTechniques.Notifications.Enumerations.TypeMessageNotification.EnregistrementSaisie);
                        this.NotificationManager.EnvoyerMessages();

                        if (paramDonneesAnnexesSaisie != null && paramDonneesAnnexesSaisie.InfosAnnexesModele != null)
                        {
                            this.InstanceFor<EcritureModeleDescDataProvider>(Ecritures.EcritureModeleDescDataProvider.Description).MettreAJourDtEcheModele(paramDonneesAnnexesSaisie.InfosAnnexesModele);
                        }

                        var dicListeMoveLette = new Dictionary<Guid, List<string>>();
                        // Called with mettreAJourCompteDansFournisseur set to true, so account
                        // data in the supplier is refreshed for the saved entry.
                        Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureRules.AlimenterListeLibelleMvtACompleter(ecriture, dicListeMoveLette, FournisseurDonneesEcriture, mettreAJourCompteDansFournisseur: true, moduleAppelant: Enumerations.ModuleAppelant.SaisieEcritures);
                        this.ControlerCaisseSuiteEnregistrement();

                        // Immobilisation creation is offered only for new entries, when a saving
                        // parameter set exists and the web immobilisation module is active.
                        if (avertissementPrevenirAuxModification && this.ParametrageSaisieImmobilisation != null && this.SaisieImmobilisationHelper.EstModuleImmobilisationWebActif)
                        {
                            var resultatDecisionOuverture = SaisieImmobilisationHelper.EstCreationImmobilisationPossible(new List<MigrationsVersWeb.Immobilisations.ParametrageSaisieImmobilisation>() { this.ParametrageSaisieImmobilisation });
                            
                            // The helper must allow creation and the user must confirm before the
                            // TVA amount is set and the web creation is launched for the entry's
                            // documents.
                            if (CheckBusinessResult(resultatDecisionOuverture) && resultatDecisionOuverture.Value && SaisieImmobilisationHelper.EstCreationImmobilisationConfirmeeAvecMessage())
                            {
                                this.SaisieImmobilisationHelper.DefinirMontantTVASaisieImmo(ecriture);
                                this.CheckBusinessResult(SaisieImmobilisationHelper.LancerOuvertureCreationImmobilisationWeb(this.ExerciceId, ecriture.ListeDocument));
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Produces the entity to persist from a deep copy of the current UI item, adding TVA recap
        /// movements first when both lists have content.
        /// </summary>
        private Data.BusinessResult<Ecriture> ObtenirEcritureASauvegarder()
        {
            var resultat = new Data.BusinessResult<Ecriture>();
            
            var ecritureUI = this.CurrentItems.CurrentItem.Entity.DeepCopy();
            
            if (!ecritureUI.ListeMouvement.IsNullOrEmpty() && !ecritureUI.ListeEcritureRecapTVA.IsNullOrEmpty())
            {
                // When the last movement is not a counterpart movement, TVA movements are
                // appended. Otherwise they are inserted before that last movement, and labels are
                // generated in both cases.
                var param = new Ecritures.Parametrages.ParamGenerationMvtUIDepuisRecapTVA()
                {
                    AjoutFinListe = !EcritureStrategieBase.EstDernierMvtDeContrepartie(ecritureUI),
                    GenerationLibelle = true
                };
                resultat.Merge(this.CompleterListeMouvementAvecRecapTVA(ecritureUI, param));
            }
            
            // Conversion is skipped if adding TVA movements failed, so Value stays null and the
            // caller stops.
            if (resultat.IsSuccess)
            {
                var resultatConversion = Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules.EcritureUITransformation.EcritureUIVersEcriture(ecritureUI, this.FournisseurDonneesEcriture, EcritureStrategieBase.SaisieEcrituresUIRulesBase, this.EcritureStrategieBase.SaisieEcrituresRulesBase, this.EtatEcritureEnregistree == Enumerations.EtatEcriture.EnModification);
                
                resultat.Merge(resultatConversion);
                
                if (resultatConversion.IsSuccess && resultatConversion.Value != null)
                {
                    resultat.Value = resultatConversion.Value;
                }
            }
            
            return resultat;
        }
        
        /// <summary>
        /// Public form used outside saving: it always appends at the end of the list and generates
        /// no labels.
        /// </summary>
        public Data.BusinessResult CompleterListeMouvementAvecRecapTVA(EcritureUI ecritureUI)
        {
            return this.CompleterListeMouvementAvecRecapTVA(ecritureUI, new Ecritures.Parametrages.ParamGenerationMvtUIDepuisRecapTVA()
            {
                AjoutFinListe = true, 
                GenerationLibelle = false
            });
        }
        
        /// <summary>
        /// Builds one movement per TVA recap line, initialises it like a newly typed movement,
        /// fills it from the recap and places it in the movement list. It stops at the first
        /// failure, leaving the movements already added in place.
        /// </summary>
        private Data.BusinessResult CompleterListeMouvementAvecRecapTVA(EcritureUI ecritureUI, Ecritures.Parametrages.ParamGenerationMvtUIDepuisRecapTVA parametrage)
        {
            
            var resultat = new Data.BusinessResult();
            if (!ecritureUI.ListeMouvement.IsNullOrEmpty() && !ecritureUI.ListeEcritureRecapTVA.IsNullOrEmpty())
            {
                MouvementUI mvtUI;
                EcritureRecapTVA recapTVA;
                int? noOrdre;
                EcritureUI ecriturePrecedente = this.RecuperationEcriturePrecedente();
                // The previous entry counts as complete only when it exists and its Id is not in
                // _listeEcrituresChargeesId; the same test is used for focus in
                // CurrentItemsProperty_AddItem.
                bool isEcriturePrecedenteComplete = ecriturePrecedente != null && !this._listeEcrituresChargeesId.Contains(ecriturePrecedente.Id);
                bool enModification = this.EcritureStrategieBase.DonnerEtatEcriture(this.CurrentItems.CurrentItem) == Enumerations.EtatEcriture.EnModification;
                for (int i= 0; i < ecritureUI.ListeEcritureRecapTVA.Count; i++)
                {
                    recapTVA = ecritureUI.ListeEcritureRecapTVA[i];

                    mvtUI = new MouvementUI();
                    // This is re-read on every pass. When appending, it comes from the movement
                    // just added; when inserting, it comes from the same last movement each time.
                    noOrdre = ecritureUI.ListeMouvement.Last().Jour;

                    // The account number size comes from the current dossier context and sets the
                    // width used when the movement is initialised.
                    resultat.Merge(this.EcritureStrategieBase.InitialiserMouvement(mvtUI, noOrdre, ecritureUI, this.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).TailleNumeroCompte, enModification, false, ecriturePrecedente, isEcriturePrecedenteComplete, ContexteLibelleAuto));

                    // The index and the full recap list are passed so the strategy can take the
                    // line's position and the cumulator's running totals into account.
                    resultat.Merge(this.EcritureStrategieBase.CompleterMvtTVADepuisRecapTVA(mvtUI,  recapTVA,  i, ecritureUI.ListeEcritureRecapTVA, parametrage, this.DonnerCumulateurTVAUI()));

                    if (!resultat.IsSuccess)
                    {
                        break;
                    }
                    
                    // Appending keeps the number set during completion; inserting shifts the
                    // movement one place earlier.
                    if (parametrage.AjoutFinListe)
                    {
                        ecritureUI.ListeMouvement.Add(mvtUI);
                    }
                    else
                    {
                        // Example: with three movements and a new one numbered 4, it becomes 3 and
                        // is inserted at index 2, ahead of the last movement. The loop pushes that
                        // last movement further down for each recap line.
                        mvtUI.NoOrdre--;
                        ecritureUI.ListeMouvement.Insert(mvtUI.NoOrdre-1, mvtUI);
                    }
                }
                
                // After the inserts, the last movement still has its old number, so it is
                // renumbered to the list count (4 in the example above).
                if (resultat.IsSuccess && !parametrage.AjoutFinListe)
                {
                    ecritureUI.ListeMouvement.Last().NoOrdre = ecritureUI.ListeMouvement.Count;
                }
            }
            
            return resultat;
        }
        
        
        /// <summary>
        /// Continuer is true only when the user answers OK; any other answer tells the rules to
        /// stop.
        /// </summary>
        private void SaisieEcrituresMvtRulesBase_ConfirmationTvaNonValideEvent(object sender, ConfirmationEventArgs e)
        {
            e.Continuer = DialogBox.Confirm(e.RessourceId,e.RessourceParam()) == System.Windows.MessageBoxResult.OK;
        }
        
        /// <summary>
        /// Hook called after a saved entry has been copied back into the grid; in this class it
        /// does nothing, and subclasses override it to act on the saved Id.
        /// </summary>
        protected virtual void SuiteMiseAJourEcritureApresEnregistrement(Guid ecritureId)
        {
            return;
        }
        
        /// <summary>
        /// After a save, computes balances for the cash accounts touched by the current entry and
        /// runs the cash balance control. It does nothing when there are no account ids or no
        /// balances.
        /// </summary>
        private void ControlerCaisseSuiteEnregistrement()
        {
            var resultatSoldeComptesCaisse = EcritureStrategieBase.CreerParamCalculBalanceComptesCaisse(this.CurrentItems.CurrentItem.Entity, this.TailleNoCompte);
            
            if (this.CheckBusinessResult(resultatSoldeComptesCaisse) && resultatSoldeComptesCaisse.Value != null && resultatSoldeComptesCaisse.Value.ListeCompteId != null && resultatSoldeComptesCaisse.Value.ListeCompteId.Count > 0)
            {
                // The balance service is resolved through ServiceProviderHelper, and it calculates
                // the balances for the built parameters.
                var resultatSolde = ServiceProviderHelper<ComptaGenerale.Consultations.Balances.IBalanceService>.Instance.CalculSoldeCptBalance(resultatSoldeComptesCaisse.Value);
                
                if (this.CheckBusinessResult(resultatSolde) && resultatSolde.Value != null && resultatSolde.Value.Count > 0)
                {
                    // The dossier and exercice come from the calculation parameters, so the
                    // control checks the same scope the balances were computed for.
                    this.CheckBusinessResult(EcritureStrategieBase.ControlerSoldeCaisse(resultatSoldeComptesCaisse.Value.DossierId, resultatSoldeComptesCaisse.Value.ExerciceId, resultatSolde.Value));
                }
            }
        }
        
        /// <summary>
        /// Same OK-only confirmation as the other handlers, for HT movements that have no matching
        /// TVA movement.
        /// </summary>
        private void SaisieEcrituresRulesBase_ConfirmationMvtHTSansEquivalentTVAEvent(object sender, ConfirmationEventArgs e)
        {
            e.Continuer = DialogBox.Confirm(e.RessourceId, e.RessourceParam()) == System.Windows.MessageBoxResult.OK;
        }
        
        /// <summary>
        /// Virtual so subclasses can change how a differing theoretical TVA is confirmed; by
        /// default only OK continues.
        /// </summary>
        protected virtual void SaisieEcrituresRulesBaseConfirmationTVATheoriqueDifferentEvent(object sender, ConfirmationEventArgs e)
        {
            e.Continuer = DialogBox.Confirm(e.RessourceId,e.RessourceParam()) == System.Windows.MessageBoxResult.OK;

        }
        
        /// <summary>
        /// Reloads the stored version of the current item by its dossier and Id, at the default
        /// entry and movement content levels, with a currency check.
        /// </summary>
        protected Data.BusinessResult<Ecriture> RecupererEcritureOrigine()
        {
            var niveauContenuEcriture = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureRules.DonnerNiveauContenuEcritureParDefaut();
            var niveauContenuMouvement = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.MouvementRules.DonnerNiveauContenuMouvementParDefaut();
            
            var resultat = this.InstanceFor<EcritureDataProvider>(Ecritures.EcritureDataProvider.Description).ChargerEcriture(this.CurrentItems.CurrentItem.DossierId, this.CurrentItems.CurrentItem.Id, niveauContenuEcriture, niveauContenuMouvement, TypeControleChargementEcriture.VerificationDevise);
            
            return resultat;
        }
        
        
        private void ListeMouvementProperty_DeleteRequestMessage(object sender, Lanlavik.Windows.Data.PropertyDescription.DeleteRequestMessageEventArgs<SaisieEcritures.MouvementUIView> e)
        {
            // Movement deletions go ahead with a null message, so the request carries no message
            // text.
            e.Message = null;
        }
        
        
        /// <summary>
        /// When a new entry row is added after a previous entry typed in this session (not among
        /// the loaded ids), focus is moved into the new row.
        /// </summary>
        private void CurrentItemsProperty_AddItem(object sender, Lanlavik.Windows.Data.PropertyDescription.AddItemEventArgs<SaisieEcritures.EcritureUIView> e)
        {
            
            var ecritureDePrecedente = this.RecuperationEcriturePrecedente();

            if (ecritureDePrecedente != null && !this._listeEcrituresChargeesId.Contains(ecritureDePrecedente.Id))
            {
                var resultatDonnerColonneFocusDernierMvtContrepartie = this.FocusStrategieBase.DonnerColonneFocusEcriSuivante();
                
                // Focus moves only when the strategy returns a column and someone has subscribed
                // to PositionnerFocusEcriture.
                if (CheckBusinessResult(resultatDonnerColonneFocusDernierMvtContrepartie) && this.PositionnerFocusEcriture != null)
                {
                    // The position pairs the newly added row with the column chosen for the next
                    // entry.
                    var positionament = new Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus.PositionnementFocusEcriture(e.NewItem, resultatDonnerColonneFocusDernierMvtContrepartie.Value);
                    this.PositionnerFocusEcriture(this, new PositionnerFocusEcritureEventArgs() { PositionEcriture = positionament });
                }

            }
        }
    }
}
