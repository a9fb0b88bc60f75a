using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Constantes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Module de consultation de grand livre analytique
    /// </summary>
    public partial class ConsultationGLAnalytiqueModule : ConsultationGLModuleBase,
        IConsultationMvtUIIntegrationUnCompte
    {
        #region Evenement

        /// <summary>
        /// Gestion du changement d'affectation d'activite d'une ligne
        /// </summary>
        /// <param name="sender">Emetteur d'événement</param>
        /// <param name="e">Evenement associé au changement de répartition</param>
        private void ActiviteControl_RepartitionChanging(object sender, RepartitionChangingEventArgs e)
        {
            // The activity control raises this event for any context, so only changes whose
            // context is this module are checked here; changes raised for other contexts pass
            // through untouched.
            if (!Equals(e.ContexteModule, this))
            {
                // Il ne s'agit pas de la grille affectation de l'écriture
                return;
            }
            // A null or empty proposed allocation is accepted without any check.
            if (!e.ProposedValue.IsNullOrEmpty())
            {
                BusinessResult businessResult = new BusinessResult();

                // Mode affichage stocks Approvisionnements
                if (EstModeAffichageStockAppro)
                {
                    // In the stock/supply view, an allocation whose percentages exceed 100 is
                    // refused, and the error is shown right away.
                    e.Cancel = RepartitionAnalytiqueRules.EstPourcentSuperieurCent(e.ProposedValue);
                    if (e.Cancel)
                    {
                        businessResult.AddError(
                            COBusinessErrorKinds.DonneeIncorrecte,
                            "ComptaGenerale.ComptaGenerale.Analytiques.Erreurs.AffectationSuperieurA100PourcentCompteStock");
                        CheckBusinessResult(businessResult);
                    }
                }
                // The activity authorisation check runs only when the percentage check has not
                // already refused the change, so the user never gets both errors for one edit.
                if (!e.Cancel)
                {
                    // The check uses the account of the movement currently selected in the grid,
                    // not an account taken from the event, so the grid's current item must be the
                    // line being edited.
                    businessResult.Merge(
                    ControleAnalytiqueEtalonRules
                        .ControlerAutorisationListeActivite(
                            FournisseurDonneesControleAnalytiqueEtalon,
                            DossierId,
                            CurrentItem.ListeMvt.CurrentItem.CompteId,
                            IdentifiantExerciceP.Value,
                            e.ProposedValue.ToArray()));
                    CheckBusinessResult(businessResult);
                    // Any error from the authorisation check cancels the change, and the proposed
                    // allocation is not applied.
                    e.Cancel = !businessResult.IsSuccess;
                }
            }
        }

        /// <summary>
        /// Méthode de gestion de la valeur de la propriété 
        /// LigneParamStocksApproGLCompteProperty
        /// </summary>
        /// <param name="sender">Emetteur de l'événement</param>
        /// <param name="e">Evenenement</param>
        private void LigneParamStocksApproGLCompteProperty_Changed(
            object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationGLUI>, 
            ConsultationGLAnalytiqueModule, LigneParamStocksApproGL> e)
        {
            // This counter only ever goes up. It marks that the stock/supply parameter line
            // changed; it does not count lines.
            ChangementLigneParamStocksApproGLCompte++;
        }

        #endregion Evenement

        #region Transfert vers module stock

        /// <summary>
        /// Effectue le transfert des données modifiées du module GL courant vers 
        /// le module de saisie des mouvements de gestion stock courant.
        /// </summary>
        /// <param name="estDemandeConfirmation">Spécifie si la demande 
        /// de confirmation doit être affiché</param>
        /// <param name="estModeAutomatique">Spécifie si nous sommes en mode automatique</param>
        /// <returns>Vrai si l'opération de transfert s'est bien déroulé</returns>
        public bool TransfertVersModuleStock(
            bool estDemandeConfirmation,
            bool estModeAutomatique)
        {
            bool estTransfertOperationSucces = true;
            // The user is asked only when confirmation is requested and edits are pending. In
            // every other case the transfer goes ahead directly.
            if (estDemandeConfirmation && IsModifying)
            {
                MessageBoxResult messageBoxResultSaveUpdates = 
                    DialogBox.ShowApplyUpdates();

                switch (messageBoxResultSaveUpdates)
                {
                    // Cancel stops the transfer. Yes transfers only if the save succeeds. No
                    // discards the edits and still transfers. Any other result leaves the flag
                    // true.
                    case MessageBoxResult.Cancel:
                        estTransfertOperationSucces = false;
                        break;
                    case MessageBoxResult.Yes:
                        estTransfertOperationSucces =
                            Manager.SaveExecutedDefault(this);
                        break;
                    case MessageBoxResult.No:
                        CancelEdit();
                        break;
                }
            }
            if (estTransfertOperationSucces)
            {
                // The result of the transfer itself is ignored. This method reports only whether
                // the confirmation and save step went through.
                this.TransfertVersModuleStock(estModeAutomatique);
            }

            return estTransfertOperationSucces;
        }

        /// <summary>
        /// Effectue le transfert des données modifiées pas le module de consultation GL courant vers 
        /// le module de saisie des mouvements de gestion stock courant.
        /// </summary>
        /// <param name="estModeAutomatique">Spécifie si le transfert se fait automatiquement
        /// où pas (PJ,décrémentation stock cédé,etc ...)    
        /// </param>
        /// <returns>Vrai si le transfert des données modifiées du module GL courant vers 
        /// le module de saisie des mouvements de gestion stock courant est effectué</returns>  
        public bool TransfertVersModuleStock(
           bool estModeAutomatique)
        {
            // The Value of a new result is false, so every failure path below returns false.
            BusinessResult<bool> businessResult = new BusinessResult<bool>();

            //Charger les comptes de type Détail correspondants à la recherche
            FiltreVisuelCompte filtreVisuelCompte =
                new FiltreVisuelCompte();
            InitialiserFiltreLookupCompte(
                filtreVisuelCompte, new FiltreDonneesCompte());

            //Liste des comptes à charger
            BusinessResult<IEnumerable<Compte>> resultatListeCompteCharge = 
                CompteDataProvider.ChargerListeCompte(filtreVisuelCompte);
            businessResult.Merge(resultatListeCompteCharge);
            // If loading the accounts fails or gives null, nothing is transferred and these errors
            // are not shown here.
            if (businessResult.IsSuccess
                && resultatListeCompteCharge.Value != null)
            {
                // Transférer les données vers le module Stock              
                BusinessResult<bool> resultTransfertVersModuleStock = TransfertLigneStockManager
                    .TransfererVersModuleStock(
                    DossierId,
                    PeriodeCompleteConsultation?.Id,
                    estModeAutomatique,
                    PossedeDroitStockAppro,
                    ParamStockApproGL,
                    resultatListeCompteCharge.Value,
                    this,
                    this);
                businessResult.Merge(resultTransfertVersModuleStock);
                if (businessResult.IsSuccess)
                {
                    // The transfer's value is kept only when every merged result succeeded;
                    // otherwise false is returned.
                    businessResult.Value = resultTransfertVersModuleStock.Value;
                }

                this.CheckBusinessResult(businessResult);
            }

            return businessResult.Value;
        }

        #endregion Transfert vers module stock

        /// <summary>
        /// Méthode de nettoyage du contexte afin de décharger 
        /// le module de la mémoire (fuites mémoires).
        /// </summary>
        public void Nettoyer()
        {
            // These must match the handlers added to the activity control. Any handler left
            // attached keeps this module reachable from the control.
            ActiviteControl.SaisieRepartitionInitialized -= ActiviteControl_SaisieRepartitionInitialized;
            ActiviteControl.RepartitionChanging -= ActiviteControl_RepartitionChanging;
            ActiviteControl.RepartitionChanged -= ActiviteControl_RepartitionChanged;
        }

        /// <summary>
        /// Méthode de chargement du format state analytique 
        /// </summary>
        /// <param name="obj">Le ConsultationGL analytique UIView</param>
        public void ChargerFormatStateAnalytiqueGrilleMvt(
            System.Windows.DependencyObject obj)
        {
            // The wait status is shown here but not hidden by this method.
            Wait.ShowWaitStatus();           
            UIFormatStateManager.SetFormatStateContext(obj, FormatStateCourant);
        }

        /// <summary>
        /// Méthode de chargement du bon regroupement à afficher
        /// </summary>
        public void ChargerRegroupementActiviteGrilleMvt()
        {
            // Groups are cleared first so that each call rebuilds the grouping from scratch and
            // never stacks a second group.
            CurrentItem.ListeMvt.GroupDescriptions.Clear();
          
            if (EstModeRegrouperParActiviteActif)
            {
                // Groupement des colonnes désactivé 
                GrilleMouvement.CanUserGroupColumns = false;
                // Clonage des tris courants
                SortDescriptionCollection sortDescriptions =
                    CloneableManager.DeepCopy(CurrentItem.ListeMvt.SortDescriptions);
                // Clearing is needed because a SortDescriptionCollection cannot insert the
                // activity key ahead of existing entries in a single step here.
                CurrentItem.ListeMvt.SortDescriptions.Clear();
                // Ajout du regroupement par Activité
                CurrentItem.ListeMvt.SortDescriptions.Add(
                    new SortDescription(LigneConsultationMvtUIView.RgpActiviteOrdreProperty.Name, 
                    ListSortDirection.Ascending));
                foreach (SortDescription sortDescription in sortDescriptions)
                {
                    CurrentItem.ListeMvt.SortDescriptions.Add(sortDescription);
                }

                // Ajout du groupe par ordre d'affectation
                CurrentItem.ListeMvt.GroupDescriptions.Add(
                    new ExtendedPropertyGroupDescription(LigneConsultationMvtUIView.RgpActiviteOrdreProperty.Name));
            }
            else
            {
                // Groupement des colonnes activé 
                GrilleMouvement.CanUserGroupColumns = true;
                // Sorts are rebuilt only if an activity sort is present. The other sorts keep
                // their relative order.
                if (CurrentItem.ListeMvt.SortDescriptions.Any(
                        sortDesc =>
                        sortDesc.PropertyName.Equals(
                            LigneConsultationMvtUIView
                            .RgpActiviteOrdreProperty.Name)))
                {
                    // Suppression des tri sur la colonne activite
                    SortDescriptionCollection sortDescriptions =
                        CloneableManager.DeepCopy(
                            CurrentItem.ListeMvt.SortDescriptions);
                    CurrentItem.ListeMvt.SortDescriptions.Clear();
                    foreach (SortDescription sortDescription in sortDescriptions)
                    {
                        if (!sortDescription.PropertyName.Equals(
                            LigneConsultationMvtUIView.RgpActiviteOrdreProperty.Name))
                        {
                            CurrentItem.ListeMvt.SortDescriptions.Add(sortDescription);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Méthode de recopie de l'affectation de la ligne précédente
        /// </summary>
        /// <param name="ligneConsultationMvtUIView">LigneConsultationMvtUIView</param>
        /// <param name="ligneConsultationMvtUIViewPrec">
        /// LigneConsultationMvtUIView, ligne consult Mvt précédente</param>
        /// <param name="typeMouvementStockAppro">
        /// Type de mouvement stock en appro
        /// </param>
        public void RecopierVentilationLignePrecedente(
            LigneConsultationMvtUIView ligneConsultationMvtUIView,
            LigneConsultationMvtUIView ligneConsultationMvtUIViewPrec,
            TypeMouvementStockAppro typeMouvementStockAppro)
        {
            // Nothing is copied when the previous line has no stock/supply data. The current
            // line's stock/supply data is used without a null check.
            if (ligneConsultationMvtUIViewPrec.InfosMvtStockAppro != null)
            {
                // The target allocation for this movement type is emptied first, so the copy
                // replaces the allocation instead of appending to it.
                ligneConsultationMvtUIView.InfosMvtStockAppro.DonnerAffectationAnalytiqueMvtUIView(
                    typeMouvementStockAppro).ListeAffectations.Clear();

                ConsultationGLAnalytiqueUIRules.RecopierVentilationLignePrecedente(
                    ligneConsultationMvtUIView.UpdatingEntity,
                    ligneConsultationMvtUIViewPrec.UpdatingEntity,
                    typeMouvementStockAppro,
                    LigneParamStocksApproGLCompte.TypeVentilationStocks,
                    ligneConsultationMvtUIView.Module.InstanceFor<ContextDossierCourant>(
                        ContextDossierCourant.Description).NombreDecimalesArrondiMontant);
                // This pushes the recomputed entity back into the view, so the bound cells show
                // the copied allocation.
                ligneConsultationMvtUIView.SetValues(
                    ligneConsultationMvtUIView.UpdatingEntity, true);
                // The resulting allocation depends on the copied lines, so it must be computed
                // after SetValues.
                CalculerAffectationResultante(ligneConsultationMvtUIView);

                // Si la ligne n'est pas fusionnée (état à Non Fusionné) , 
                // dans ce cas les lignes fusionnées n'ont pas mis à jour leur affectation résultante,
                // il faut le faire en plus
                if (ligneConsultationMvtUIView.Etat == Etat.Saisie)
                {
                    // For a non-merged line, each line listed as merged with it gets its resulting
                    // allocation recomputed too; otherwise those lines would keep stale values.
                    foreach (LigneConsultationMvtUIView ligneConsultationMvtUIViewAFusionner
                        in ligneConsultationMvtUIView.ListeLigneFusionnee)
                    {
                        CalculerAffectationResultante(ligneConsultationMvtUIViewAFusionner);
                    }
                }
            }
        }

        /// <summary>
        /// Méthode de recopie de l'affectation analytique de la ligne précédente
        /// </summary>
        /// <param name="ligneConsultMvt">Ligne consultation mouvement</param>
        /// <param name="ligneConsultMvtPrec">Ligne precedente consultation mouvement</param>
        internal static void RecopierAffectationAnalytiqueLignePrecedente(
            LigneConsultationMvtUIView ligneConsultMvt,
            LigneConsultationMvtUIView ligneConsultMvtPrec)
        {
            if (ligneConsultMvtPrec != null)
            {
                //Supprimer l'affectation courante des lignes à contre-passer                    
                ligneConsultMvt.AffectationsAnalytique[0].ListeAffectations.Clear();
                AffectationAnalytiqueMvtUI affectationAnalytiqueMvtUIPrec =
                    ligneConsultMvtPrec.UpdatingEntity.AffectationsAnalytique.FirstOrDefault();
                AffectationAnalytiqueMvtUI affectationAnalytiqueMvtUI =
                    ligneConsultMvt.UpdatingEntity.AffectationsAnalytique.FirstOrDefault();
                // Lines are duplicated only when both lines have a first allocation. Only the
                // first allocation of each line is considered.
                if (affectationAnalytiqueMvtUIPrec != null
                    && affectationAnalytiqueMvtUI != null)
                {
                    // Duplication des lignes d'affectaion analytique
                    RepartitionAnalytiqueRules
                        .DupliquerListeLigneAffectationAnalytique(
                        affectationAnalytiqueMvtUIPrec.ListeAffectations,
                        affectationAnalytiqueMvtUI.ListeAffectations);

                    // Refreshes the view from the entity so the duplicated lines appear in the
                    // grid.
                    ligneConsultMvt.SetValues(
                        ligneConsultMvt.UpdatingEntity, true);
                }
            }
        }

        /// <summary>
        /// Méthode de vérification de recopie de l'affectation analytique de la ligne précédente
        /// </summary>
        /// <param name="ligneConsultMvt">Ligne consultation mouvement</param>
        /// <param name="ligneConsultMvtPrec">Ligne precedente consultation mouvement</param>
        /// <returns>Spécifie si on peut continuer la recopie</returns>
        internal static bool VerifierRecopierAffectationAnalytiqueLignePrecedente(
            LigneConsultationMvtUIView ligneConsultMvt,
            LigneConsultationMvtUIView ligneConsultMvtPrec)
        {
            if (ligneConsultMvtPrec != null)
            {
                AffectationAnalytiqueMvtUI affectationAnalytiqueMvtUIPrec =
                 ligneConsultMvtPrec.UpdatingEntity.AffectationsAnalytique.FirstOrDefault();
                AffectationAnalytiqueMvtUI affectationAnalytiqueMvtUI =
                    ligneConsultMvt.UpdatingEntity.AffectationsAnalytique.FirstOrDefault();
                // The copy is refused only when the previous line has allocation lines on a
                // different axis than the current line. A previous line with no allocations, or a
                // missing previous line, lets the copy go on.
                if (affectationAnalytiqueMvtUIPrec != null && affectationAnalytiqueMvtUI != null
                    && affectationAnalytiqueMvtUIPrec.ListeAffectations.IsNotNullOrEmpty()
                    && !Equals(affectationAnalytiqueMvtUIPrec.AxeId, affectationAnalytiqueMvtUI.AxeId))
                {
                    DialogBox.ShowMessage(
                        "ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytiqueForm.MsgAvertissementRecopieActiviteAxesDifferents",
                        MessageBoxButton.OK);
                    // Returning false tells the caller to stop the copy after the user has been
                    // warned.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Obtenir le contexte Rechercher écriture par montant
        /// </summary>
        /// <returns>ContexteConsultationRechEcri</returns>
        private ContexteConsultationRechEcri ObtenirContexteRechEcritureParMontant()
        {
            ContexteConsultationRechEcri contexte = new ContexteConsultationRechEcri();
            // The last applied filter wins over the filter fields on screen, so the search matches
            // the entries actually displayed. The dates are read with .Value, so they must be set.
            contexte.DateDebutConsultation =
                DernierFiltreApplique != null ? DernierFiltreApplique.DateDebut.Value : Filtres.DateDebut.Value;
            contexte.DateFinConsultation =
                DernierFiltreApplique != null ? DernierFiltreApplique.DateFin.Value : Filtres.DateFin.Value;
            contexte.PeriodeSituationId =
                DernierFiltreApplique != null ? DernierFiltreApplique.PeriodeSituationId : Filtres.PeriodeSituationId;

            if (ListeLigneConsultation != null && ListeLigneConsultation.CurrentItem != null)
            {
                // The debit is preferred. The credit is used only when there is no debit, and when
                // there is neither, Montant is left at its default.
                decimal? montant
                    = ListeLigneConsultation.CurrentItem.MontantDebit.HasValue
                          ? ListeLigneConsultation.CurrentItem.MontantDebit
                          : ListeLigneConsultation.CurrentItem.MontantCredit;
                if (montant.HasValue)
                {
                    contexte.Montant = montant.Value;
                }
            }

            contexte.EstAppliquerAOuverture = true;
            return contexte;
        }

        /// <summary>
        /// Méthode permettant de donner la liste des comptes
        /// filtrées par les intervalles de comptes stock dans le cas ou
        /// le mode d'affichage est en mode appro
        /// </summary>
        /// <returns>Liste de compte</returns>
        protected override IEnumerable<Compte> DonnerListeCompteCandidatNavigation()
        {
            //Charger les comptes de type Détail correspondants à la recherche
            FiltreVisuelCompte filtreVisuelCompte = new FiltreVisuelCompte();
            InitialiserFiltreLookupCompte(filtreVisuelCompte, new FiltreDonneesCompte());

            // When the account load fails, an empty list is returned instead of null.
            IEnumerable<Compte> result = new List<Compte>();
            //Charger les comptes principaux existants
            BusinessResult<IEnumerable<Compte>> result1 =
                CompteDataProvider.ChargerListeCompte(filtreVisuelCompte);
            if (CheckBusinessResult(result1) && result1.Value != null)
            {
                result = result1.Value;

                // Si le mode appro est actiéé on filtre par ls intervalles
                if (Filtres.FiltresGrandLivre.UpdatingEntity.FiltresGLAnalytique.FiltreEtatCompteStockAppro ==
                    EtatCompteStockAppro.StockAppro
                    && ParamStockApproGL != null
                    && ParamStockApproGL.Lignes != null
                    && ParamStockApproGL.Lignes.Count > 0)
                {
                    List<IntervalleCompte> intervalleCompteFiltre =
                        new List<IntervalleCompte>();
                    foreach (LigneParamStocksApproGL item in ParamStockApproGL.Lignes)
                    {
                        // Each parameter line becomes its own single-range interval, so an account
                        // is kept if it falls in any line's range.
                        intervalleCompteFiltre.Add(new IntervalleCompte()
                        {
                            ListeIntervalle = new List<IntervalleDetail>()
                            {
                                new IntervalleDetail()
                                {
                                    CompteDebut = item.CompteDebutIntervalle,
                                    CompteFin = item.CompteFinIntervalle,
                                    Ordre = 0
                                }
                            }
                        });
                    }

                    result =
                        IntervalleRules.FiltrerParIntervalle(
                        result.ToList(), intervalleCompteFiltre);
                }

                if (result1.IsSuccess)
                {
                    // The candidate accounts are ordered by account code, so navigation moves
                    // through them in that order.
                    result = result.OrderBy(cpt => cpt.CompteInfosBase.Compte);
                }
            }
            return result;
        }

        /// <summary>
        /// Méthode de création de FormatState pour la grille mouvement
        /// </summary>
        /// <param name="definirColonnesFormatStateParDefautGrilleMvts">
        /// Délégué de description des colonnes du format state par défault</param>
        /// <returns>MainFormatState</returns>
        private MainFormatState CreerFormatStateGrilleMvt(
            DefinirColonnesFormatStateParDefautGrilleMvtsDelegate definirColonnesFormatStateParDefautGrilleMvts)
        {
            #region Creation de format state par défaut

            // FormatState principale
            MainFormatState mainFormatStateDeSauvegarde = new MainFormatState
            {
                FormatStates = new List<FormatStateElementBase>(),
                IdForm = this.CodeIdForm
            };

            // FormatState parent
            ContentControlFormatState parentFormatState =
                new ContentControlFormatState();
            parentFormatState.Name =
                FORMATSTATENAMEUserControlMvt;
            parentFormatState.ChildrenFormatState = new List<FormatStateElementBase>();

            // Ajout du conteneur parent à la mainFormateState
            mainFormatStateDeSauvegarde.FormatStates.Add(parentFormatState);

            // FormatState de la grille 
            ExtendedDataGridFormatState formatState
                = new ExtendedDataGridFormatState();
            formatState.Name =
                FORMATSTATENAMEDataGridMvt;

            // The caller's delegate supplies the default columns. The grid entry is added to its
            // parent only after the delegate has run.
            definirColonnesFormatStateParDefautGrilleMvts(formatState);
                       
            // Ajout de la grille mouvement au parent
            parentFormatState.ChildrenFormatState.Add(formatState);
            #endregion Creation de format state par défaut

            return mainFormatStateDeSauvegarde;
        }

        /// <summary>
        /// Méthode de construction d'une formatState proche de celle que l'on souhaite utiliser
        /// dans les cas où des entrées / makup sont attendus et nécessaires pour un bon fonctionnement.
        /// </summary>
        /// <param name="mainFormatStateDeSauvegarde">La formatstate principale dans lequel on viendra puiser</param>
        /// <param name="mainFormatStateFormatASauvegarder">La formatstate courante</param>  
        /// <param name="formatStateName">Le nom du format state</param>
        private static void ConstruireFormatStateGrilleMvtAvantSauvegarde(
            MainFormatState mainFormatStateDeSauvegarde,
            MainFormatState mainFormatStateFormatASauvegarder,
            string formatStateName)
        {
            // If the current layout has no movement grid, nothing is added to the backup layout.
            ExtendedDataGridFormatState dataGridGridMvtCourant
                = VueHelper.ExtraireElement(mainFormatStateFormatASauvegarder, FORMATSTATENAMEDataGridMvt)
                as ExtendedDataGridFormatState;
            if (dataGridGridMvtCourant != null)
            {
                // A deep copy is taken so that renaming it does not rename the grid in the current
                // layout.
                FormatStateElementBase formatState
                    = CloneableManager.DeepCopy(dataGridGridMvtCourant);
                formatState.Name = formatStateName;
                // Ajout de la description des colonnes dans le formatState de sauvegarde
                (mainFormatStateDeSauvegarde.FormatStates.Where(
                 f => string.Equals(
                     f.Name, 
                     FORMATSTATENAMEUserControlMvt)).FirstOrDefault() as ContentControlFormatState
                ).ChildrenFormatState.Add(formatState);
            }
        }

        /// <summary>
        /// Méthode de sauvegarde du fomat state courant de la grille mouvement
        /// </summary>
        private void SauvegarderFormatStateCourant()
        {
            MainFormatState mainFormatState = this.UIFormMetier.FormatStateManager.GetFormatState();
            // A deep copy is stored so that later changes to the live layout do not alter the
            // saved snapshot.
            FormatStateCourant = CloneableManager.DeepCopy(mainFormatState);
        }

        /// <summary>
        /// Méthode permettant de mettre à jour format state activant et désactivant les colonnes
        /// </summary>
        private void MettreAJourFormatState()
        {
            // Spécifie que le mode est standard par défaut
            ModeAffichageGLAnalytique modeAffichageGLAnalytique =
                ModeAffichageGLAnalytique.Analytique;

            // When stock/supply handling is off, or the account is not in the parameters, the mode
            // stays Standard and the parameter line stays null.
            LigneParamStocksApproGL ligneParamStocksApproGL = null;
            // Recherche du compte dans le parametrage
            if (DernierFiltreApplique.FiltresGrandLivre.FiltresGLAnalytique.EstGestionStockApproActivee)
            {
                Compte compte = Compte;
                if (compte != null)
                {
                    ligneParamStocksApproGL =
                        ParamStocksApproGLRules.ObtenirLigneParamStocksApproGL(ParamStockApproGL,
                        compte.CompteInfosBase.Compte);
                    if (ligneParamStocksApproGL != null)
                    {
                        modeAffichageGLAnalytique = ModeAffichageGLAnalytique.StockAppro;
                    }
                }
            }

            // The layout is saved and the columns rebuilt only when the display mode or the
            // activity grouping has changed. The save must come before the mode changes, so the
            // snapshot matches the previous mode.
            if (modeAffichageGLAnalytique != ModeAffichageCourant
                || EstRegroupementActivitePrecedentActif != EstModeRegrouperParActiviteActif)
            {
                // Sauvegarde du format state en cours
                SauvegarderFormatStateCourant();

                ModeAffichageCourant = modeAffichageGLAnalytique;

                // This is set before the deferred column update, so that update sees the parameter
                // line for the new mode.
                LigneParamStocksApproGLCompte = ligneParamStocksApproGL;

                // The column update is deferred at Loaded priority so it runs after the current
                // layout pass, not inside this call.
                Dispatcher.CurrentDispatcher.BeginInvoke(
                  new Action(() =>
                  {
                      // A metrre à jour les colonnes selon le 
                      // mode courant
                      OnModeAffichageGLAnalytiqueChanged(false);
                  }),
                System.Windows.Threading.DispatcherPriority.Loaded);
            }
            else if (modeAffichageGLAnalytique == ModeAffichageGLAnalytique.StockAppro)
            {
                // When the mode stays stock/supply, the parameter line is still refreshed, because
                // the new account may match a different parameter line.
                LigneParamStocksApproGLCompte = ligneParamStocksApproGL;
            }
        }

        /// <summary>
        /// Méthode d'initialisation du paramètrage du stock appro
        /// </summary>
        private void InitialiserParametrageStockAppro()
        {
            PossedeDroitStockAppro =
                ManagerDroitsCompta.Droit(
                Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.
                Stocks.SaisieStockAppro);
            // The parameters are loaded only for users who have the stock/supply entry right.
            if (PossedeDroitStockAppro)
            {
                // Charger le paramétrage du stock appro GL
                BusinessResult<ParamStocksApproGL> businessResult =
                    ServiceProviderHelper<IParamStockApproGLService>.Instance.ChargerParamStocksApproGLPourGLAnalytique(
                        DossierId);
                if (CheckBusinessResult(businessResult)
                    && businessResult.Value != null
                    && businessResult.Value.Lignes != null
                    && businessResult.Value.Lignes.Count > 0)
                {
                    // The parameters are kept only when they contain lines. Otherwise
                    // ParamStockApproGL keeps its previous value, and the screen acts as if
                    // stock/supply were not set up.
                    ParamStockApproGL = businessResult.Value;
                }
            }
        }

        /// <summary>
        /// Méthode d'initialisation du filtre du paramètrage du stock appro
        /// </summary>
        private void InitialiserFiltreParametrageStockAppro()
        {
            // Masquer ou pas masquer les filtres stock appro
            if (PossedeDroitStockAppro && ParamStockApproGL != null)
            {
                // The stock/supply filters are shown only when the user has the right and the
                // parameters have been loaded.
                Filtres.FiltresGrandLivre.FiltresGLAnalytique.FiltresStockApproVisibility =
                    RightType.Update;
            }
            else
            {
                Filtres.FiltresGrandLivre.FiltresGLAnalytique.FiltresStockApproVisibility =
                    RightType.Hidden;
            }
        }
    }
}
