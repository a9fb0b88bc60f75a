using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Rights;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// UserControl encapsulant l'outil de saisie des emprunts.
    /// </summary>
    public partial class SaisieEmpruntControl : UIControl
    {
        #region Commandes

        /// <summary>
        /// These are routed commands bound in the XAML. CanExecute is re-queried by WPF, so those
        /// handlers must stay cheap and null-tolerant.
        /// </summary>
        public static readonly RoutedCommand ReporterCommand = new RoutedCommand("ReporterCommand", typeof(Action));
        public static readonly RoutedCommand EclaterCommand = new RoutedCommand("EclaterCommand", typeof(Action));
        public static readonly RoutedCommand RecalculCommand = new RoutedCommand("RecalculCommand", typeof(Action));
        public static readonly RoutedCommand ActualiserCommand = new RoutedCommand("ActualiserCommand", typeof(Action));
        public static readonly RoutedCommand PoserVisaCommand = new RoutedCommand("PoserVisaCommand", typeof(Action));
        public static readonly RoutedCommand AnnulerVisaCommand = new RoutedCommand("AnnulerVisaCommand", typeof(Action));
        public static readonly RoutedCommand RembourserParAnticipationCommand = new RoutedCommand("RembourserParAnticipationCommand", typeof(Action));

        #endregion Commandes
        #region Variables membres

        /// <summary>
        /// Indique si l'on est en train de fermer le module.
        /// </summary>
        private bool _estEnFermeture;

        #endregion Variables membres
        #region Proprietes

        /// <summary>
        /// Module de saisie des emprunts.
        /// </summary>
        public SaisieEmpruntModule Module
        {
            get
            {
                // This walks up the logical Parent chain and stops at the first SaisieEmpruntForm
                // or ModificationEmpruntForm. Until the control is attached under one of them, the
                // property returns null, so callers must test for null.
                FrameworkElement control = Parent as FrameworkElement;
                while (control != null)
                {
                    if (control is SaisieEmpruntForm)
                    {
                        return (control as SaisieEmpruntForm).Module;
                    }
                    else if (control is ModificationEmpruntForm)
                    {
                        return (control as ModificationEmpruntForm).Module;
                    }

                    control = control.Parent as FrameworkElement;
                }

                return null;
            }
            set
            {
                FrameworkElement control = Parent as FrameworkElement;
                // Unlike the getter, the setter only looks for a SaisieEmpruntForm. Under a
                // ModificationEmpruntForm, or with no such ancestor, the assigned value is dropped
                // silently.
                while (control != null && !(control is SaisieEmpruntForm))
                {
                    control = control.Parent as FrameworkElement;
                }

                if (control is SaisieEmpruntForm)
                {
                    (control as SaisieEmpruntForm).Module = value;
                }
            }
        }

        /// <summary> Indique si un changement d'onglet est en cours.
        /// </summary>
        public bool EnChangementSelection { get; set; }

        /// <summary>
        /// Indique si le focus que nous cherchons à poser est le premier passage sur l'onglet Echeancier.
        /// </summary>
        private bool EstPremierFocusEcheancier { get; set; }

        /// <summary>
        /// Indique si l'on est en train de fermer le module.
        /// </summary>
        public bool EstEnFermeture
        {
            get
            {
                return _estEnFermeture;
            }
            set
            {
                _estEnFermeture = value;
            }
        }

        #endregion Proprietes

        #region Constructeur

        /// <summary>
        /// Initialise une instance de la classe <see cref="SaisieEmpruntControl"/>.
        /// </summary>
        public SaisieEmpruntControl()
        {
            EnChangementSelection = false;
            // The first visit to the schedule tab positions the grid, as done in
            // FocaliserPremierChamp.
            EstPremierFocusEcheancier = true;

            InitializeComponent();

            // Named fields exist only after InitializeComponent, so these handlers must be
            // attached after it. Each field load retries the first-field focus.
            xLibelleEmprunt.Loaded += new RoutedEventHandler(Champ_Loaded);
            xPeriodiciteLookup.Loaded += new RoutedEventHandler(Champ_Loaded);
            xTypeDiffereLookup.Loaded += new RoutedEventHandler(Champ_Loaded);
            xEdgDeblocageCapital.Loaded += new RoutedEventHandler(Champ_Loaded);
            xEdgPaliers.Loaded += new RoutedEventHandler(Champ_Loaded);
            xEdgTauxMultiples.Loaded += new RoutedEventHandler(Champ_Loaded);
            xTypePaiementLookup.Loaded += new RoutedEventHandler(Champ_Loaded);
            xTypePaiementAssuranceLookup.Loaded += new RoutedEventHandler(Champ_Loaded);
            xTypeAutresFrais.Loaded += new RoutedEventHandler(Champ_Loaded);
            xGrilleEcheancier.Loaded += new RoutedEventHandler(Champ_Loaded);
            xGrilleEcheancier.SelectionChanged += new SelectionChangedEventHandler(xGrilleEcheancier_SelectionChanged);
            xGrilleEcheancier.PreviousDataValueCopying += new EventHandler<Lanlavik.Windows.Controls.PreviousDataValueCopyingEventArgs>(xGrilleEcheancier_PreviousDataValueCopying);

            Loaded += SaisieEmpruntControl_Loaded;

            xEmprunt.SelectionChanged += XEmprunt_SelectionChanged;

            // F5 is bound to ActualiserCommand in the XAML. This call applies the shared F5
            // handling to the control's InputBindings.
            BindingHelperCO.DesactiverKeyBindingF5Outils(InputBindings);
        }

        private void XEmprunt_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The Engagements tab and any index above 5 leave the previous help URL in place.
            switch (xEmprunt.SelectedIndex)
            {
                case 0: // Identification
                    xToolBarButtonActionAideEnLigne.Url = AideEnLigneRules.ObtenirAideSelonLicence(ApplicationHelper.ModeFonctionnement, "Emprunt_Url", "Emprunt_Url_Indiv", "Emprunt_Signet_Identification");
                    break;
                case 1: // Caracteristiques
                    xToolBarButtonActionAideEnLigne.Url = AideEnLigneRules.ObtenirAideSelonLicence(ApplicationHelper.ModeFonctionnement, "Emprunt_Url", "Emprunt_Url_Indiv", "Emprunt_Signet_Caracteristique");
                    break;
                case 2: // CapitalInteret
                    xToolBarButtonActionAideEnLigne.Url = AideEnLigneRules.ObtenirAideSelonLicence(ApplicationHelper.ModeFonctionnement, "Emprunt_Url", "Emprunt_Url_Indiv", "Emprunt_Signet_CapInt");
                    break;
                case 3: // AssuranceAutreFrais
                    xToolBarButtonActionAideEnLigne.Url = AideEnLigneRules.ObtenirAideSelonLicence(ApplicationHelper.ModeFonctionnement, "Emprunt_Url", "Emprunt_Url_Indiv", "Emprunt_Signet_AssFrais");
                    break;
                case 4: // Engagements
                    break;
                case 5: // Echéancier
                    xToolBarButtonActionAideEnLigne.Url = AideEnLigneRules.ObtenirAideSelonLicence(ApplicationHelper.ModeFonctionnement, "Emprunt_Url", "Emprunt_Url_Indiv", "Emprunt_Signet_Echeancier");
                    break;
            }
        }

        /// <summary>
        /// Action à exécuter au chargement du module.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void SaisieEmpruntControl_Loaded(object sender, RoutedEventArgs e)
        {
            var selected = ScrollBarVisibility.Visible;
            // In both creation modes the horizontal scroll bars of the four form tabs are hidden.
            // Otherwise they stay visible. With no Module found, they stay visible.
            if (Module != null && (Module.CurrentItem.ModeCreation || Module.CurrentItem.ModeModificationEnCreation))
            {
                selected = ScrollBarVisibility.Hidden;
            }

            xSvAssuranceAutreFrais.HorizontalScrollBarVisibility = selected;
            xSvCapitalInterets.HorizontalScrollBarVisibility = selected;
            xSvCaracteristques.HorizontalScrollBarVisibility = selected;
            xSvIdentification.HorizontalScrollBarVisibility = selected;
        }

        #endregion Constructeur

        #region Methodes

        /// <summary>
        /// Focalisation sur le premier champ.
        /// </summary>
        public void FocaliserPremierChamp()
        {
            // Si c'est l'onglet Identification
            if (this.xEmprunt.SelectedItem == this.xIdentification || this.xEmprunt.SelectedItem == null)
            {
                UIFocusManager.SetFocus(this.xLibelleEmprunt);
            }
            // Si c'est l'onglet Echéancier
            else if (this.xEmprunt.SelectedItem == this.xEcheancier)
            {
                if (this.EstPremierFocusEcheancier)
                {
                    // This runs only on the first visit to the schedule tab. It selects the first
                    // instalment of the first exercise. Later visits keep the user's own
                    // selection.
                    EcheancierEmpruntRulesVisuel.PositionnerEcheancierSur1ereEcheance1erExercice(this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateDebutExerciceParDefaut, this.Module.CurrentItem.Echeancier);
                    this.xGrilleEcheancier.SelectedItem = this.Module.CurrentItem.Echeancier.CurrentItem;

                    this.EstPremierFocusEcheancier = false;
                }

                UIFocusManager.SetFocus(this.xGrilleEcheancier);
            }
        }
        #endregion Methodes

        #region "Commandes"
        #region Reporter

        /// <summary>
        /// Gère la prise en compte de la commande.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void ReporterCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Postponing needs a selected instalment. Each link of the chain may be null while the
            // control loads.
            if (Module == null || Module.CurrentItem == null || Module.CurrentItem.Echeancier == null || Module.CurrentItem.Echeancier.CurrentItem == null)
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = true;
        }

        /// <summary>
        /// Gère l'exécution de la commande.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void ReporterCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Module.DemanderReportEcheance();
        }

        #endregion Reporter
        #region Eclater

        /// <summary>
        /// Gère la prise en compte de la commande.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void EclaterCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (Module == null || Module.CurrentItem == null || Module.CurrentItem.Echeancier == null)
            {
                e.CanExecute = false;
                return;
            }

            // Splitting also needs a selected instalment.
            e.CanExecute = Module.CurrentItem.Echeancier.CurrentItem != null;
        }

        /// <summary>
        /// Gère l'exécution de la commande.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void EclaterCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Module.DemanderEclatementEcheance();
        }

        #endregion Eclater
        #region Recalcul

        /// <summary>
        /// Gère la prise en compte de la commande.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void RecalculCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (Module == null || Module.CurrentItem == null || Module.CurrentItem.Echeancier == null)
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = FunctionManager.GetOverrideVisibility(xEcheancier) == Visibility.Visible;

            // This keeps the visibility result unless every instalment is EcheanceReelle. With 3
            // real instalments, recalculation is disabled. If one instalment is a forecast, it
            // stays enabled. An empty schedule keeps the visibility result.
            if (e.CanExecute && Module.CurrentItem.Echeancier.Count > 0)
            {
                foreach (EcheanceSaisieVisuelView unEcheance in Module.CurrentItem.Echeancier)
                {
                    if (unEcheance.Statut != EnumStatutEcheanceEmprunt.EcheanceReelle)
                    {
                        return;
                    }
                }

                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Gère l'exécution de la commande.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void RecalculCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // This is the default start point, used when no instalment is selected or when no
            // later forecast is found: the realisation date with order number 1. DateRealisation
            // must have a value, because .Value throws on null.
            DateTime dateEcheance = Module.CurrentItem.DateRealisation.Value;
            int numeroOrdreActualise = 1;

            // Si nous sommes sur un emprunt déjà existant.
            if (Module.CurrentItem.Echeancier.CurrentItem != null)
            {
                if (Module.CurrentItem.Echeancier.CurrentItem.DateEcheance.HasValue)
                {
                    // Si nous sommes sur une échéance réelle d'un exercice ouvert.
                    if (Module.CurrentItem.Echeancier.CurrentItem.Statut != EnumStatutEcheanceEmprunt.EcheanceReelle
                        || (Module.CurrentItem.Echeancier.CurrentItem.Statut == EnumStatutEcheanceEmprunt.EcheanceReelle && !Module.CurrentItem.EstExerciceCreationClos.Value))
                    {
                        dateEcheance = Module.CurrentItem.Echeancier.CurrentItem.DateEcheance.Value;
                        numeroOrdreActualise = Module.CurrentItem.Echeancier.CurrentItem.NumeroOrdre.Value;
                    }
                    // Si nous sommes sur une échéancier prévisionnelle ou réelle d'un exercice clos.
                    else
                    {
                        IEnumerable<EcheanceSaisieVisuelView> listeTrie = EcheancierEmpruntRulesVisuel.ObtenirListeVuesEcheancierTriees(Module.CurrentItem.Echeancier);
                        bool echeanceTrouvee = false;

                        // In a closed exercise, the search walks the sorted schedule. It takes the
                        // first Prevision instalment that comes after the selected one. If there
                        // is none, the default start date and order 1 are kept.
                        foreach (EcheanceSaisieVisuelView structEcheance in listeTrie)
                        {
                            // Tant que l'échéance courante n'est pas trouvée on ne fait rien de plus.
                            if (!echeanceTrouvee)
                            {
                                // On vérifie s'il s'agit de l'échéance courante.
                                if (structEcheance == Module.CurrentItem.Echeancier.CurrentItem)
                                {
                                    echeanceTrouvee = true;
                                }
                            }
                            else
                            {
                                // Si échéance courante trouvée on verifie si l'échéance suivante est clôturée.
                                if (structEcheance.Statut == EnumStatutEcheanceEmprunt.Prevision)
                                {
                                    // Si cette échéance suivante est prévisionnelle, nous la recalculons.
                                    dateEcheance = structEcheance.DateEcheance.Value;
                                    numeroOrdreActualise = structEcheance.NumeroOrdre.Value;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            
            // The grid is repositioned only when the module reports that the recalculation was
            // done.
            if (Module.DemanderRecalculEcheancier(dateEcheance, numeroOrdreActualise))
            {
                EcheancierEmpruntRulesVisuel.PositionnerEcheancierSur1ereEcheance1erExercice(Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateDebutExerciceParDefaut, Module.CurrentItem.Echeancier);
                this.xGrilleEcheancier.SelectedItem = Module.CurrentItem.Echeancier.CurrentItem;
            }
        }

        #endregion Recalcul

        #region Actualiser
        /// <summary>
        /// Gère la prise en compte de la commande.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void ActualiserCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Refreshing is disabled in creation, since there is nothing saved to reload yet.
            e.CanExecute = Module != null && Module.CurrentItem != null && !Module.CurrentItem.ModeCreation;
        }

        /// <summary>
        /// Gère l'exécution de la commande.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void ActualiserCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            MessageBoxResult resultat = MessageBoxResult.OK;
            // Confirmation is asked only when there are pending or unsaved edits. Without them,
            // the refresh goes ahead with no prompt.
            if (Module.CurrentItem.IsModified || Module.CurrentItem.IsModifying)
            {
                resultat = DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieEmpruntControl.ConfirmationMiseAJour"));
            }

            if (resultat == MessageBoxResult.OK)
            {
                // L'onglet affiché est celui de l'identification.
                xEmprunt.SelectedItem = xIdentification;
                Module.Actualiser();
            }
        }
        #endregion

        #region Visa
        #region PoserVisa
        /// <summary>
        /// Gère la prise en compte de la commande.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void PoserVisaCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (Module != null && Module.CurrentItem != null)
            {
                // With no consultation exercise, a visa cannot be set.
                if (Module.ExerciceConsultation == null)
                {
                    e.CanExecute = false;
                    return;
                }

                BusinessResult unBusinessResult;
                VisaRules.VerifierPoseVisaEntite(Module.CurrentItem.Simulation, out unBusinessResult);

                // This requires an existing loan, no violation from VerifierPoseVisaEntite on the
                // simulation flag, and visa management turned on in the module.
                e.CanExecute = !Module.CurrentItem.ModeCreation && !unBusinessResult.HasViolations() && Module.GererVisas;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Gère l'exécution de la commande.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void PoserVisaCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // This command toggles. With no last visa it sets one; with a last visa it cancels
            // that visa.
            if (Module.CurrentItem.DernierVisaEntite == null)
            {
                Module.PoserVisa();
            }
            else
            {
                Module.AnnulerVisa();
            }
        }

        #endregion PoserVisa
        #region AnnulerVisa

        /// <summary>
        /// Gère la prise en compte de la commande.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void AnnulerVisaCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Cancelling is offered only when a visa already exists on a loan that has been saved.
            e.CanExecute = Module != null && Module.CurrentItem != null && !Module.CurrentItem.ModeCreation && Module.CurrentItem.VisaEmpruntExiste;
        }

        /// <summary>
        /// Gère l'exécution de la commande.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void AnnulerVisaCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Module.AnnulerVisa();
        }
        #endregion AnnulerVisa
        #endregion Visa

        #region RembourserParAnticipation

        /// <summary>
        /// Gère la prise en compte de la commande.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void RembourserParAnticipationCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Early repayment is always enabled. Its Executed handler still needs Module to be
            // non-null.
            e.CanExecute = true;
        }

        /// <summary>
        /// Gère l'exécution de la commande.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void RembourserParAnticipationCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Module.DemanderRemboursementParAnticipation();
        }

        #endregion RembouserParAnticipation
        #endregion "Commandes"

        #region XControl events
        /// <summary>
        /// Action a executer lorsqu'on effectue un changement d'objet dans le navigateur.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        public void xEmprunt_SelectionChanging(object sender, SelectionChangingEventArgs e)
        {
            if (Module.IsCancelingEdit)
            {
                // on ignore le changement d'onglet lorsqu'on est en train d'annuler.
                return;
            }

            // EnChangementSelection stops this handler from running again while it is still inside
            // a tab change. It also does nothing when the target tab is the current tab.
            if (!EnChangementSelection && Module != null && e.CurrentTabItem != e.TargetTabItem)
            {
                // Sub-entities are validated when leaving Capital/Interest or Insurance/Fees,
                // whatever the direction. This happens before the group checks below run.
                if (e.CurrentTabItem == xCapitalInterets || e.CurrentTabItem == xAssuranceAutreFrais)
                {
                    EmpruntRulesVisuel.ValiderSousEntitesEmprunt(Module.CurrentItem);
                }
                
                EnChangementSelection = true;

                BusinessResult unBusinessResult = new BusinessResult();

                // A group is checked only when moving forward. For example, leaving
                // Caracteristiques for Identification checks nothing, but leaving it for
                // Echeancier runs VerifierGroupeCaracteristiques. An empty BusinessResult means no
                // check applied.
                if (e.CurrentTabItem == xIdentification)
                {
                    unBusinessResult = EmpruntRulesVisuel.VerifierGroupeIdentification(Module.CurrentItem);
                }
                else if (e.CurrentTabItem == xCaracteristiques && e.TargetTabItem != xIdentification)
                {
                    unBusinessResult = EmpruntRulesVisuel.VerifierGroupeCaracteristiques(Module.CurrentItem);
                }
                else if (e.CurrentTabItem == xCapitalInterets && e.TargetTabItem != xIdentification && e.TargetTabItem != xCaracteristiques)
                {
                    unBusinessResult = EmpruntRulesVisuel.VerifierGroupeCapitalEtInteret(Module.CurrentItem);
                }
                else if (e.CurrentTabItem == xAssuranceAutreFrais && e.TargetTabItem != xIdentification && e.TargetTabItem != xCaracteristiques && e.TargetTabItem != xCapitalInterets)
                {
                    unBusinessResult = EmpruntRulesVisuel.VerifierGroupeAssuranceEtAutresFrais(Module.CurrentItem);
                }

                if (unBusinessResult.HasViolations())
                {
                    // Cancelling keeps the user on the invalid tab. The errors are then pushed to
                    // the entity so the fields can display them.
                    e.Cancel = true;

                    // Affichage des messages d'erreur.
                    Module.CurrentItem.ThrowBusinessResult(unBusinessResult);

                    // Un message particulier pour le taux d'intérêts va être affiché car relatif au pourcentage.
                    unBusinessResult.Clear(BusinessErrorKindsCompta.Emprunts.TauxInteretsObligatoire);
                }
                else if (e.TargetTabItem == this.xEcheancier)
                {
                    // In creation, the first visit to an empty schedule computes it synchronously.
                    // A schedule that already has rows is never recomputed here.
                    if (Module.CurrentItem.ModeCreation && Module.CurrentItem.Echeancier.Count <= 0)
                    {
                        try
                        {
                            Wait.EnableWaitStatus();
                            // The inner finally clears the wait status before the outer catch
                            // runs. The error display therefore never happens under the wait
                            // cursor, and a failed calculation still restores the cursor.
                            try
                            {
                                EmpruntRulesVisuel.CalculerEcheancier(Module.CurrentItem, Module);
                                Module.CurrentItem.RecalculEcheancierNecessaire = false;
                            }
                            finally
                            {
                                Wait.DisableWaitStatus();
                            }
                        }
                        catch (ValidationViewException vexc)
                        {
                            // A calculation error cancels the move to the schedule tab.
                            // RecalculEcheancierNecessaire then stays as it was.
                            e.Cancel = true;

                            // Affichage des messages d'erreur.
                            Module.CurrentItem.ThrowBusinessResult(vexc.BusinessResult);
                        }
                    }
                    else if (!EstEnFermeture)
                    {
                        // Validate runs before the recalculation test. An invalid entity stays in
                        // edit mode and is not recalculated.
                        bool isValid = Module.CurrentItem.Validate(System.Globalization.CultureInfo.CurrentCulture);

                        if (EmpruntRulesVisuel.ObtenirRecalculEcheancierNecessaire(Module.CurrentItem))
                        {
                            if (isValid)
                            {
                                // The edit is committed before the recalculation is queued, so the
                                // recalculation sees the saved values.
                                Module.CurrentItem.EndEdit();

                                // On declenche le recalcul de l'échéancier.
                                this.Dispatcher.BeginInvoke(
                                    new Action(delegate
                                    {
                                        // Recalcul échéancier.
                                        RecalculCommand.Execute(new object(), this);
                                    }),
                                    System.Windows.Threading.DispatcherPriority.Loaded);
                            }
                        }
                    }
                    else
                    {
                        // While closing, this change skips validation and recalculation entirely.
                        // The flag is then cleared, so only one tab change is skipped.
                        EstEnFermeture = false;
                    }
                }
        
                // This is not in a finally block. If anything above throws, the flag stays true
                // and later tab changes are ignored.
                EnChangementSelection = false;
            }
        }

        /// <summary>
        /// Gère le comportment lors du Double-click de la souris sur la grille d'échéancier.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void xGrilleEcheancier_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.xGrilleEcheancier.CurrentColumn == this.xTauxGrilleEcheancier)
            {
                // Si nous sommes en ModeConsultation, on passe en ModeModification.
                if (Module.CurrentItem.EditState == Data.EditState.None)
                {
                    Module.CurrentItem.BeginEdit();
                }

                Module.CurrentItem.GestionInteretsMultiples = true;
                // The tab switch is posted at Background priority. This lets the double-click and
                // grid processing finish first.
                this.Dispatcher.BeginInvoke(
                    new Action(delegate
                    {
                        this.xEmprunt.SelectedItem = this.xCapitalInterets;
                    }),
                    System.Windows.Threading.DispatcherPriority.Background);
            }
        }

        /// <summary>
        /// Action a effectuer quand un onglet est chargé.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void Onglet_Loaded(object sender, RoutedEventArgs e)
        {
            // On met le focus sur le premier champ.
            this.Dispatcher.BeginInvoke(
                new Action(FocaliserPremierChamp),
                System.Windows.Threading.DispatcherPriority.Loaded);
        }

        /// <summary>
        /// Action à exécuter lorsque la sélection est modifiée sur la grille des échéances.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void xGrilleEcheancier_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This mirrors the multi-selection count onto the entity. It relies on Module and
            // CurrentItem being set when the selection changes.
            this.Module.CurrentItem.NombreEcheancesSelectionnees = this.xGrilleEcheancier.SelectedItems.Count;
        }

        /// <summary>
        /// Action a effectuer quand un champ est chargé.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void Champ_Loaded(object sender, RoutedEventArgs e)
        {
            // Positionner le focus.
            FocaliserPremierChamp();
        }

        /// <summary>
        /// Empêcher la copie de l'échéance précédente lorsqu'il s'agit d'un statut.
        /// </summary>
        /// <param name="sender">L'objet ayant déclenché l'événement.</param>
        /// <param name="e">Paramètres associés à l'événement.</param>
        private void xGrilleEcheancier_PreviousDataValueCopying(object sender, Lanlavik.Windows.Controls.PreviousDataValueCopyingEventArgs e)
        {
            // L'évènement se produit lors d'un save d'une DataGrid (en edition).
            if (this.xGrilleEcheancier.CurrentColumn == this.xStatutEcheanceLookup)
            {
                // The column taken is the one before the current column. The row taken is two
                // after the previous item. For example, if the previous item is at index 3, row 5
                // is selected.
                int indexCurrent = this.xGrilleEcheancier.Columns.IndexOf(e.CurrentColumn) - 1;
                int indexPrevious = this.xGrilleEcheancier.Items.IndexOf(e.PreviousItem) + 2; // Echéance suivante.

                // This stays inside the grid: the target row must not be the last row, and the
                // column index must be above 0.
                if (indexPrevious < this.xGrilleEcheancier.Items.Count - 1 && indexCurrent > 0)
                {
                    e.LostFocusColumn = this.xGrilleEcheancier.Columns[indexCurrent];
                    this.xGrilleEcheancier.SelectedItem = this.xGrilleEcheancier.Items[indexPrevious];
                    this.xGrilleEcheancier.CurrentItem = this.xGrilleEcheancier.Items[indexPrevious];
                }
            }
        }
        #endregion XControl events
    }
}
