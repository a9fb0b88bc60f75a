/*
 * Shows the progress of a closing run as one row per step, driven by the manager's ProgressChanged
 * event that the second constructor subscribes to. Each event reaches RafraichirEtat, which hides
 * the rows of steps that will not run on the first event and bolds the current step. It then marks
 * finished steps with a valid or warning icon, flags an error on the current step, and calls
 * Finish once the process reaches an end state. The _isFinished flag is shared by Finish,
 * ForceClose and OnClosing: until it is set, every close attempt is refused with a warning.
 * RefreshUI pumps the dispatcher after each event so the changes are drawn while the closing run
 * is still going.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.Menus;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Rights;
using Lanlavik.Data.Process;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Fenêtre d'affichage du suivi d'avancement du processus de clôture
    /// </summary>
    public partial class SuiviAvancementClotureForm : Lanlavik.Progiciel.Windows.UIForm
    {
        /// <summary>
        /// Chemin du fichier de resources
        /// </summary>
        private const string RESX = "ComptaGenerale.Periodes.Exercices.SuiviAvancementClotureForm";

        /// <summary>
        /// Indique si le suivi est terminé
        /// </summary>
        private bool _isFinished;
        /// <summary>
        /// Indique si l'initialisation de la fenêtre a eu lieu
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// Indique si la fenêtre de clôture se ferme automatiquement quand le traitement est terminé
        /// </summary>
        private bool _isQuitAuto;
        /// <summary>
        /// Indique si le formulaire est ouvert par le client de test
        /// </summary>
        private bool _testUiFormProxy;
        #region For UIFormProxy

        /// <summary>
        /// Constructeur
        /// </summary>
        public SuiviAvancementClotureForm()
        {
            // Builds the XAML elements, then hooks the dialog buttons so that an OK click asks the
            // window to close.
            InitializeComponent();
            DialogButtonClick += SuiviAvancementClotureForm_DialogButtonClick;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="clotureManager">Accesseur pour faire évoluer la clôture</param>
        /// <param name="etapesAFaire">Description des étapes à traiter</param>
        /// <param name="quitAuto">Indique si la fenêtre se ferme automatiquement</param>
        public SuiviAvancementClotureForm(ProcessusClotureUIManager clotureManager, EtapeProcessusCloture etapesAFaire, bool quitAuto)
            : this()
        {
            // Kept for Finish, which closes the window on its own when this is true, with no click
            // needed from the user.
            _isQuitAuto = quitAuto;
            // The closing type is worked out from the step flags. Provisoire selects the
            // provisional title resource; any other value selects the fiscal year title.
            TypeCloture typeClotureExercice = ClotureRules.DonnerTypesClotureParEtapes(etapesAFaire);

            // On ajoute "Clôture provisoire" au le titre de la fenêtre
            if (typeClotureExercice == TypeCloture.Provisoire)
            { this.Title = ApplicationResources.Instance.GetString(RESX + "." + "TitreClotureProvisoire"); }
            else
            { this.Title = ApplicationResources.Instance.GetString(RESX + "." + "TitreClotureExercice"); }

            // The Loaded handler locks the window for the whole run. Only Finish unlocks it.
            Loaded += SuiviAvancementClotureForm_Loaded;
            // From here on, every change on screen comes from the manager's progress events,
            // handled in RafraichirEtat.
            clotureManager.ProgressChanged += ManagerCloture_ProgressChanged;
            // Hides the rows of steps absent from etapesAFaire. This is skipped when the test flag
            // is set. The call does not set _isInitialized, so the first progress event still runs
            // Initialize with the steps taken from the process state.
            if (!_testUiFormProxy)
            {
                Initialize(etapesAFaire);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Evènement déclenché quand la fenêtre a fini de charger
        /// </summary>
        /// <param name="sender">Le control appelant</param>
        /// <param name="e">Les arguments</param>
        private void SuiviAvancementClotureForm_Loaded(object sender, RoutedEventArgs e)
        {
            // The whole window is disabled while the run is in progress, so no control can be
            // used. Finish sets IsEnabled back to true.
            IsEnabled = false;
            HideCloseButton = true;
            // The close button and resizing are removed as well, so the only ways out are Finish,
            // ForceClose or an OK click after the end.
            ResizeMode = ResizeMode.NoResize;
            // The wait status is started here and stopped by Finish, ForceClose or a close that is
            // accepted.
            Wait.DefaultWaitService.EnableWaitStatus();
        }

        /// <summary>
        /// Événement déclenché à la fermeture de la fenêtre
        /// </summary>
        /// <param name="sender">Le control appelant</param>
        /// <param name="e">Les arguments</param>
        private void SuiviAvancementClotureForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            //On détecte uniquement le renvoi de OK sortant de la fenêtre pour pouvoir la fermer
            if (e.Action == DialogHostFlags.OK)
            {
                // Close still goes through OnClosing, which refuses to close as long as
                // _isFinished is false.
                Close();
            }
        }

        /// <summary>
        /// Evènement déclenché quand la fenêtre est fermée
        /// </summary>
        /// <param name="e">Les arguments</param>
        public override void OnClosing(CancelEventArgs e)
        {
            // The base handler runs first. This method may then set e.Cancel.
            base.OnClosing(e);

            // The test client can always close the window, even if no progress event has ended the
            // run.
            if (_testUiFormProxy)
            {
                _isFinished = true;
            }
            // Before Finish or ForceClose has set the flag, any close attempt shows the
            // FermetureImpossible warning and is cancelled.
            if (!_isFinished)
            {
                DialogBox.Warning(RESX + ".FermetureImpossible");
                e.Cancel = true;
            }
            // The wait status is stopped only if the close really goes ahead and the service is
            // still active. After Finish it is usually no longer active.
            if (!e.Cancel && Wait.DefaultWaitService.Active)
            {
                Wait.DefaultWaitService.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Permet de forcer la fermeture de la fenêtre
        /// </summary>
        internal void ForceClose()
        {
            // The flag is set before Close so that OnClosing lets this close through instead of
            // cancelling it with a warning. Because the flag is now set, any later terminal event
            // makes Finish do nothing.
            _isFinished = true;

            if (Wait.DefaultWaitService.Active)
            {
                Wait.DefaultWaitService.DisableWaitStatus();
            }

            Close();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Méthode de traitement de l'évènement d'avancement du travail
        /// </summary>
        /// <param name="sender">L'expéditeur de l'évènement</param>
        /// <param name="e">Les informations sur l'exécution du processus</param>
        private void ManagerCloture_ProgressChanged(object sender, ClotureEtatProcessusEventArgs e)
        {
            // Each progress event carries the full process state, not a change, so each call
            // redraws everything from that state.
            RafraichirEtat(e.EtatProcessus);
        }

        /// <summary>
        /// Met à jour l'ICU de la fenêtre de suivi d'avancement de la clôture.
        /// (Méthode appelée lors du déclenchement d'un évènement)
        /// </summary>
        /// <param name="etatProcessus">Etat du processus de clôture</param>
        private void RafraichirEtat(ClotureEtatProcessus etatProcessus)
        {
            // Only the first event initialises the window, using the steps to do that the process
            // state reports.
            if (!_isInitialized)
            {
                Initialize(etatProcessus.EtapesAFaire);
                _isInitialized = true;
            }
            // Order matters. The current step is made bold first, and then the finished steps are
            // set back to normal weight. If EtapeEnCours is Stocks and EtapesTerminees already
            // holds Stocks, the Stocks label ends up normal.
            TraiterEtapeEnCours(etatProcessus.EtapeEnCours);
            TraiterEtapesTerminees(etatProcessus.EtapesTerminees, etatProcessus.EtapesEnWarning);
            // The error icon is shown on the current step, meaning the step that was running when
            // the error was reported.
            if (ClotureEtatProcessusRules.EstEnErreur(etatProcessus))
            {
                TraiterEtapeEnErreur(etatProcessus.EtapeEnCours);
            }

            // Finished ends the run only when EstFinalise is also true. Error and Cancelled end it
            // in every case. For example, Finished with EstFinalise false leaves the window
            // disabled and in progress mode.
            if ((etatProcessus.Etat == WorkStateProcessus.Finished && etatProcessus.EstFinalise) ||
                etatProcessus.Etat == WorkStateProcessus.Error || etatProcessus.Etat == WorkStateProcessus.Cancelled
                )
            {
                Finish(etatProcessus);
            }

            // Prise en compte du changement
            RefreshUI();
        }

        /// <summary>
        /// Termine le suivi de traitement
        /// </summary>
        /// <param name="etatProcessus">Etat du processus</param>
        private void Finish(ClotureEtatProcessus etatProcessus)
        {
            // This guard means only the first terminal event fills the report. Repeated events, or
            // a call after ForceClose, change nothing.
            if (!_isFinished)
            {
                // Fin de la gestion des mises à jour de l'ICU
                _isFinished = true;
                // The window is enabled again so the user can read the report and confirm with OK.
                IsEnabled = true;

                // Arrêt du mode attente et répercussion du statut sur le formulaire
                Wait.DefaultWaitService.DisableWaitStatus();

                xTxtTraitement.Text = ApplicationResources.Instance.GetString(RESX + "." + "TraitementTermine");

                // Récupération du succès ou non du traitement
                if (etatProcessus.Etat == WorkStateProcessus.Finished)
                {
                    xTxtRapportResume.Text = ApplicationResources.Instance.GetString(RESX + "." + "TraitementTermineAvecSuccess");
                }
                else if (etatProcessus.Etat == WorkStateProcessus.Error)
                {
                    xTxtRapportResume.Text = ApplicationResources.Instance.GetString(RESX + "." + "TraitementErreursDetectees");
                }

                // The errors tab is shown only when Erreur is not empty, and it is shown by
                // forcing its visibility.
                if (!string.IsNullOrEmpty(etatProcessus.Erreur))
                {
                    // Récupération des erreurs
                    FunctionManager.SetOverrideVisibility(xTabErreurs, Visibility.Visible);
                    xTxtRapportErreurs.Text = etatProcessus.Erreur;
                }

                // Warnings are added after the summary with a blank line between them. For
                // example, "success" plus details gives the success text, two line breaks, then
                // the warnings text, and the warnings tab is shown.
                if (!string.IsNullOrEmpty(etatProcessus.Details))
                {
                    // Récupération des avertissements
                    xTxtRapportResume.Text += Environment.NewLine + Environment.NewLine + ApplicationResources.Instance.GetString(RESX + "." + "TraitementAvertissementsDetectes");
                    FunctionManager.SetOverrideVisibility(xTabAvertissements, Visibility.Visible);
                    xTxtRapportAvertissements.Text = etatProcessus.Details;
                }

                // The progress area is replaced by the report area, which Initialize had hidden.
                xProgressTraitementEnCours.Visibility = Visibility.Collapsed;
                xRapport.Visibility = Visibility.Visible;

                // The automatic close goes through because _isFinished is already true at this
                // point.
                if (_isQuitAuto)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Initialise la fenêtre en masquant les étapes qui ne seront pas exécutées
        /// </summary>
        /// <param name="etapesAFaire">Description des étapes à traiter</param>
        private void Initialize(EtapeProcessusCloture etapesAFaire)
        {
            // The report stays hidden until Finish shows it.
            xRapport.Visibility = Visibility.Collapsed;
            // Each row is hidden when its flag is missing. No row is ever made visible again here,
            // so a second call can only hide more rows.
            if (!etapesAFaire.HasFlag(EtapeProcessusCloture.Immobilisations))
            {
                xLigneImmos.Visibility = Visibility.Collapsed;
            }

            if (!etapesAFaire.HasFlag(EtapeProcessusCloture.Stocks))
            {
                xLigneStocks.Visibility = Visibility.Collapsed;
            }

            if (!etapesAFaire.HasFlag(EtapeProcessusCloture.CreationExercice))
            {
                xLigneNouvelExercice.Visibility = Visibility.Collapsed;
            }

            if (!etapesAFaire.HasFlag(EtapeProcessusCloture.ReportValeurs))
            {
                xLigneReportValeurs.Visibility = Visibility.Collapsed;
            }

            if (!etapesAFaire.HasFlag(EtapeProcessusCloture.AnnulerClotureProvisoire))
            {
                xLigneAnnulerClotureProvisoire.Visibility = Visibility.Collapsed;
            }

            if (!etapesAFaire.HasFlag(EtapeProcessusCloture.ArreterMensuel))
            {
                xLigneArreteJournaux.Visibility = Visibility.Collapsed;
            }

            if (!etapesAFaire.HasFlag(EtapeProcessusCloture.ValiderEcritures))
            {
                xLigneValidationEcritures.Visibility = Visibility.Collapsed;
            }

            if (!etapesAFaire.HasFlag(EtapeProcessusCloture.GenererANouveaux))
            {
                xLigneANouveaux.Visibility = Visibility.Collapsed;
            }

            if (!etapesAFaire.HasFlag(EtapeProcessusCloture.AffectationResultats))
            {
                xLigneAffectationResultat.Visibility = Visibility.Collapsed;
            }

            if (!etapesAFaire.HasFlag(EtapeProcessusCloture.GenererExtournes))
            {
                xLigneEcrituresExtournes.Visibility = Visibility.Collapsed;
            }

            if (!etapesAFaire.HasFlag(EtapeProcessusCloture.EmpruntsContrats))
            {
                xLigneEmpruntsContrats.Visibility = Visibility.Collapsed;
            }

            if (!etapesAFaire.HasFlag(EtapeProcessusCloture.SuppressionComptesNonUtilises))
            {
                xLigneSupprCptNonUtilises.Visibility = Visibility.Collapsed;
            }

            if (!etapesAFaire.HasFlag(EtapeProcessusCloture.SuppressionActivitesNonUtilisees))
            {
                xLigneSupprActiNonUtilisees.Visibility = Visibility.Collapsed;
            }

            // One row stands for both finalisation kinds. It is kept as long as either flag is
            // present.
            if (!etapesAFaire.HasFlag(EtapeProcessusCloture.FinalisationClotureExercice) && !etapesAFaire.HasFlag(EtapeProcessusCloture.FinalisationClotureProvisoire))
            {
                xLigneFinalisation.Visibility = Visibility.Collapsed;
            }

            if (!etapesAFaire.HasFlag(EtapeProcessusCloture.RecreationExerciceDeclotureN2))
            {
                xLigneRecreationExoDeclotureN2.Visibility = Visibility.Collapsed;
            }

            if (!etapesAFaire.HasFlag(EtapeProcessusCloture.GenerationFichierFEC))
            {
                xLigneGenerationFichierFec.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Modifie l'ICU pour traiter l'étape à faire
        /// </summary>
        /// <param name="etapeEnCours">Etape qui est en cours</param>
        private void TraiterEtapeEnCours(EtapeProcessusCloture etapeEnCours)
        {
            // The reference stays null when the value matches no case, for example a value
            // combining several flags. In that case no label changes.
            TextBlock textBlock = null;
            switch (etapeEnCours)
            {
                case EtapeProcessusCloture.CreationExercice:
                    textBlock = xTxtNouvelExercice;
                    break;

                case EtapeProcessusCloture.ReportValeurs:
                    textBlock = xTxtReportValeurs;
                    break;

                case EtapeProcessusCloture.AnnulerClotureProvisoire:
                    textBlock = xTxtAnnulerClotureProvisoire;
                    break;

                case EtapeProcessusCloture.ArreterMensuel:
                    textBlock = xTxtArreteJournaux;
                    break;

                case EtapeProcessusCloture.ValiderEcritures:
                    textBlock = xTxtValidationEcritures;
                    break;

                case EtapeProcessusCloture.GenererANouveaux:
                    textBlock = xTxtANouveaux;
                    break;

                case EtapeProcessusCloture.AffectationResultats:
                    textBlock = xTxtAffectationResultat;
                    break;

                case EtapeProcessusCloture.GenererExtournes:
                    textBlock = xTxtEcrituresExtournes;
                    break;

                case EtapeProcessusCloture.Immobilisations:
                    textBlock = xTxtImmos;
                    break;

                case EtapeProcessusCloture.EmpruntsContrats:
                    textBlock = xTxtEmpruntsContrats;
                    break;

                case EtapeProcessusCloture.Stocks:
                    textBlock = xTxtStocks;
                    break;

                case EtapeProcessusCloture.SuppressionComptesNonUtilises:
                    textBlock = xTxtSupprCptNonUtilises;
                    break;

                case EtapeProcessusCloture.SuppressionActivitesNonUtilisees:
                    textBlock = xTxtSupprActiNonUtilisees;
                    break;

                // Both finalisation kinds make the same shared label bold.
                case EtapeProcessusCloture.FinalisationClotureExercice:
                case EtapeProcessusCloture.FinalisationClotureProvisoire:
                    textBlock = xTxtFinalisation;
                    break;

                case EtapeProcessusCloture.RecreationExerciceDeclotureN2:
                    textBlock = xTxtRecreationExoDeclotureN2;
                    break;

                case EtapeProcessusCloture.GenerationFichierFEC:
                    textBlock = xTxtGenerationFichierFec;
                    break;
            }

            // Bold marks the step in progress. TraiterEtapesTerminees sets it back to normal once
            // the step is done.
            if (textBlock != null)
            {
                textBlock.FontWeight = FontWeights.Bold;
            }
        }

        /// <summary>
        /// Modifie l'ICU pour signaler l'étape en erreur
        /// </summary>
        /// <param name="etapeEnCours">Etape qui est en cours</param>
        private void TraiterEtapeEnErreur(EtapeProcessusCloture etapeEnCours)
        {
            // The mapping is the same as in TraiterEtapeEnCours, but here it picks the failure
            // icon of each row. A value with no match shows no icon.
            Image imageErreur = null;
            switch (etapeEnCours)
            {
                case EtapeProcessusCloture.CreationExercice:
                    imageErreur = xIconEchecNouvelExercice;
                    break;

                case EtapeProcessusCloture.ReportValeurs:
                    imageErreur = xIconEchecReportValeurs;
                    break;

                case EtapeProcessusCloture.AnnulerClotureProvisoire:
                    imageErreur = xIconEchecAnnulerClotureProvisoire;
                    break;

                case EtapeProcessusCloture.ArreterMensuel:
                    imageErreur = xIconEchecArreteJournaux;
                    break;

                case EtapeProcessusCloture.ValiderEcritures:
                    imageErreur = xIconEchecValidationEcritures;
                    break;

                case EtapeProcessusCloture.GenererANouveaux:
                    imageErreur = xIconEchecANouveaux;
                    break;

                case EtapeProcessusCloture.AffectationResultats:
                    imageErreur = xIconEchecAffectationResultat;
                    break;

                case EtapeProcessusCloture.GenererExtournes:
                    imageErreur = xIconEchecEcrituresExtournes;
                    break;

                case EtapeProcessusCloture.Immobilisations:
                    imageErreur = xIconEchecImmos;
                    break;

                case EtapeProcessusCloture.EmpruntsContrats:
                    imageErreur = xIconEchecEmpruntsContrats;
                    break;

                case EtapeProcessusCloture.Stocks:
                    imageErreur = xIconEchecStocks;
                    break;

                case EtapeProcessusCloture.SuppressionComptesNonUtilises:
                    imageErreur = xIconEchecSupprCptNonUtilises;
                    break;

                case EtapeProcessusCloture.SuppressionActivitesNonUtilisees:
                    imageErreur = xIconEchecSupprActiNonUtilisees;
                    break;

                case EtapeProcessusCloture.FinalisationClotureExercice:
                case EtapeProcessusCloture.FinalisationClotureProvisoire:
                    imageErreur = xIconEchecFinalisation;
                    break;

                case EtapeProcessusCloture.RecreationExerciceDeclotureN2:
                    imageErreur = xIconEchecRecreationExoDeclotureN2;
                    break;

                case EtapeProcessusCloture.GenerationFichierFEC:
                    imageErreur = xIconEchecGenerationFichierFec;
                    break;
            }

            if (imageErreur != null)
            {
                // Only the error icon is made visible. The valid and warning icons of that row are
                // left as they are.
                imageErreur.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Modifie l'ICU pour traiter les étapes terminées
        /// </summary>
        /// <param name="etapesTerminees">Etapes terminées</param>
        /// <param name="etapesEnWarning">Etapes warning</param>
        private void TraiterEtapesTerminees(EtapeProcessusCloture etapesTerminees, EtapeProcessusCloture etapesEnWarning)
        {
            // This is called on every event with the full set of finished steps, so rows already
            // marked are marked again. The result does not change.
            if (etapesTerminees.HasFlag(EtapeProcessusCloture.Immobilisations))
            {
                SetFinishedIcon(xIconValideImmos, xIconAvertissementImmos, etapesEnWarning.HasFlag(EtapeProcessusCloture.Immobilisations));
                SetFinishedText(xTxtImmos);
            }

            if (etapesTerminees.HasFlag(EtapeProcessusCloture.Stocks))
            {
                SetFinishedIcon(xIconValideStocks, xIconAvertissementStocks, etapesEnWarning.HasFlag(EtapeProcessusCloture.Stocks));
                SetFinishedText(xTxtStocks);
            }

            if (etapesTerminees.HasFlag(EtapeProcessusCloture.CreationExercice))
            {
                SetFinishedIcon(xIconValideNouvelExercice, xIconAvertissementNouvelExercice, etapesEnWarning.HasFlag(EtapeProcessusCloture.CreationExercice));
                SetFinishedText(xTxtNouvelExercice);
            }

            if (etapesTerminees.HasFlag(EtapeProcessusCloture.ReportValeurs))
            {
                SetFinishedIcon(xIconValideReportValeurs, xIconAvertissementReportValeurs, etapesEnWarning.HasFlag(EtapeProcessusCloture.ReportValeurs));
                SetFinishedText(xTxtReportValeurs);
            }

            if (etapesTerminees.HasFlag(EtapeProcessusCloture.AnnulerClotureProvisoire))
            {
                SetFinishedIcon(xIconValideAnnulerClotureProvisoire, xIconAvertissementAnnulerClotureProvisoire, etapesEnWarning.HasFlag(EtapeProcessusCloture.AnnulerClotureProvisoire));
                SetFinishedText(xTxtAnnulerClotureProvisoire);
                // Once the provisional closing has been undone, the provisional closing menu item
                // is hidden.
                InfosDiversesMenu.Instance.VisibiliteClotureProv = Visibility.Collapsed;
            }

            if (etapesTerminees.HasFlag(EtapeProcessusCloture.ArreterMensuel))
            {
                SetFinishedIcon(xIconValideArreteJournaux, xIconAvertissementArreteJournaux, etapesEnWarning.HasFlag(EtapeProcessusCloture.ArreterMensuel));
                SetFinishedText(xTxtArreteJournaux);
            }

            if (etapesTerminees.HasFlag(EtapeProcessusCloture.ValiderEcritures))
            {
                SetFinishedIcon(xIconValideValidationEcritures, xIconAvertissementValidationEcritures, etapesEnWarning.HasFlag(EtapeProcessusCloture.ValiderEcritures));
                SetFinishedText(xTxtValidationEcritures);
            }

            if (etapesTerminees.HasFlag(EtapeProcessusCloture.GenererANouveaux))
            {
                SetFinishedIcon(xIconValideANouveaux, xIconAvertissementANouveaux, etapesEnWarning.HasFlag(EtapeProcessusCloture.GenererANouveaux));
                SetFinishedText(xTxtANouveaux);
            }

            if (etapesTerminees.HasFlag(EtapeProcessusCloture.AffectationResultats))
            {
                SetFinishedIcon(xIconValideAffectationResultat, xIconAvertissementAffectationResultat, etapesEnWarning.HasFlag(EtapeProcessusCloture.AffectationResultats));
                SetFinishedText(xTxtAffectationResultat);
            }

            if (etapesTerminees.HasFlag(EtapeProcessusCloture.GenererExtournes))
            {
                SetFinishedIcon(xIconValideEcrituresExtournes, xIconAvertissementEcrituresExtournes, etapesEnWarning.HasFlag(EtapeProcessusCloture.GenererExtournes));
                SetFinishedText(xTxtEcrituresExtournes);
            }

            if (etapesTerminees.HasFlag(EtapeProcessusCloture.EmpruntsContrats))
            {
                SetFinishedIcon(xIconValideEmpruntsContrats, xIconAvertissementEmpruntsContrats, etapesEnWarning.HasFlag(EtapeProcessusCloture.EmpruntsContrats));
                SetFinishedText(xTxtEmpruntsContrats);
            }

            if (etapesTerminees.HasFlag(EtapeProcessusCloture.SuppressionComptesNonUtilises))
            {
                SetFinishedIcon(xIconValideSupprCptNonUtilises, xIconAvertissementSupprCptNonUtilises, etapesEnWarning.HasFlag(EtapeProcessusCloture.SuppressionComptesNonUtilises));
                SetFinishedText(xTxtSupprCptNonUtilises);
            }

            if (etapesTerminees.HasFlag(EtapeProcessusCloture.SuppressionActivitesNonUtilisees))
            {
                SetFinishedIcon(xIconValideSupprActiNonUtilisees, xIconAvertissementSupprActiNonUtilisees, etapesEnWarning.HasFlag(EtapeProcessusCloture.SuppressionActivitesNonUtilisees));
                SetFinishedText(xTxtSupprActiNonUtilisees);
            }

            if (etapesTerminees.HasFlag(EtapeProcessusCloture.FinalisationClotureExercice) || etapesTerminees.HasFlag(EtapeProcessusCloture.FinalisationClotureProvisoire))
            {
                SetFinishedIcon(xIconValideFinalisation, xIconAvertissementFinalisation, etapesEnWarning.HasFlag(EtapeProcessusCloture.FinalisationClotureExercice) || etapesEnWarning.HasFlag(EtapeProcessusCloture.FinalisationClotureProvisoire));
                SetFinishedText(xTxtFinalisation);
                // The menu item is first hidden for either kind of finalisation. It is then shown
                // again only if FinalisationClotureProvisoire is among the finished steps. If only
                // FinalisationClotureExercice is finished, it stays hidden.
                InfosDiversesMenu.Instance.VisibiliteClotureProv = Visibility.Collapsed;

                // Si Finalisation complète on rétablit l'item de menu de clôture provisoire
                if (etapesTerminees.HasFlag(EtapeProcessusCloture.FinalisationClotureProvisoire))
                {
                    InfosDiversesMenu.Instance.VisibiliteClotureProv = Visibility.Visible;
                }
            }

            if (etapesTerminees.HasFlag(EtapeProcessusCloture.RecreationExerciceDeclotureN2))
            {
                SetFinishedIcon(xIconValideRecreationExoDeclotureN2, xIconAvertissementRecreationExoDeclotureN2, etapesEnWarning.HasFlag(EtapeProcessusCloture.RecreationExerciceDeclotureN2));
                SetFinishedText(xTxtRecreationExoDeclotureN2);
            }

            if (etapesTerminees.HasFlag(EtapeProcessusCloture.GenerationFichierFEC))
            {
                SetFinishedIcon(xIconValideGenerationFichierFec, xIconAvertissementGenerationFichierFec, etapesEnWarning.HasFlag(EtapeProcessusCloture.GenerationFichierFEC));
                SetFinishedText(xTxtGenerationFichierFec);
            }
        }

        /// <summary>
        /// Met en place l'icône de validation ou l'icône d'avertissement d'une étape terminée
        /// </summary>
        /// <param name="iconValide">Icône de validation</param>
        /// <param name="iconeAvertissement">Icône d'avertissement</param>
        /// <param name="estEnWarning">Indique que le traitement à généré un avertissement</param>
        private static void SetFinishedIcon(Image iconValide, Image iconeAvertissement, bool estEnWarning)
        {
            // Only one of the two icons is made visible, and neither is ever hidden. A warning
            // reported on one event after a success on an earlier event would therefore leave both
            // icons visible.
            if (estEnWarning)
            {
                iconeAvertissement.Visibility = Visibility.Visible;
            }
            else
            {
                iconValide.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Met en place le style d'un TextBlock remplissant la fonction de libellé pour une étape finie
        /// </summary>
        /// <param name="textBlock">TextBlock</param>
        private static void SetFinishedText(TextBlock textBlock)
        {
            // Normal weight undoes the bold set while the step was in progress.
            textBlock.FontWeight = FontWeights.Normal;
        }

        /// <summary>
        /// Met à jour l'IHM pour prendre en compte les changements et e donner à l'utilisateur l'impression qu'il y a du mouvement
        /// </summary>
        private void RefreshUI()
        {
            //Après le traitement de l'évènement, on pousse un message avec un niveau de priorité bas à la fin des messages à traiter
            //Quand il sera traité, on sera certain que les messages intermédiares concernant l'affichage auront été traités
            DispatcherFrame frame = new DispatcherFrame();

            // The callback is queued at Render priority. Work already waiting at that priority or
            // above, such as layout and drawing, runs before it. When it runs, it sets Continue to
            // false, which ends the nested loop.
            Dispatcher.BeginInvoke(DispatcherPriority.Render, new DispatcherOperationCallback(parameter =>
            {
                frame.Continue = false;
                return null;
            }), null);

            // Démarre le frame jusqu'à réception du message de fin
            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// Initialisation du formulaire pour le client de test
        /// </summary>
        /// <returns></returns>
        [Lanlavik.ComponentModel.UIFormProxyOpenerInitializeMethod()]
        public Lanlavik.Data.BusinessResult UIFormProxyOpenerTest()
        {
            // The returned result is a new BusinessResult with nothing set on it. Its only effect
            // is the flag below.
            Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
            // With this flag set, OnClosing always allows closing, and the second constructor, if
            // it runs afterwards, skips Initialize.
            _testUiFormProxy = true;
            return businessResult;
        }

        #endregion        
    }
}
