#region Usings

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Immobilisations.SaisieImmobilisationWeb;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.Logging;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows;
#endregion
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
     public abstract partial class SaisieEcrituresModuleBase : Lanlavik.Windows.Data.UIListModule<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureUI, 
         Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.EcritureUIView, 
         Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresModuleBaseManager>, 
         Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.ISaisieEcrituresModule, 
         Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.INotificationModule, Lanlavik.Compta.ComptaGenerale.Transverses.Vues.IVueModule
    {
        #region Gestion des initialisations de lookup
        /// <summary>
        /// Initialisation du lookup du compte dans les mouvements.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaisieEcrituresModuleBase_InitializeLookupCompteMvt(
                                                        object sender,
                                                        InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            InitialiserCompteLookupParam(e);
            if (!CurrentItems.IsNullOrEmpty() && CurrentItems.CurrentItem != null)
            {
                var result = EcritureStrategieBase.DeterminerListeFiltreCompte(CurrentItems.CurrentItem.UpdatingEntity, EstRecapTVAAAfficher);
                if (CheckBusinessResult(result))
                {
                    if (!result.Value.IsNullOrEmpty())
                    {
                        e.Params.Filtres.ListeIntervalleComptes = result.Value;
                        e.Params.EstFiltreNonBloquant = true;
                    }
                }
            }
        }

        /// <summary>
        /// Initialisation des parametres communs des lookup de compte.
        /// </summary>
        /// <param name="e"></param>
        private void InitialiserCompteLookupParam(
                                InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.EstCreationTiersPossible = false;
            BusinessResult<ParamSaisieEcritures> paramSaisieEcrituresResult = FournisseurDonneesEcriture.DonnerParamEcriture();
            if (paramSaisieEcrituresResult.IsSuccess && paramSaisieEcrituresResult.Value != null && paramSaisieEcrituresResult.Value.CreationAutoCptTiers)
            {
                BusinessResult<bool> estGestionTiersResult = FournisseurDonneesEcriture.EstGestionTiers(DossierId);
                if (this.CheckBusinessResult(estGestionTiersResult) && estGestionTiersResult.Value)
                {
                    e.Params.EstCreationTiersPossible = true;
                }
            }
            if (e.Params.EstCreationTiersPossible && CurrentItems != null && CurrentItems.CurrentItem != null)
            {
                var journalResult = FournisseurDonneesEcriture.DonnerJournal(
                    CurrentItems.CurrentItem.DossierId,
                    CurrentItems.CurrentItem.ExerciceId,
                    CurrentItems.CurrentItem.JournalId);
                if (journalResult.IsSuccess && journalResult.Value != null)
                {
                    switch (journalResult.Value.TypeJournal)
                    {
                        case TypeJournal.Achat:
                            e.Params.RoleTiers = CFGIP.General.Parametres.Tiers.EnumRoleTiers.Fournisseur;
                            break;
                        case TypeJournal.Vente:
                            e.Params.RoleTiers = CFGIP.General.Parametres.Tiers.EnumRoleTiers.Client;
                            break;
                        default:
                            e.Params.RoleTiers = null;
                            break;
                    }
                }

                e.Params.EstCreationTiersCooperateurPossible = DeterminerCooperateurPeutEtreCree();
            }

        }

        /// <summary>
        /// Déterminer si un cooperateur peut être créé dans le champs compte (saisie écriture ligne détails)
        /// </summary>
        /// <returns></returns>
        private bool DeterminerCooperateurPeutEtreCree()
        {
            var entreprise = InstanceFor<ContextDossierCourant>().Entreprise;
            var compteResult = CompteUIRules.DeterminerCooperateurPeutEtreCree(this, entreprise);
            CheckBusinessResult(compteResult);
            return compteResult.Value;
        }



        /// <summary>
        /// Initialisation du lookup du compte dans les ecritures.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaisieEcrituresModuleBase_InitializeLookupCompteEcri(
                                                        object sender,
                                                        InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            InitialiserCompteLookupParam(e);
        }
        /// <summary>
        /// Nettoyage de l'ActiviteControl.
        /// </summary>
        public void Nettoyer()
        {
            ActiviteControl.SaisieRepartitionInitialized -= new EventHandler<SaisieRepartitionInitializeEventArgs>(ActiviteControl_SaisieRepartitionInitialized);
            ActiviteControl.PreviewEditOrOpen -= new EventHandler<SaisieRepartitionInitializeEventArgs>(ActiviteControl_PreviewEditOrOpen);
        }
        /// <summary>
        /// Passer l'identifiant du dossier et son état à 
        /// l’action d’initialisation générique du libellé de compte mouvement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void LookupLibelleMouvementInitialize(
            object sender, InitializeLookupModuleEventArgs<LibelleMouvementLookupParam> e)
        {

            e.Params.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            if (CurrentItems != null && CurrentItems.CurrentItem != null)
            {
                e.Params.ExerciceId = CurrentItems.CurrentItem.ExerciceId;
            }

            if (sender is MouvementUIView mvt && mvt.EstGestionListeLibelleCompte)
            {
                e.Params.CompteId = mvt.CompteId;
            }
        }

        /// <summary>
        /// Se declenche à l'ouverture de la lookup mode reglement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LookupModeReglement_Initialize(object sender, InitializeLookupModuleEventArgs<ModeReglementLookupParams> e)
        {
            e.Params.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            e.Params.ExerciceId = ExerciceId;
        }
       
        #endregion

        #region Manager
        /// <summary>
        /// Evennement déclenché après le chargement du format.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_AfterLoadFormatState(
                                        object sender,
                                        EventArgs e)
        {
            if (EnteteEcritureRightType == RightType.Update && JournalMaitreRightType == RightType.Update)
            {
                PositionnerFocusJournalMaitre(this, new EventArgs());
            }
            if (ContexteSaisieCourant?.ModeAffichage == ModeAffichageSaisieEcriture.ModeEcritureSurDocument
                 && States.IsActive(SaisieEcrituresModuleBase.InitialisationCreationSaisieSurDocument))
            {
                Manager.AppendExecutedDefault(CurrentItems);
            }
        }

        #endregion

        #region JournalMaitreEvenementControl


        private void SaisieEcrituresModuleBase_Notified(object sender, RechercheJournalEventArgs e)
        {
            _rechercheJournalRealisee = e;
        }

        #endregion
        #region CurrentItemsProperty

        /// <summary>
        /// Evenement déclenché avant la suppression d'une écriture.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void CurrentItemsPropertyDeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<EcritureUIView> e)
        {
            if (States.IsActive(InjectionModele))
                e.Message = null;
        }


        #endregion
        #region JournalMaitreIdProperty
        /// <summary>
        /// Evenement declenché apres le changement de la propretié d'un journaux maitre.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JournalMaitreIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<EcritureUI>, SaisieEcrituresModuleBase, Guid> e)
        {

            if (!States.IsActive(InitialisationModule) && !States.IsActive(InjectionModele))
            {
                Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
                {
                    this.ReinitialiserSuiteChangementJournalMaitre();
                }));
            }
        }

        private void ReinitialiserSuiteChangementJournalMaitre()
        {
            CurrentEntities.Clear();
            CurrentItems.Refresh();

            if (ContexteSaisieCourant.ModeAffichage != ModeAffichageSaisieEcriture.ModeEcritureSurDocument)
            {
                Manager.LoadExecutedDefault(this);
            }
            CurrentItems.Refresh();
            Manager.AppendExecutedDefault(CurrentItems);
        }

        private void JournalMaitreIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ListOfEntities<EcritureUI>, SaisieEcrituresModuleBase, Guid> e)
        {

            if (!States.IsActive(InitialisationModule) && !States.IsActive(InjectionModele))
            {
                EcritureUI currentEcriture = null;
                if (CurrentItems != null && CurrentItems.CurrentItem != null)
                {
                    currentEcriture = CurrentItems.CurrentItem.UpdatingEntity;
                }
                var result = EcritureStrategieBase
                    .ControlerJournalMaitre(currentEcriture, DossierId, ExerciceId, e.ProposedValue, ProvenanceEcriture.ModuleComptable);
                if (result.IsSuccess)
                {
                    if (EditState == EditState.Modified)
                    {
#if !WEB
                        switch (DialogBox.ShowApplyUpdates())
                        {
                            case MessageBoxResult.None:
                            case MessageBoxResult.No: break;
                            case MessageBoxResult.Cancel: e.CancelValue = true; break;
                            case MessageBoxResult.OK: e.CancelValue = !this.Manager.SaveExecutedDefault(this); break;
                            case MessageBoxResult.Yes: e.CancelValue = !this.Manager.SaveExecutedDefault(this); break;
                        }
#endif
                    }
                    if (!e.CancelValue)
                    {
                        CancelEdit();
                    }
                    e.Handled = e.CancelValue;
                }
                CheckBusinessResult(result);
            }
        }

        #endregion
        #region Lookup Journal
        private void SaisieEcrituresModuleBase_Initialize(
            object sender,
            InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            e.Params.Filtres.DossierId = DossierId;
            e.Params.Filtres.ExerciceId = ExerciceId;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
            e.Params.AutoriseSaisieInexistant = false;

            // gere les filtres d'autorisation par TypeJournal
            var autorisations = EcritureStrategieBase.DonnerListeJournauxAutorises();

            if (autorisations.IsSuccess && autorisations.Value != null)
            {
                if (autorisations.Value.Count > 0)
                {
                    //Si les types sont parametres on surcharge les types du parametre
                    if (e.Params.Filtres.ListeTypesJournaux == null)
                    {
                        e.Params.Filtres.ListeTypesJournaux = new List<TypeJournal>();
                    }
                    foreach (var type in autorisations.Value)
                    {
                        if (!e.Params.Filtres.ListeTypesJournaux.Contains(type))
                        {
                            e.Params.Filtres.ListeTypesJournaux.Add(type);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Le current item de la liste d'écriture a changé
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<EcritureUIView> e)
        {
            TraitementSuiteChangementEcritureCourante(sender, e);
        }

        /// <summary>
        /// Méthode permettant de surcharger un traitement après le changement d'écriture
        /// </summary>
        protected virtual void TraitementSuiteChangementEcritureCourante(object sender, CurrentItemChangeEventArgs<EcritureUIView> e)
        {
            if (e.NewCurrentItem != null)
            {
                e.NewCurrentItem.InitialisationDataTotal(false);
            }
        }
        #endregion
        #region CurrentItem 

        /// <summary>
        /// Méthode suite à la création de l'entité via la factory
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EcritureUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<EcritureUI, EcritureUIView> e)
        {
            if(e.Trigger == EntityInstancePropertyInitializedTrigger.Cancel)
            {
                return;
            }
            if (CurrentItems != null && CurrentItems.CurrentItem != null)
            {  
                e.EntityView.InitialisationDataTotal(true);
                if (((OwnedEditableObjectBase)CurrentItems.CurrentItem).IsCancelingEdit)
                {
                    IFournisseurDocument fournisseurDocument = DonnerFournisseurDocument(TypeAssociationDocument.EcritureEntete);
                    fournisseurDocument.ActualiserCacheDocument(
                        CurrentItems.CurrentItem.Id, 
                        CurrentItems.CurrentItem.PeriodeId, 
                        TypeAssociationDocument.EcritureEntete, 
                        CurrentItems.CurrentItem.Entity.ListeDocumentEcriture, 
                        false);
                    fournisseurDocument.ActualiserVisionneuse(
                        CurrentItems.CurrentItem.DossierId, 
                        CurrentItems.CurrentItem.Id,
                        CurrentItems.CurrentItem.PeriodeId,
                        TypeAssociationDocument.EcritureEntete, 
                        CurrentItems.CurrentItem.Entity.ListeDocumentEcriture,
                        GEDModuleAppelant.PCGCPT11, 
                        CheminGedComptaGene);
                }
            }
            _listeMvtInfosLettrage.Clear();
            SaisieImmobilisationHelper.NettoyerInformationSaisieCreationImmobilisationWeb();
            ParametrageSaisieImmobilisation = null;
        }


        #endregion
        #region Libelle Piece
        private void LibellePieceLookup_Initialize(object sender, InitializeLookupModuleEventArgs<LibellePieceLookupParam> e)
        {
            e.Params.DossierId = DossierId;
        }
#endregion

#region ListeMouvementProperty
 /// <summary>
 /// Preview ajout d'un mouvement
 /// </summary>
 /// <param name="sender"></param>
 /// <param name="e"></param>
        private void ListeMouvementProperty_PreviewAddItem(
            object sender, 
            PreviewAddItemEventArgs<MouvementUIView> e)
        {
            if (EstValidationAutoPossibleSelonState() && EstValidationAutoActivee() && EstValidationAutoPossible())
            {
                States.Include(PreviewAddItemEnCours);
                States.Include(ValidationAutoEnCours);
                try
                {
                    SolderEcritureCommand.Execute();
                    if (States.IsActive(EcritureValidee))
                    {                      
                        e.Handled = true;
                        States.Exclude(EcritureValidee);
                    }
                    else
                    {
                        _annulerValidation = true;
                    }
                }
                finally
                {
                    States.Exclude(PreviewAddItemEnCours);
                    States.Exclude(ValidationAutoEnCours);
                }
             }
        }


        private void ListeMouvementProperty_AddItem(object sender, AddItemEventArgs<MouvementUIView> e)
        {
            bool estMvtAvantTab = false;
            bool ecritureSolder = false;
            if (EstValidationAutoPossibleSelonState() && !_annulerValidation)
            {
                if (EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem) == EtatEcriture.EnAjout)
                {
                    if (EstValidationAutoActivee() && EstValidationAutoPossible())
                    {
                        States.Include(ValidationAutoEnCours);
                        try
                        {
                            // Pour permettre le mode AUTO débit négatif 
                            if (e.NewItem != null)
                            {
                                if (e.NewItem.MontantCredit.HasValue || e.NewItem.MontantDebit.HasValue)
                                {
                                    try
                                    {
                                        ((OwnedEditableObjectBase)e.NewItem).BeginEdit();
                                        e.NewItem.EstMontantDebitCreditChanged = true;

                                    }
                                    catch (IWWarningException)
                                    {
                                        //Pas Grave
                                    }
                                }  
                            }

                            SolderEcritureCommand.Execute();
                            ecritureSolder = true;
                        }
                        finally
                        {
                            States.Exclude(ValidationAutoEnCours);
                        }
                    }
                }

                if (CurrentItems == null || CurrentItems.CurrentItem == null
                    || CurrentItems.CurrentItem.ListeMouvement == null
                    || CurrentItems.CurrentItem.ListeMouvement.CurrentItem == null
                    || CurrentItems.CurrentItem.ListeMouvement.CurrentItem == e.NewItem
                    || !CurrentItems.CurrentItem.ListeMouvement.CurrentItem.IsAdding)
                {
                    estMvtAvantTab = true;
                }
            }
            else if (States.IsActive(AjoutMouvementAutoEnCours))
            {
                e.NewItem.EstMontantDebitCreditChanged= true;                    
            }
              
            if (EstRecapTVAParametre && EstRecapTVAAAfficher && 
                !States.IsActive(DemandeAjoutMvtSuiteMajRecapTVA)
                 && !States.IsActive(AjoutMouvementContrepartieEnCours) &&
                CurrentItems.CurrentItem.ListeMouvement.Count > 1)
            {
                TraiterRecapitulatifTva(e);
            }

            if (States.IsActive(DemandeMAJLigneTVAAutoLiquidationRecapTVA))
            {
                States.Exclude(DemandeMAJLigneTVAAutoLiquidationRecapTVA);
            }

            if (CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
            {
                if (EstRecapTVAAAfficher && 
                    !CurrentItems.CurrentItem.ListeEcritureRecapTVA.IsNullOrEmpty() && 
                    !States.IsActive(DemandeAjoutMvtSuiteMajRecapTVA) &&
                    CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId.IsNullOrEmpty())
                {
                    e.Handled = true;
                    TraiterMouvementSuiteMajRecapTVA(ecritureSolder);
                }
                else if (estMvtAvantTab)
                {
                    var colonneFocus = DeterminerFocusColonneMvt((
                        (EditableAdapterBase<MouvementUI>)e.NewItem).UpdatingEntity);
                    if (colonneFocus != null && PositionnerFocusMouvement != null)
                    {
                        PositionnementFocusMouvement positionnementFocusMouvement =
                            new PositionnementFocusMouvement(e.NewItem, colonneFocus.Value);

                        PositionnerFocusMouvement(this,
                            new PositionnerFocusMouvementEventArgs()
                            {
                                PositionMouvement = positionnementFocusMouvement
                            });
                    }
                }
            }
            else
            {
                e.Handled = true;
                TraiterMouvementSuiteMajRecapTVA(ecritureSolder);
            }

            _annulerValidation = false;

        }



        /// <summary>
        /// Traiter d'un mouvement en fonction suite à l'avenement de la mise-à jour
        /// du recapitulatif de TVA.
        /// </summary>
        /// <returns></returns>
        private void TraiterMouvementSuiteMajRecapTVA(bool solderEcriture)
        {
            if (EstRecapTVAAAfficher && !solderEcriture)
            {
                if (States.IsActive(AjoutMouvementAutoEnCours))
                {
                    States.Exclude(AjoutMouvementAutoEnCours);
                    CurrentItems.CurrentItem.ListeMouvement.MoveCurrentToPrevious();
                }
                else
                {
                    if (CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
                    {
                        TraiterMvtCourantSuiteMajRecapTVA();
                    }

                    if (CurrentItems.CurrentItem.ListeMouvement.CurrentItem == null)
                    {
                        States.Include(DemandeAjoutMvtSuiteMajRecapTVA);
                        try
                        {
                            CurrentItems.CurrentItem.ListeMouvement.Add();
                        }
                        finally
                        {
                            States.Exclude(DemandeAjoutMvtSuiteMajRecapTVA);
                        }
                    }
                }
            }
        }

        private void TraiterMvtCourantSuiteMajRecapTVA()
        {
            var estMvtContrepartieAutoPossible = EstMvtContrepartieAutoPossible(CurrentItems.CurrentItem);
            if (CheckBusinessResult(estMvtContrepartieAutoPossible))
            {
                if (CurrentItems.CurrentItem.ListeMouvement.CurrentItem.IsAdding &&
                    CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId.IsNullOrEmpty() &&
                    estMvtContrepartieAutoPossible.Value)
                {
                    CurrentItems.CurrentItem.ListeMouvement.RemoveCurrentItem();
                }
                else
                {
                    var focus = DeterminerFocusColonneMvt(
                        CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity);
                    if (focus != null && PositionnerFocusMouvement != null)
                    {
                        PositionnementFocusMouvement positionnementFocusMouvement =
                            new PositionnementFocusMouvement(CurrentItems.CurrentItem.ListeMouvement.CurrentItem, focus.Value);

                        PositionnerFocusMouvement(this,
                            new PositionnerFocusMouvementEventArgs()
                            {
                                PositionMouvement = positionnementFocusMouvement
                            });
                    }
                }
            }
        }
        private BusinessResult<bool> EstMvtContrepartieAutoPossible(EcritureUIView ecritureUIView)
        {
            BusinessResult<bool> resultRetour = new BusinessResult<bool>() { Value = false };
            if (!States.IsActive(AjoutMouvementAutoEnCours)
                && !_annulerValidation
                && EstValidationAutoActivee()
                && ecritureUIView.IsAdding && ecritureUIView.ListeMouvement.Count > 1)
            {
                var resultatControlerMvtAConserver = EcritureStrategieBase
                    .EstMvtContrepartieAutoPossible(
                        ecritureUIView.UpdatingEntity,
                        ecritureUIView.SoldeEcriture,
                        ecritureUIView.TypeSoldeEcriture,
                        DonnerCumulateurTVAUI());

                resultRetour.Merge(resultatControlerMvtAConserver);
                resultRetour.Value = resultatControlerMvtAConserver.Value;
            }
            return resultRetour;
        }
    

        /// <summary>
        /// Récupérer le mouvement en cours selon 2 cas, soit le curseur spire sur un mouvement TVA, soit sur un mouvement après la TVA.
        /// Le critère retenu est le sens de la tabulation et non le sens DBT/CRDT, car l'utilisateu peut basculer l'état DBT / CRDT
        /// et donc changer le champ courant.
        /// </summary>
        /// <param name="nouveauMouvement"></param>
        /// <param name="estMvtAvantTab"></param>
        /// <returns></returns>
        private MouvementUI DonnerMouvementUIEnCours(MouvementUIView nouveauMouvement,
           ref bool estMvtAvantTab)
        {
            MouvementUI mouvementUIEnCours = null;
            if (nouveauMouvement.TypeMouvementTVA.HasValue &&
                         !nouveauMouvement.TVAId.IsNullOrEmpty())
            {
                mouvementUIEnCours = CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity;
            }
            else
            {
                MouvementUI mouvementPrecedent = CurrentItems.CurrentItem.ListeMouvement[CurrentItems.CurrentItem.ListeMouvement.CurrentPosition - 1].UpdatingEntity;
                if (mouvementPrecedent != null)
                {
                    if (mouvementPrecedent.TypeMouvementTVA.HasValue && !mouvementPrecedent.TVAId.IsNullOrEmpty())
                    {
                        estMvtAvantTab = true;
                        mouvementUIEnCours = new MouvementUI();
                        CloneableManager.DeepCopy(mouvementPrecedent, mouvementUIEnCours);
                    }
                }
            }

            return mouvementUIEnCours;
        }
#endregion
    }
}
