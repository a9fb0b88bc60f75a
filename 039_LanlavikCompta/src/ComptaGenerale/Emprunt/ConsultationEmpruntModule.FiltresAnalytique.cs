using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Microsoft.Win32;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs;
using System.Globalization;
using System.Windows.Threading;
using System.Windows.Forms;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Tools;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Logique de présentation du module Consultation des emprunts
    /// </summary>
    public partial class ConsultationEmpruntModule : UICustomModule<ConsultationEmpruntConsultationVisuel>, IDisposable,
                                             INotificationModule
    {
        #region Méthodes events
        /// <summary>
        /// Méthode évènementielle levée lors de la modification manuelle des filtres globaux
        /// ou de la modification du dossier dans le bandeau de l'entrée compta
        /// </summary>
        private void FiltresGlobaux_OnFiltresChanged(object sender, EventArgs e)
        {
            // Nothing is reloaded while the start/end dates are being edited, so a half-entered
            // date range never triggers a load.
            if (!EtatModificationEnCoursDtDebDtFin.GetValueOrDefault())
            {
                // Lancement du chargement uniquement si le contrôle est inital, si pas en train de
                // modifier les filtres ou s'il n'y a pas de demande de confirmation a envoyer
                if (Manager.SaveExecutedDefault(this))
                {
                    ActualiserExerciceSelection();
                    // True when two or more categories are chosen, or when exactly one is chosen
                    // and it is not AvecToutesLesEntreprises. With no category chosen, it is
                    // false.
                    CategorieEntrepriseUniquementSelectionnee = (FiltresGlobaux.Categories.HasMoreOneElement())
                                                                || (FiltresGlobaux.Categories.HasOnlyOneElement()
                                                                    && FiltresGlobaux.Categories[0] !=
                                                                    EnumCategorieEmprunt.AvecToutesLesEntreprises);
                    // The current row of the active tab is saved before the reload and restored
                    // only when the load succeeds. On failure, the selection is left alone.
                    SauvegardeLigneCouranteDeLOngletCourant();
                    if (ChargementConsultationEmprunt(false, InfoDeClotureChargees))
                    {
                        MiseAJourOngletCourant(false);
                        RestaureLigneCouranteDeLOngletCourant();
                    }
                }
            }
        }

        /// <summary>
        /// methode evenementielle levée lors du filtre de la liste des emprunts
        /// utilisé pour filtrer les emprunts de l'onglet synthèse du capital
        /// </summary>
        private void EmpruntsProperty_PreviewFilterOngletSyntheseCapital(object sender,
                                                                         PreviewFilterEventArgs
                                                                             <EmpruntConsultationVisuelView> e)
        {
            if (e.EntityView != null)
            {
                // A loan is shown on the capital summary tab only if it belongs to the situation
                // at IndexSituationCourante.
                e.Accept = RulesVisuel.SituationRulesVisuel.EmpruntDansSituation(e.EntityView.Entity, FiltresGlobaux.Entity, IndexSituationCourante);

                // Ajout TFS 26658
                if (e.EntityView.Simulation && e.Accept)
                {
                    // Récupération du radical
                    var radical = Radicaux.FirstOrDefault(rad => string.Equals(rad.Code, e.EntityView.RadicalCompte));

                    // si le emprunt courant est en simulation il faut que le radical le soit aussi
                    if ((radical != null) && (!radical.Simulation))
                    {
                        // A radical is flagged as simulated when any loan it accepts is simulated.
                        // The flag is only ever set here, never cleared;
                        // ReinitialiseFlagsSimulation is called before refiltering when the
                        // situation changes. The property change is raised by hand because the
                        // entity is written directly.
                        radical.Entity.Simulation = true;
                        RadicalConsultationVisuelView.SimulationProperty.RaiseProperty(radical);
                    }
                }
            }
            else
            {
                // An entry with no view is always filtered out.
                e.Accept = false;
            }
        }

        /// <summary>
        /// methode evenementielle levée lors du filtre de la liste des emprunts
        /// utilisé pour filtrer les emprunts de l'onglet remboursements
        /// </summary>
        private void EmpruntsProperty_PreviewFilterOngletRemboursements(object sender,
                                                                        PreviewFilterEventArgs
                                                                            <EmpruntConsultationVisuelView> e)
        {
            if (UniquementEmpruntsAvecEcartSurOngletRemboursements)
            {
                // With the filter on, only loans whose capital gap is non-zero are listed.
                // EntityView is not checked for null here, unlike the capital summary filter.
                e.Accept = e.EntityView.EcartCapital != 0;
            }
            else
            {
                e.Accept = true;
            }
        }

        /// <summary>
        /// Méthode evènementielle levée lors du changement d'objet de la source de données courant
        /// </summary>
        /// <param name="sender">Source de l'évènement</param>
        /// <param name="e">Information sur l'évènement parmi l'assembleur</param>
        private void OngletCourant_IndexProperty_Changed(object sender,
                                                         Windows.Data.PropertyDescription.
                                                             UpdatablePropertyChangedEventArgs
                                                             <ConsultationEmpruntConsultationVisuel, ConsultationEmpruntModule
                                                             , int> e)
        {                                                
            MiseAJourOngletCourant(true);

            ActualiserComptabilite();

            if (EventChangementOngletTabControl != null)
            {
                EventChangementOngletTabControl.Invoke(null, null);
            }
        }

        /// <summary>
        /// Lors du changement de selection sur le combo des situations
        /// on raffraichit la grille des emprunts du tableau de synthèse
        /// </summary>
        /// <param name="sender">Source de l'évènement</param>
        /// <param name="e">Information sur l'évènement parmi l'assembleur</param>
        private void SituationsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<SituationConsultationVisuelView> e)
        {
            // CurrentPosition is -1 when no situation is selected. In that case the index, grid
            // and filter keep their previous state.
            if (Situations.CurrentPosition != -1)
            {
                // Simulation flags on radicals are reset before refiltering. Otherwise flags set
                // for the previous situation would carry over.
                ReinitialiseFlagsSimulation(false, true);

                // Ajustement index situation
                IndexSituationCourante = Situations.CurrentPosition;

                // Mise à jour de la grille
                MetAJour_GrilleEmpruntsTitre();
                RefreshFilterListViewHelper.RefreshFilter(Emprunts);
            }
        }
        #endregion Méthodes events

        #region Gestion de l'analytique
        /// <summary>
        /// identifiant de l'exercice analytique en cours
        /// </summary>
        public Guid ExerciceAnalytiqueId
        {
            get
            {
                return GetValue(ExerciceAnalytiqueIdProperty);
            }
            set
            {
                SetValue(ExerciceAnalytiqueIdProperty, value);
            }
        }

        /// <summary>
        /// axe en cours (retourne uniquement axe principal)
        /// </summary>
        public Guid AxeId
        {
            get { return GetValue(AxeIdProperty); }
            set { SetValue(AxeIdProperty, value); }
        }

        /// <summary>
        /// préférences analytiques
        /// </summary>
        private ComptaGenerale.Analytiques.Preferences.CO_PrefAnalytique PreferencesAnalytiques
        {
            get
            {
                // The analytic preferences are loaded on first use and then cached. If the load
                // fails, the field stays null, and the load is tried again on the next access.
                if (_prefsAnalytiques == null)
                {
                    var brAna =
                        InstanceFor<ComptaGenerale.Analytiques.Preferences.AnalytiquePrefDataProvider>().
                            ChargerSynthese(DossierId);

                    if (CheckBusinessResult(brAna))
                    {
                        _prefsAnalytiques = brAna.Value;
                    }
                }
                return _prefsAnalytiques;
            }
        }

        /// <summary>
        /// indication de la gestion de découpé ou non en fonction des préférences analytiques
        /// </summary>
        public bool GererDecoupe
        {
            get
            {
                // Missing preferences or a null GereDecoupe both count as no split management.
                if (PreferencesAnalytiques != null)
                {
                    if (PreferencesAnalytiques.GereDecoupe != null)
                    {
                        return (bool)PreferencesAnalytiques.GereDecoupe;
                    }
                }
                return false;
            }
        }

        #endregion Gestion de l'analytique


        #region Gestion des vidéos d'information
        /// <summary>
        /// Gestion de la vidéo demandant d'imprimer la liste des reports des emprunts
        /// </summary>
        public Common.Tools.Video VideoManager { get; set; }
        #endregion Gestion des vidéos d'information

        #region Accesseurs
        /// <summary>
        /// Titre du formulaire
        /// </summary>
        public string FormTitle
        {
            get
            {
                return GetResource("FormTitle");
            }
        }

        /// <summary>
        /// Radical du compte emprunt courant
        /// </summary>
        public RadicalConsultationVisuel RadicalCourant { get; set; }
        #endregion Accesseurs

        #region Gestion affichage liste des emprunts sélectionnés
        /// <summary>
        /// Méthode permettant de récupérer le texte de la grille en fonction du nombre d'emprunt sélectionné
        /// Type Calcul
        /// </summary>
        [DependOn("Emprunts[AnyItems].IsSelected")]
        public String ListeEmpruntsNombreLibelle
        {
            get
            {
                int nbItemSel = Emprunts.SelectedItems.Count;
                switch (nbItemSel)
                {
                    case 0: return GetResource("AucunEmpruntSelectionne");
                    case 1: return GetResource("UnEmpruntSelectionne");
                    // For two or more, the count is formatted in the current culture. For example,
                    // 3 selected gives "3 " followed by the XEmpruntSelectionne text.
                    default: return Emprunts.SelectedItems.Count.ToString(CultureInfo.CurrentCulture) + " " + GetResource("XEmpruntSelectionne");
                }
            }
        }

        /// <summary>
        /// Méthode permettant de récupérer la visibilité de la première ligne du footer en fonction
        /// du nombre d'éléments sélectionnés
        /// Type Visibilité
        /// </summary>
        [DependOn("Emprunts[AnyItems].IsSelected")]
        public Visibility VisibiliteLigneTotalGeneral
        {
            get
            {
                // The overall total line shows for zero or one selected loan. The selection total
                // line shows for two or more, so exactly one of the two is visible.
                if (Emprunts.SelectedItems.Count < 2)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Méthode permettant de récupérer la visibilité de la deuxième ligne du footer en fonction
        /// du nombre d'éléments sélectionnés
        /// Type Visibilité
        /// </summary>
        [DependOn("Emprunts[AnyItems].IsSelected")]
        public Visibility VisibiliteLigneTotalSelection
        {
            get
            {
                if (Emprunts.SelectedItems.Count < 2)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }
        #endregion Gestion affichage liste des emprunts sélectionnés

        #region CheckBox des grilles

        /// <summary>
        /// Méthode permettant de récupérer/sauvegarder l'état de la coche de selection des emprunts par la case à cocher
        /// du header de la grille de gauche ainsi que la propriété IsSelected des emprunts pour l'onglet liste
        /// Type auto
        /// </summary>
        [DependOn("ModeSaisiOngletListeDesEmprunts")]
        public Boolean EtatCocheHeaderModeConsultationOngletListeDesEmprunts
        {
            get
            {
                return ModeSaisiOngletListeDesEmprunts != RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Méthode permettant de récupérer/sauvegarder l'état de la coche de selection des emprunts par la case à cocher
        /// du header de la grille de gauche ainsi que la propriété IsSelected des emprunts pour l'onglet opérations de clôture
        /// Type auto
        /// </summary>
        [DependOn("ModeSaisiOngletOperationsCloture")]
        public Boolean EtatCocheHeaderModeConsultationOngletOperationsCloture
        {
            get
            {
                return ModeSaisiOngletOperationsCloture != RightType.ReadOnly;
            }
        }
        #endregion CheckBox des grilles

        #region Onglet Liste des échéances

        /// <summary>
        /// Accesseur de la liste des échéances en base
        /// Type auto
        /// </summary>
        public ListView<DetailEcheanceConsultationVisuelView> DetailEcheancesCourant
        {
            get
            {
                return _detailEcheancesCourant;
            }
            set
            {
                _detailEcheancesCourant = value;
                RaisePropertyChanged("DetailEcheancesCourant");
            }
        }

        /// <summary>
        ///Visibilté du menu contextuel 'Remboursment de toutes les écheances' de la grille des échéances
        /// </summary>
        [DependOn("EstExerciceSelectionne")]
        public Visibility VisibiliteMenuRemboursementTouteEcheancesModuleEmprunt
        {
            get
            {
                if (EstExerciceSelectionne)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Libelle du titre du panel de droite (détails des échéances)
        /// </summary>
        [DependOn("Emprunts.CurrentPosition")]
        public String LibelleTitreDetailEcheances
        {
            get
            {
                if (Emprunts == null || Emprunts.CurrentItem == null)
                {
                    return "";
                }
                return GetResource("DetailEcheancesEmprunt") + " " + Emprunts.CurrentItem.Libelle;
            }
        }
        #endregion

        #region Gestion Filtre spécifique
        /// <summary>
        /// filtre indiquant d'afficher ou pas lors de l'affichage de la liste
        /// uniquement les emprunt contenant un écart sur l'onglet Remboursements
        /// </summary>
        public bool UniquementEmpruntsAvecEcartSurOngletRemboursements
        {
            get { return GetValue(UniquementEmpruntsAvecEcartSurOngletRemboursementsProperty); }
            set { SetValue(UniquementEmpruntsAvecEcartSurOngletRemboursementsProperty, value); }
        }

        #endregion Gestion Filtre spécifique

        #region Propriété de contrôle des accès à l'écriture des remboursements

        #region Accesseurs controle des accès à l'écriture
        /// <summary>
        /// Détermine si l'utilisateur à le droit de faire des modification relatives au remboursements et aux écritures de remboursement comptabilisées
        /// </summary>
        public RightType DroitPassageEcritureRemboursement
        {
            get
            {
                // Repayment entries may be edited when the general repayment preference is on, or
                // when the folder is in management mode and the associated repayment preference is
                // on.
                if (ManagerPreferenceEmprunt.Instance.EntitePreference.GestionEcritureRembt.GetValueOrDefault()
                    || (InstanceFor<ContextDossierCourant>().EstEnGestion && ManagerPreferenceEmprunt.Instance.EntitePreference.GestionEcritureRembtAssocie.GetValueOrDefault()))
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.None;
                }
            }
        }

        /// <summary>
        /// Détermine si l'utilisateur à le droit de faire des modification relatives aux écritures (remboursement, cloture, transfert liasse et od d'entrée) comptabilisées
        /// </summary>
        public RightType DroitPassageEcriture
        {
            get
            {
                // The && binds tighter than ||. The associated repayment and associated closing
                // preferences count only in management mode, while the general repayment, closing,
                // and liasse transfer preferences count in any mode.
                if (ManagerPreferenceEmprunt.Instance.EntitePreference.GestionEcritureRembt.GetValueOrDefault()
                || ManagerPreferenceEmprunt.Instance.EntitePreference.GestionODClotureEntr.GetValueOrDefault()
                || InstanceFor<ContextDossierCourant>().EstEnGestion && (ManagerPreferenceEmprunt.Instance.EntitePreference.GestionEcritureRembtAssocie.GetValueOrDefault()
                || ManagerPreferenceEmprunt.Instance.EntitePreference.GestionODClotureAssocie.GetValueOrDefault())
                || ManagerPreferenceEmprunt.Instance.EntitePreference.GestionTransfertLiasse.GetValueOrDefault())
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.None;
                }
            }
        }
        #endregion Accesseurs controle des accès à l'écriture
        #endregion Propriété de contrôle des accès à l'écriture des remboursements

        #region Gestion de la synchronisation des fenêtres

        public EntityLocalUIContext EntityContext
        {
            get { return _entityContext; }
        }

        private void InitialiserSynchronisationFenetres()
        {
            if (EntityContext != null)
            {
                EntityContext.EntityAction += EntityContext_EntityAction;
                EntityContext.Detaching += EntityContext_Detaching;
            }
        }

        public void LibererSynchroContexte()
        {
            if (EntityContext != null)
            {
                EntityContext.Detach(this);
            }
        }

        /// <summary>
        /// Handlers are unhooked and the context is dropped only once, on the first Detaching.
        /// After that, EntityContext is null and every sync method does nothing.
        /// </summary>
        private void EntityContext_Detaching(object sender, LocalUIContextDetachingEventArgs e)
        {
            if (EntityContext != null)
            {
                EntityContext.Detaching -= EntityContext_Detaching;
                EntityContext.EntityAction -= EntityContext_EntityAction;
                _entityContext = null;
            }
        }

        /// <summary>
        /// Raised when the shared entity context reports that the entry form saved or deleted a
        /// loan. _rafraichissementSuiteSaisie stays true for the whole refresh, so
        /// PeutChangerSelectionCourante does not ask the form whether it can change. The finally
        /// block resets it even when ThrowBusinessResult or the adapter fails.
        /// </summary>
        private void EntityContext_EntityAction(object sender, EntityLocalUIContextEntityActionEventArgs e)
        {
            _rafraichissementSuiteSaisie = true;
            Exercice exercice = null;

            // With no fiscal year selected, the year is loaded from the global filter end date. If
            // that load fails, exercice stays null and is still passed on to the update after
            // modification.
            if (ExerciceSelection == null)
            {
                FiltreExercice pourExercice = new FiltreExercice { DossierId = EntreeComptaUIContext.DefaultContext.DossierId };
                var brExercice = Adaptateur.ExerciceDataProvider.ChargerExerciceParDate(pourExercice, FiltresGlobaux.DateFin);
                if (CheckBusinessResult(brExercice))
                {
                    exercice = brExercice.Value;
                }
            }
            else
            {
                exercice = ExerciceSelection;
            }

            try
            {
                switch (e.EntityAction)
                {
                    case EnumEntityAction.Saved:
                        BusinessResult br = new BusinessResult();
                        Adaptateur.MettreAJourApresModificationFiche(Entity, exercice, EntityContext.EntityId, this, br);
                        if (br.HasViolations())
                        {
                            // Only a single violation of kind EmpruntHorsContexte is handled here.
                            // The loan was saved but no longer matches this screen's context, so
                            // it is removed from the list as if deleted. With two or more
                            // violations, or any other kind, the whole result is thrown.
                            if (br.Violations.HasOnlyOneElement()
                            && br.Violations[0].ErrorKind == BusinessErrorKindsCompta.Emprunts.EmpruntHorsContexte)
                            {
                                //Si l'erreur est de type emprunt hors contexte
                                br.Violations.Clear();
                                Adaptateur.MettreAJourApresSuppressionFiche(Entity, EntityContext.EntityId);
                            }
                            else
                            {
                                ThrowBusinessResult(br);
                            }
                        }
                        // The loan is looked up again after the update, because the update may
                        // have replaced or removed the list entry. If the removal branch ran, no
                        // entry is found and GED loading is skipped.
                        var emprunt = Emprunts.FirstOrDefault(emp => GuidHelper.IsEqual(emp.Id, EntityContext.EntityId));
                        if (emprunt != null)
                        {
                            GEDHelper.ChargerGEDPourSaisie<EmpruntConsultationVisuel, EmpruntConsultationVisuelView>(emprunt);
                        }
                        MiseAJourOngletCourant(false);
                        break;
                    case EnumEntityAction.Deleted:
                        Adaptateur.MettreAJourApresSuppressionFiche(Entity, EntityContext.EntityId);
                        MiseAJourOngletCourant(false);
                        break;
                }
            }
            finally
            {
                _rafraichissementSuiteSaisie = false;
            }
        }

        /// <summary>
        /// Gives the entry form a veto over moving the list selection away from a loan still being
        /// edited. Returns true when there is no shared context or when the list is refreshing
        /// after a save. A warning is shown on refusal only when _isShowDialogBoxInformation is
        /// set.
        /// </summary>
        public Boolean PeutChangerSelectionCourante()
        {
            if (EntityContext != null && !_rafraichissementSuiteSaisie)
            {
                var res = EntityContext.CanChange();
                if (!res && _isShowDialogBoxInformation)
                {
                    DialogBox.Warning("ComptaGenerale.Emprunt.ConsultationEmpruntForm.SynchroSaisieElementEnModification");
                }
                return res;
            }
            return true;
        }

        public void ChangementSelectionCourante(Guid contratId)
        {
            if (EntityContext != null)
            {
                EntityContext.TryChangeEntityId(contratId);
            }
        }
        #endregion Gestion de la synchronisation des fenêtres

        #region Accesseurs Stateful

        /// <summary>
        /// Accesseur du Stateful du panel de chargement de la liste des emprunts
        /// </summary>
        public State StateInitialisationGrilleListeEmprunts { get; set; }

        /// <summary>
        /// Accesseur du Stateful du panel de chargement de la liste des emprunts 
        /// (dans l'onglet 'Remboursement')
        /// </summary>
        public State StateInitialisationGrilleListeEmpruntsRemboursements { get; set; }

        /// <summary>
        /// Accesseur du Stateful du panel de chargement de la liste des charges (dans l'onglet 'Opérations de clotures')
        /// </summary>
        public State StateInitialisationGrilleCharges { get; set; }

        /// <summary>
        /// Accesseur du Stateful du panel de chargement du compte attente
        /// </summary>
        public State StateSelectionCompteAttente { get; set; }

        /// <summary>
        /// Accesseur du Stateful du panel de chargement des dates
        /// </summary>
        public State StateMiseAJourDatesParListe { get; set; }
        #endregion Accesseurs Stateful

        #region Gestion des Compte

        /// <summary>
        /// Méthode permet de recharger le numéro de compte emprunt actuel (utiliser lors de la modification du compte emprunt dans le form de paramétrage des comptes)
        /// </summary>
        /// <param name="IdCompte">Id du compte emprunt</param>
        public CompteEmprunt ChargerCompteEmprunt(Guid IdCompte)
        {
            BusinessResult br = new BusinessResult();
            CompteEmprunt compteEmprunt = Adaptateur.ChargerCompteEmprunt(IdCompte, out br);
            if (br.HasViolations())
            {
                ThrowBusinessResult(br);
            }
            return compteEmprunt;
        }

        /// <summary>
        /// Méthode permettant de tester si un nouveau compte est du même radical que l'ancien compte
        /// Il ne peut pas y avoir de changement entre les deux
        /// </summary>
        public static bool VerifierNouveauCompteMemeRadicalQueAncienCompte(string radicalAncienCompte, CompteEmprunt nouveauCompte)
        {
            return ConsultationModuleRules.CompteEmpruntFaitPartieDuRadical(nouveauCompte.CaracteristiqueCompteEmprunt.Compte, radicalAncienCompte);
        }
        #endregion

        #region Teste spécifique du numéro d'emprunt
        /// <summary>
        /// delegation pour le test si le numero d'emprunt est deja utilisé dans le radical courant.
        /// </summary>
        public static Boolean NumeroEstDejaUtilise(Guid empruntId, String numeroEmprunt, out BusinessResult br)
        {
            return ConsultationEmpruntAdaptateur.EstNumeroDejaUtiliser(EntreeComptaUIContext.DefaultContext.IdDomaine, EntreeComptaUIContext.DefaultContext.DossierId, empruntId, numeroEmprunt, out br);
        }
        #endregion Teste spécifique du numéro d'emprunt

        #region Gestion Pose du visa
        /// <summary>
        /// Vérifie si il y a des erreurs ou warnings dans la fiche
        /// </summary>
        public bool HasViolationsOrWarning()
        {
            if (Emprunts.CurrentItem == null)
            {
                return false;
            }

            return Emprunts.CurrentItem.HasViolation(BusinessViolationLevel.Error) ||
                   Emprunts.CurrentItem.HasViolation(BusinessViolationLevel.Warning);
        }

        /// <summary>
        /// Vérifie s'il y a une erreur que ce soit sur la fiche ou le filtre global
        /// </summary>
        public bool SaisieOuFiltresEnErreur()
        {
            return HasViolationsOrWarning() || FiltresGlobaux.EstEnErreur;
        }

        /// <summary>
        /// Viser/deviser le module
        /// </summary>
        public void ViserDeviserModule()
        {
            // Order matters. Pending filter edits are committed first, then the date-conflict
            // confirmation, prerequisites, filter completeness, data reload, and finally the save.
            // Any refusal or error returns before anything is saved.
            BusinessResult br = null;
            // Terminer d'abord toute ligne d'édition
            ValidationFiltresGlobaux();

            // Vérifier s'il n'y a pas de conflit de date
            // Appliqué uniquement si l'utilisateur accepte de poser le visa aux dates demandés
            if (!Manager.SaveExecutedDefault(this))
            {
                return;
            }

            // Vérifier les prérequis pour la pose du visa module
            BusinessResult brPrerequis;
            VerifierPrerequisPoseVisaModule(out brPrerequis);
            if (brPrerequis.HasViolations())
            {
                ThrowBusinessResult(brPrerequis);
                return;
            }

            // Removing the approval (Devise) skips the filter completeness check. Placing it with
            // an incomplete filter needs confirmation and resets the filters to their defaults.
            if (VisaModule.TypePose != EnumTypeVisa.Devise && !ConsultationEmpruntRules.EstFiltreCompletPourVisaModule(FiltresGlobaux.Entity))
            {
                // Si fitre incomplet
                if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Common.ConsultationModule.FiltreIncompatibleVisaModule"), MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
                {
                    return;
                }
                InitialisationFiltreDefault(true, null, out br);
                if (br.IsSuccess)
                {
                    FiltresGlobaux.Refresh();
                }
                else
                {
                    ThrowBusinessResult(br);
                }
            }

            // Closing information is loaded only when needed. If that load fails, the closing
            // totals are not recomputed, but the approval can still be saved below.
            if (EstNecessaireChargerInfosCloture())
            {
                if (ChargementConsultationEmprunt(false, true))
                {
                    InitDataTotalOngletCloture();
                }
            }
            else
            {
                ActualiserConsultation();
                InitDataTotalOngletCloture();
            }

            // si visa module ou écart accepté, on l'enregistre
            if (VisaModule.TypePose == EnumTypeVisa.Devise || VerifierEcartAccepteSyntheseCapitalEtInfosCloture())
            {
                var empruntConV =
                    Emprunts.Select(emp => emp.Entity).ToList();

                var charges =
                    Charges.Select(chg => chg.Entity).ToList();

                BusinessResult retour;
                // The approval is saved with the current list of loans and charges, so the reload
                // above must come first.
                VisaModuleEmpruntConsultationVisuel visaReturned = ConsultationEmpruntAdaptateur.EnregistrerVisaModuleEmprunt(FiltresGlobaux.DateFin, VisaModule.Entity, empruntConV, charges, out retour);

                if (retour.HasViolations())
                {
                    ThrowBusinessResult(retour);
                    return;
                }
                // The returned approval replaces the entity's approval before the view and
                // dictionary variables are refreshed.
                Entity.VisaModule = visaReturned;
                VisaModule.Refresh();
                MajVariablesDico();
            }
        }

        /// <summary>
        /// Méthode permettant de vérifier les prérequis pour poser un visa module
        /// </summary>
        private void VerifierPrerequisPoseVisaModule(out BusinessResult brPrerequis)
        {
            // Each check runs only if the ones before it succeeded, so the result holds only the
            // first failing stage's violations.
            brPrerequis = new BusinessResult();
            var brModuleCourant = ConsultationModuleRules.VerifierPoseVisaModulePossible(VisaModule.TypePose, ExerciceSelection,
                                                                             PeriodeSelection, FiltresGlobaux.DateDebut, FiltresGlobaux.DateFin);
            brPrerequis.Merge(brModuleCourant);
            if (brPrerequis.IsSuccess)
            {
                var brExercices = Adaptateur.ExerciceDataProvider.ObtenirListeExerciceHorsArchive(EntreeComptaUIContext.DefaultContext.DossierId);
                brPrerequis.Merge(brExercices);
                if (brPrerequis.IsSuccess)
                {
                    Adaptateurs.ConsultationEmpruntAdaptateur.VerifierPossibiliteTraiterVisaModule(FiltresGlobaux.Entity, brExercices.Value, out brModuleCourant);
                    brPrerequis.Merge(brModuleCourant);
                }
            }
        }

        /// <summary>
        /// Validation des filtres globaux avant d'effectuer une opération de visa ou autre
        /// </summary>
        private void ValidationFiltresGlobaux()
        {
            // Terminer d'abord toute ligne d'édition
            if (FiltresGlobaux.IsEditing)
            {
                // EndEdit commits the edited values, and Refresh updates the bindings that depend
                // on them.
                FiltresGlobaux.EndEdit();
                FiltresGlobaux.Refresh();
            }
        }
        #endregion

    }
}
