using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Data.Query;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using IW = Lanlavik.Windows;
using ICC = Lanlavik.Compta.ComptaGenerale.Common;
using ICGEGL = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using ICGP = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL;
using ICR = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using ICVC = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Module de la feuille GL.
    /// </summary>
    public partial class ConsultationGLModule
        : ConsultationGLModuleBase, IConsultationMvtUIIntegration
    {
        #region Champs privés
        private const string _codeIdForm = "ConsultationGL";

        List<CptPerioVisa> _listeVsolriTixte;

        private ImageSource _iconeVisaVise;

        private ImageSource _iconeVisaDeviseAvecPref;

        private ImageSource _iconeVisaNonVise;

        private ImageSource _iconeSupervisaVise;

        private ImageSource _iconeDocAssocieSav;

        private LettrageManuelUIManager _lettrageManuelUIManager;

        private Guid _exerciceIdLettrage;

        private BusinessResult<CO_PrefLettrage> _preferenceLettrage;

        private MettreFocusSurCelluleIndicateurLettrage _demanderVisuelMettreFocusSurCelluleIndicateurLettrage;

        private MettreFocusSurGrilleMouvements _demanderVisuelMettreFocusSurGrilleMouvements;

        private PointageUIManager _pointageUIManager;

        private string _etatGLRemplacement;

        private bool _doitVerifierPointageEnCours;

        private bool _doitRafraichirRapprochement;

        private bool? _estUtilisateurEnConsultationSeule;

        private bool? _estPossibleManipulerDocumentCompte;

        private bool _estAppelDepuisExterieur;

        private const string _piedGLPageControl = "xConsultationGLPiedDePageControl";

        private DelegateCommand _imprimerCommand;
        #endregion Champs privés

        #region Propriétés publiques
        private ContextDossierCourant DossierCourant
        {
            get { return InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description); }
        }
        #endregion Propriétés publiques

        #region Constructeur
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ConsultationGLModule"/>.
        /// </summary>
        public ConsultationGLModule()
        {
            VisibiliteRubanLettrage = Visibility.Collapsed;
            VisibiliteLigneLettrage = Visibility.Collapsed;
            VisibilitePanelPointage = Visibility.Collapsed;
            VisibiliteRubanPointage = Visibility.Collapsed;

            SelectionEtatLettrageProperty.Changed += SelectionEtatLettrageProperty_Changed;
            SelectionEtatLettrageProperty.Changing += SelectionEtatLettrageProperty_Changing;

            ICVC.ParamVisuelConsultationMvtUIView.EstLettrageGlobalProperty.Changing += EstLettrageGlobalProperty_Changing;
            ICVC.ParamVisuelConsultationMvtUIView.EstLettrageGlobalProperty.Changed += EstLettrageGlobalProperty_Changed;

            ICVC.LigneConsultationMvtUIView.EstSelectionLettrageProperty.Changing += EstSelectionLettrageProperty_Changing;
            ICVC.LigneConsultationMvtUIView.EstSelectionLettrageProperty.Changed += EstSelectionLettrageProperty_Changed;

            ComptaViewHelper.Montant.ParametrerPropertyMontant(TotalLettrageDebitProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontant(TotalLettrageCreditProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontant(EcartLettrageProperty);

            ICVC.LigneConsultationMvtUIView.EstSelectionPProperty.Changed += EstSelectionPProperty_Changed;
            ICVC.LigneConsultationMvtUIView.EstSelectionPProperty.Changing += EstSelectionPProperty_Changing;
            ICVC.ParamVisuelConsultationMvtUIView.EstPointageGlobalProperty.Changing += EstPointageGlobalProperty_Changing;
            ICVC.ParamVisuelConsultationMvtUIView.EstPointageGlobalProperty.Changed += EstPointageGlobalProperty_Changed;

            CompteIdProperty.Changing += CompteIdProperty_Changing;
            CompteIdProperty.Changed += CompteIdProperty_Changed;

            ICGP.ConsultationGLUIView.ListeMvtProperty.CurrentItemChange += ListeMvtProperty_CurrentItemChange;
        }
        #endregion Constructeur

        #region Initialisation
        /// <inheritdoc/>
        public override void OnInitialized()
        {
            base.OnInitialized();

            // Chargement des préférences de la révision
            InitialiserPrefRevision();
        }

        /// <summary>
        /// Méthode appelée lors du Item Selection Change.
        /// </summary>
        /// <param name="sender"> instance de l'objet appelant l'évènement </param>
        /// <param name="e"> arguments de l'évènement </param>
        private void ListeMvtProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<ICVC.LigneConsultationMvtUIView> e)
        {
            // The viewer is refreshed only when the line changed inside the same account.
            // Switching accounts is handled by the CompteId change handler, so this avoids a
            // second refresh. The entry must also be in the entry cache and loaded before its
            // dossier, period and fiscal year are read.
            if (EstPossibleManipulerDocumentEcriture
                && GuidHelper.IsEqual(CompteId, CompteIdPrecedent)
                && ListeLigneConsultation != null
                && ListeLigneConsultation.CurrentItem != null
                && ListeLigneConsultation.CurrentItem.DataProviderEcriture.CacheEcriture.ContainsByTechnicalKey(ListeLigneConsultation.CurrentItem.EcritureId)
                && ListeLigneConsultation.CurrentItem.Ecriture != null)
            {
                ICC.GEDHelper.ActualiserVisionneuse(
                    ListeLigneConsultation.CurrentItem.Ecriture.DossierId,
                    ListeLigneConsultation.CurrentItem.EcritureId,
                    ListeLigneConsultation.CurrentItem.Ecriture.PeriodeId,
                    ComptaGenerale.GED.Enumerations.TypeAssociationDocument.Ecriture,
                    null,
                    ComptaGenerale.GED.Enumerations.GEDModuleAppelant.GLs,
                    ObtenirCheminGEDComptaGene(ListeLigneConsultation.CurrentItem.Ecriture.ExerciceId));
            }

            // Recorded after the comparison above, so the next line change compares against the
            // account that was shown when this one happened.
            this.CompteIdPrecedent = this.CompteId;
        }

        private Guid CompteIdPrecedent { get; set; }

        /// <summary>
        /// Méthode appelée lors du changement de valeur de la propriété CompteId.
        /// </summary>
        /// <param name="sender"> instance de l'objet appelant l'évènement </param>
        /// <param name="e"> arguments de l'évènement </param>
        private void CompteIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ConsultationGLUI>, ConsultationGLModuleBase, Guid> e)
        {
            if (EstPossibleManipulerDocumentCompte)
            {
                if (IdentifiantExerciceP.HasValue)
                {
                    ICC.GEDHelper.ActualiserVisionneuse(
                        DossierId,
                        CompteId,
                        InitialiserPeriodeId(),
                        ComptaGenerale.GED.Enumerations.TypeAssociationDocument.Compte,
                        null,
                        ComptaGenerale.GED.Enumerations.GEDModuleAppelant.Consultations,
                        ObtenirCheminGEDComptaGene(IdentifiantExerciceP.Value));
                }
            }
        }

        /// <summary>
        /// Méthode appelée lors du changing de valeur de la propriété CompteId.
        /// </summary>
        /// <param name="sender"> instance de l'objet appelant l'évènement </param>
        /// <param name="e"> arguments de l'évènement </param>
        private void CompteIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<ConsultationGLUI>, ConsultationGLModuleBase, Guid> e)
        {
            // A change coming from outside the screen skips the save prompt and resets the flag.
            // The flag therefore covers only one account change.
            if (EstAppelDepuisExterieur == false)
            {
                var retour = this.ProposerEnregistrerEtEnregistrerPointage();

                // Cancel keeps the current account, so the reconciliation being edited is not
                // lost. Any other answer lets the change proceed and stops checking the
                // reconciliation in progress.
                if (retour == MessageBoxResult.Cancel)
                {
                    e.CancelValue = true;
                }
                else
                {
                    // Changement de compte autorisé, on désactive le traitement permettant de vérifier le pointage en cours
                    DoitVerifierPointageEnCours = false;
                }
            }
            else
            {
                EstAppelDepuisExterieur = false;
                DoitVerifierPointageEnCours = false;
            }
        }
        #endregion Initialisation

        #region Pointage
        /// <summary>
        /// Méthode appelée lors du changing de valeur de la propriété EstSelectionP.
        /// </summary>
        /// <param name="sender"> instance de l'objet appelant l'évènement </param>
        /// <param name="e"> arguments de l'évènement </param>
        private void EstSelectionPProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<LigneConsultationMvtUI, ICVC.LigneConsultationMvtUIView, bool> e)
        {
            // On vérifie la sélection ou désélection d'un mouvement pour le pointage uniquement si l'on a interagi avec l'interface utilisateur
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                var retour = VerifierPointageModifiable(e.EntityView, e.ProposedValue);

                // On vérifie si l'écriture n'est pas pointée en base, si oui, on envoit un message à l'utilisateur :
                if (retour.IsSuccess == false)
                {
                    // Only the first violation is shown, and the change is cancelled so the
                    // checkbox keeps its previous value.
                    DialogBox.Warning(retour.Violations[0].Message);
                    e.CancelValue = true;
                }
            }
        }

        /// <summary>
        /// Méthode appelée lors du changing de valeur de la propriété EstPointageGlobal.
        /// </summary>
        /// <param name="sender"> instance de l'objet appelant l'évènement </param>
        /// <param name="e"> arguments de l'évènement </param>
        private void EstPointageGlobalProperty_Changing(
            object sender,
            UpdatablePropertyChangingEventArgs<ParamVisuelConsultationMvtUI, ICVC.ParamVisuelConsultationMvtUIView, bool> e)
        {
            // Entering global reconciliation from this handler needs at least one line and the
            // wizard to be inactive. Otherwise the change passes through with no date prompt.
            if (base.CurrentItem.ListeMvt.IsNullOrEmpty() == false && EstAssistantRapprochementActif == false)
            {
                // La valeur en cours est false et on propose de la mettre a true
                if (e.ProposedValue
                    && PointageUIManager.EstModificationPointageEnCours == false
                    && PointageUIManager.EstPointageEnCours == false)
                {
                    DateTime? datePointage;
                    IW.DialogResult resultat = IW.UIFormProxy<SaisieDatePointageFormProxy>.Instance
                        .OuvrirSaisieDatePointage(out datePointage, base.CurrentItem.Rapprochement.EstRapprochementTVA.Value);

                    // Closing the date dialog without OK cancels the global switch, so
                    // reconciliation is never started without a date.
                    if (resultat != IW.DialogResult.OK)
                    {
                        e.CancelValue = true;
                        return;
                    }

                    PointageUIManager.ActiverPointage();
                    // The modification flag is set only if at least one line was selected for that
                    // date. A date matching no line leaves nothing pending to save.
                    if (SelectionnerOuDeselctionneMvtsADatePointage(datePointage.Value, true) > 0)
                        PointageUIManager.EstModificationPointageEnCours = true;

                    // Written without opening an edit, so recording the date alone does not mark
                    // the reconciliation as modified.
                    base.CurrentItem.Rapprochement.SetValueWithoutEdit(ICGP.RapprochementView.DateRapprochementProperty, datePointage);
                }
            }
        }

        /// <summary>
        /// Méthode appelée lors du changement de valeur de la propriété EstPointageGlobal.
        /// </summary>
        /// <param name="sender"> instance de l'objet appelant l'évènement </param>
        /// <param name="e"> arguments de l'évènement </param>
        private void EstPointageGlobalProperty_Changed(
            object sender,
            UpdatablePropertyChangedEventArgs<ParamVisuelConsultationMvtUI, ICVC.ParamVisuelConsultationMvtUIView, bool> e)
        {
            // Si la valeur est à false lors de l'appel vers le changed, alors on sort du pointage global
            if (e.CurrentValue == true)
            {
                SelectionnerMvtsNonPointes();
            }
            else if (base.States.IsActive(PointageUIManager.EtatTraitementDeMassePointage) == false)
            {
                ReinitialiserPointageApresAnnulation();
            }
        }

        /// <summary>
        /// Méthode appelée lors du changed de valeur de la propriété EstSelectionPointage.
        /// </summary>
        /// <param name="sender"> instance de l'objet appelant l'évènement </param>
        /// <param name="e"> arguments de l'évènement </param>
        private void EstSelectionPProperty_Changed(
            object sender,
            UpdatablePropertyChangedEventArgs<LigneConsultationMvtUI, ICVC.LigneConsultationMvtUIView, bool> e)
        {
            Wait.ShowWaitStatus();

            if (e.CurrentValue)
            {
                SelectionRubanPointage = true;
                TraiterMvtApresSelectionP(e.EntityView);
            }
            else
            {
                TraiterMvtApresDeselectionP(e.EntityView);
            }

            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                // Posted at Input priority rather than run inline, so the difference is checked
                // after the current change and the balance updates it triggers have completed.
                // Only user clicks reach this point; programmatic selections never prompt for
                // saving.
                System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(
                    new System.Action(() =>
                    {
                        ControlerEcartPointage();
                    }), System.Windows.Threading.DispatcherPriority.Input);
            }
        }

        /// <summary>
        /// Contrôle l'écart de pointage et enregistre le pointage si écart = 0
        /// </summary>
        private void ControlerEcartPointage()
        {
            // Runs only while a reconciliation is in progress with the wizard active, and only
            // when the displayed difference parses to exactly zero under the current culture. The
            // confirmation is asked last, so the user is prompted only once every other condition
            // holds.
            if (PointageUIManager.EstPointageEnCours && EstAssistantRapprochementActif && Decimal.Parse(base.CurrentItem.Rapprochement.Ecart, CultureInfo.CurrentCulture) == 0 &&
                DialogBox.Confirm("ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.PointageEcartEgalZeroEnregistrer") == MessageBoxResult.OK)
            {
                BusinessResult<bool> result;
                bool doitCreerNouveauPointage;
                result = EnregistrerPointage(out doitCreerNouveauPointage);
                // The completion step runs only when the business result passes the check and
                // reports a save. A refusal or a failed save leaves the reconciliation open.
                if (CheckBusinessResult(result) && result.Value)
                {
                    FaireApresEnregistrementPointage(doitCreerNouveauPointage);
                }
            }
        }

        /// <summary>
        /// Traite le mouvement après sa selection pour pointage.
        /// </summary>
        /// <param name="mouvementPointe">mouvement pointé</param>
        private void TraiterMvtApresSelectionP(ICVC.LigneConsultationMvtUIView mouvementPointe)
        {
            IW.DialogResult resultat = IW.DialogResult.OK;

            // Si pointage n'est pas en cours et n'est pas en mode consultation, on demande si on active le pointage
            if (PointageUIManager.EstPointageEnCours == false && PointageUIManager.EstConsultationPointage == false)
            {
                // A line already reconciled, or the active wizard, opens consultation mode instead
                // of creating a reconciliation. For an already reconciled line, every line sharing
                // its reconciliation date is selected with it.
                if (mouvementPointe.DatePointage.HasValue || EstAssistantRapprochementActif)
                {
                    ActiverConsultationPointage();
                    if (mouvementPointe.DatePointage.HasValue)
                        SelectionnerOuDeselctionneMvtsADatePointage(mouvementPointe.DatePointage.Value, true);
                }
                else
                {
                    // For other lines, a new reconciliation is created. Its dialog result decides
                    // below whether the panel and balances are updated.
                    resultat = CreerPointage(mouvementPointe);
                }
            }

            if (PointageUIManager.EstPointageEnCours)
            {
                // Only lines without a reconciliation date get the current reconciliation date.
                // Reselecting a line deselected during this session removes it from the deselected
                // list rather than adding it again as new.
                if (mouvementPointe.DatePointage.HasValue == false)
                {
                    mouvementPointe.SetValueWithoutEdit(ICVC.LigneConsultationMvtUIView.DatePointageProperty, base.CurrentEntity.Rapprochement.DateRapprochement);
                    if (PointageUIManager.ListeMvtPointeDeselectionne.Contains(mouvementPointe.Id) == false)
                    {
                        PointageUIManager.AjouterNouveauMvtPointe(mouvementPointe.Id);
                    }
                    else
                    {
                        PointageUIManager.SupprimerMvtPointeDeselectionne(mouvementPointe.Id);
                    }
                }
                // Incremented on every selection while a reconciliation is in progress, including
                // lines that already had a date.
                mouvementPointe.CompteurCouleurDatePointage++;
            }

            if (resultat == IW.DialogResult.OK)
            {
                AfficherPanelPointage();
                PointageUIManager.AjouterLigneSelectionnee(mouvementPointe.Id, mouvementPointe.RapprochementId, mouvementPointe.DatePointage);
                if (base.CurrentItem.Rapprochement != null)
                {
                    // Balances from earlier reconciliations are loaded only once, when neither the
                    // credit nor the debit computed balance has a value yet. They are skipped for
                    // VAT accounts and when the VAT check fails.
                    if (base.CurrentEntity.Rapprochement.SoldeCreditCalcule.HasValue == false)
                    {
                        if (base.CurrentEntity.Rapprochement.SoldeDebitCalcule.HasValue == false)
                        {
                            BusinessResult<bool> rep = EstCompteTVA();
                            if (base.CheckBusinessResult(rep))
                            {
                                if (rep.Value == false)
                                {
                                    CalculerSoldesPointesPointageAnterieurs();
                                }
                            }

                        }
                    }
                }

                // Ajout des montants pointés
                if (base.States.IsActive(PointageUIManager.EtatTraitementDeMassePointage) == false)
                {
                    AdditionnerSoldesPointes(mouvementPointe.MontantCredit, mouvementPointe.MontantDebit);
                }
            }
        }
        #endregion Pointage
    }
}
