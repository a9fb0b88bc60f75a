using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// implementation des commandes
    /// </summary>
    public partial class ConsultationBalanceModule
    {
        #region Commandes

        /// <summary>
        /// Commande pour ouvrir l'écran de consultation des comptes
        /// </summary>
        [Lanlavik.Data.DependOn("EstAutoriseConsultBal")]
    public Lanlavik.Windows.Input.ViewCommand OuvrirConsultationBalCommand
        {
            get { return GetValue(OuvrirConsultationBalCommandProperty); }
        }
        /// <summary>
        /// Contrôle sur la commande pour ouvrir l'écran de consultation des comptes
        /// </summary>
        private static void OuvrirConsultationBalCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationBalanceModule> e)
        {
            e.CanExecute = e.EntityView.EstAutoriseConsultBal;
        }
        /// <summary>
        /// Ouverture de l'écran de consultation des comptes
        /// </summary>
        private static void OuvrirConsultationBalCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            // Any pending comment edit is saved first; when that returns false, the screen is not
            // opened.
            if (e.EntityView.SauvegardeCommentaireSiModification())
            {            
                ContexteInformationBal contexte = new ContexteInformationBal(new ContexteConsultationBal());
                // Only the standard window type and the work periods are passed here; the
                // supplier, customer and review screens also receive the consultation dates.
                contexte.Parametre.TypeFenetreBal = TypeFenetreBal.BalancePrincipale;
                // The period list is deep-copied so the opened screen can change its own list
                // without touching this module's filters.
                contexte.Parametre.ListePeriodeTravail = CloneableManager.DeepCopy(e.EntityView.Filtres.ListePeriodeTravail);
                UIFormProxy<ConsultationBalanceFormProxy>.Instance.Show(contexte);
            }
        }

        [Lanlavik.Data.DependOn("EstAutoriseConsultBal")]
        public Lanlavik.Windows.Input.ViewCommand OuvrirConsultationBalFourCommand
        {
            get { return GetValue(OuvrirConsultationBalFourCommandProperty); }
        }
        /// <summary>
        /// Contrôle sur la commande pour ouvrir l'écran de consultation des comptes
        /// </summary>
        private static void OuvrirConsultationBalFourCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationBalanceModule> e)
        {
            e.CanExecute = e.EntityView.EstAutoriseConsultBal;
        }
        /// <summary>
        /// Ouverture de l'écran de consultation des comptes
        /// </summary>
        private static void OuvrirConsultationBalFourCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            if (e.EntityView.SauvegardeCommentaireSiModification())
            {
                ContexteInformationBal contexte = new ContexteInformationBal(new ContexteConsultationBal());

                // The consultation start and end dates are handed over so the supplier balance
                // opens on the same range as this screen.
                contexte.Parametre.DateDebutConsultation = e.EntityView.Filtres.DtConsultationDebut;
                contexte.Parametre.DateFinConsultation = e.EntityView.Filtres.DtConsultationFin;
                contexte.Parametre.ListePeriodeTravail = CloneableManager.DeepCopy(e.EntityView.Filtres.ListePeriodeTravail);

                UIFormProxy<ConsultationBalFourFormProxy>.Instance.ShowBalFourAvecParam(contexte);
            }
        }

        [Lanlavik.Data.DependOn("EstAutoriseConsultBal")]
        public Lanlavik.Windows.Input.ViewCommand OuvrirConsultationBalClientCommand
        {
            get { return GetValue(OuvrirConsultationBalClientCommandProperty); }
        }
        /// <summary>
        /// Contrôle sur la commande pour ouvrir l'écran de consultation des comptes
        /// </summary>
        private static void OuvrirConsultationBalClientCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationBalanceModule> e)
        {
            e.CanExecute = e.EntityView.EstAutoriseConsultBal;
        }
        /// <summary>
        /// Ouverture de l'écran de consultation des comptes
        /// </summary>
        private static void OuvrirConsultationBalClientCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            if (e.EntityView.SauvegardeCommentaireSiModification())
            {
                ContexteInformationBal contexte = new ContexteInformationBal(new ContexteConsultationBal());

                // The customer balance receives the same date range and a separate copy of the
                // periods.
                contexte.Parametre.DateDebutConsultation = e.EntityView.Filtres.DtConsultationDebut;
                contexte.Parametre.DateFinConsultation = e.EntityView.Filtres.DtConsultationFin;
                contexte.Parametre.ListePeriodeTravail = CloneableManager.DeepCopy(e.EntityView.Filtres.ListePeriodeTravail);
                UIFormProxy<ConsultationBalClientFormProxy>.Instance.ShowBalClientAvecParam(contexte);
            }
        }

        /// <summary>
        /// Commande pour ouvrir l'écran de consultation des comptes en mode visa Révision
        /// </summary>
        [Lanlavik.Data.DependOn("EstAutoriseConsultBal")]
    public Lanlavik.Windows.Input.ViewCommand OuvrirConsultationBalRevisionCommand
        {
            get { return GetValue(OuvrirConsultationBalRevisionCommandProperty); }
        }
        /// <summary>
        /// Contrôle sur la commande pour ouvrir l'écran de consultation des comptes en mode visa Révision
        /// </summary>
        private static void OuvrirConsultationBalRevisionCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationBalanceModule> e)
        {
            e.CanExecute = e.EntityView.EstAutoriseConsultBal;
        }
        /// <summary>
        /// Ouverture de l'écran de consultation des comptes en mode visa Révision
        /// </summary>
        private static void OuvrirConsultationBalRevisionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            if (!e.EntityView.SauvegardeCommentaireSiModification())
            {
                return;
            }
            ContexteInformationBal contexte = new ContexteInformationBal(new ContexteConsultationBal());

            // The review screen receives the same range and periods as the other balance screens.
            contexte.Parametre.DateDebutConsultation = e.EntityView.Filtres.DtConsultationDebut;
            contexte.Parametre.DateFinConsultation = e.EntityView.Filtres.DtConsultationFin;
            contexte.Parametre.ListePeriodeTravail = CloneableManager.DeepCopy(e.EntityView.Filtres.ListePeriodeTravail);
            UIFormProxy<ConsultationBalRevisionFormProxy>.Instance.ShowBalRevisionAvecParam(contexte);
        }

        #region SupervisionCpt

        /// <summary>
        /// Commande de Supervision compte
        /// </summary>
        [Lanlavik.Data.DependOn("DroitSupervision")]
        [Lanlavik.Data.DependOn("PossedeVisaIsarevise")]
        [Lanlavik.Data.DependOn("CurrentItem.Comptes.CurrentPosition")]
        public Lanlavik.Windows.Input.ViewCommand SuperviserCptCommand
        {
            get { return GetValue(SuperviserCptCommandProperty); }
        }
        /// <summary>
        /// Contrôle sur la commande de Supervision compte
        /// </summary>
        private static void SuperviserCptCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationBalanceModule> e)
        {
            // Sub-total lines are never supervised; a null EstLigneSousTotal counts as an ordinary
            // account. An account that already has the reviewed visa cannot be supervised either.
            e.CanExecute =
                e.EntityView.CurrentItem.Comptes.CurrentItem != null
                && !e.EntityView.CurrentItem.Comptes.CurrentItem.EstLigneSousTotal.GetValueOrDefault()
                && e.EntityView.DroitSupervision
                && !e.EntityView.PossedeVisaIsarevise;
        }
        /// <summary>
        /// Supervision du compte
        /// </summary>
        private static void SuperviserCptCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            if (e.EntityView.SauvegardeCommentaireSiModification())
            {
                e.EntityView.EstSupervision = true;
                // Exactly one selected account outside sub-totals leads to visa selection in
                // supervision mode.
                if (e.EntityView.ComptesSelectedItemsHorsSousTotal.HasOnlyOneElement())
                {
                    e.EntityView.SauvegardeCommentaireSiModification();
                    e.EntityView.SelectionnerVisa();
                }
                else if (e.EntityView.ComptesSelectedItemsHorsSousTotal.HasMoreOneElement())
                {
                    e.EntityView.EstSupervision = false;
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region Command Tout sélectionner
        /// <summary>
        /// Evenement lors de la sélection de toutes les lignes(permet de rajouter le comportement de la sélection au niveau du client
        /// </summary>
        public event EventHandler<EventArgs> OnSelectionnerToutesLesLignes;

        /// <summary>
        /// Commande Selectionner
        /// </summary>
        public Lanlavik.Windows.Input.ViewCommand ToutSelectionnerCommand
        {
            get { return GetValue(ToutSelectionnerCommandProperty); }
        }
        /// <summary>
        /// Sélection de la totalité des comptes ou désélection DE la totalité des comptes
        /// </summary>
        private static void ToutSelectionnerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            // isSelected is true when some filtered accounts are still unselected, so the command
            // selects every account; when all of them already are, it clears every selection
            // instead. For example, 3 of 5 selected selects all 5, and 5 of 5 selected deselects
            // all 5.
            var isSelected = e.EntityView.CurrentItem.Comptes.SelectedItems.Count != e.EntityView.CurrentItem.Comptes.FilteredCount;

            //si la balance n'est pas sélectionnée dans sa totalité et qu'elle ne contient qu'un seul compte, la sélection est déléguée au client
            if (isSelected)
            {
                // With exactly one filtered account not yet selected, selection goes through the
                // client handler instead of the loop below.
                if (e.EntityView.CurrentItem.Comptes.FilteredCount.Equals(1))
                {
                    e.EntityView.OnSelectionnerToutesLesLignes(sender, e);
                    // Returning here keeps the loop from also changing IsSelected on that single
                    // account.
                    return;
                }
            }
            //sélection de l'ensemble des comptes de la balance sauf si désélection de la totalité où alors déselection de l'ensemble des comptes de la balance
            foreach (var compteBal in e.EntityView.CurrentItem.Comptes)
                compteBal.IsSelected = isSelected;
        }
        #endregion

        #region Virements comptes à comptes
        /// <summary>
        /// Commande Virement Cpt à Cpt
        /// </summary>
        [Lanlavik.Data.DependOn("CurrentItem.Comptes.CurrentPosition")]
        public Lanlavik.Windows.Input.ViewCommand VirementCptACptCommand
        {
            get { return GetValue(VirementCptACptCommandProperty); }
        }

        /// <summary>
        /// Contrôle sur la commande Virement Cpt à Cpt
        /// </summary>
        private static void VirementCptACptCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationBalanceModule> e)
        {
            // A transfer needs a current account that is not a sub-total line.
            e.CanExecute = e.EntityView.CurrentItem.Comptes.CurrentItem != null
                    && !e.EntityView.CurrentItem.Comptes.CurrentItem.EstLigneSousTotal.GetValueOrDefault();

            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Collaboratif)
            {
                e.CanExecute = EstDroitSaisieCollaboratif;
            }
        }

        /// <summary>
        /// Virement cpt à cpt
        /// </summary>
        private static void VirementCptACptCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            // A transfer runs from exactly one account; zero or several selected accounts outside
            // sub-totals show the warning below.
            if (e.EntityView.ComptesSelectedItemsHorsSousTotal.HasOnlyOneElement())
            {
                BusinessResult<VirmtMvtSurCptContexte> result = e.EntityView.ObtenirContexteVmrtCpt();

                // The dialog opens only when the business result passes its check and actually
                // carries a context.
                if (e.EntityView.CheckBusinessResult(result) && result.Value != null)
                {
                    DialogResult diag = UIFormProxy<VirementMvtsFormProxy>.Instance.OuvrirModale(result.Value);
                    // Incoming messages are processed only after the user confirms the transfer
                    // with OK; a cancelled dialog changes nothing here.
                    if (diag.Equals(DialogResult.OK))
                    {
                        e.EntityView.TraiterMessagesRecus();
                    }
                }
            }
            else
            {
                Lanlavik.Windows.DialogBox.Warning(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.VirmtMvtSurCptErrors.PlusieursCptBal"));
            }
        }
        #endregion

        #region Viser déviser
        /// <summary>
        /// Commande de changement d'état du visa avec commentaire
        /// </summary>
        [Lanlavik.Data.DependOn("DisponibiliteVisa")]
        [Lanlavik.Data.DependOn("PossedeVisaIsarevise")]
        public Lanlavik.Windows.Input.ViewCommand ViserDeviserCptCommand
        {
            get { return GetValue(ViserDeviserCptCommandProperty); }
        }
        /// <summary>
        /// Contrôle sur la commande de changement d'état du visa avec commentaire
        /// </summary>
        private static void ViserDeviserCptCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationBalanceModule> e)
        {
            // Signing off requires write access to the visa, a current account that is not a
            // sub-total line, and no existing reviewed visa.
            e.CanExecute = e.EntityView.DisponibiliteVisa.Equals(RightType.Update)
                            && e.EntityView.CurrentItem.Comptes.CurrentItem != null
                            && !e.EntityView.CurrentItem.Comptes.CurrentItem.EstLigneSousTotal.GetValueOrDefault()
                            && !e.EntityView.PossedeVisaIsarevise;

            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Collaboratif)
            {
                // In multi-firm mode, collaborative entry rights are required on top of the
                // conditions above.
                e.CanExecute = EstDroitSaisieCollaboratif && e.CanExecute;
            }
        }
        /// <summary>
        /// Changement de l'état du visa
        /// </summary>
        private static void ViserDeviserCptCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationBalanceModule> e)
        {
            if (e.EntityView.SauvegardeCommentaireSiModification())
            {
                List<CompteConsultationBalanceUIView> comptes = e.EntityView.ComptesSelectedItemsHorsSousTotal;
                // With no selected accounts outside sub-totals, nothing happens, and no message is
                // shown.
                if (comptes.HasElement())
                {
                    //le visa est impossible en mode gestion
                    if (e.EntityView.Filtres.ModeFiscalGestion is Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.ModeFiscalGestion.Gestion)
                    {
                        DialogBox.ShowMessage(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.VisaImpossibleModeGestion"));
                        return;
                    }

                    //si plusieurs comptes sont sélectionnés
                    if (comptes.HasMoreOneElement())
                    {
                        // Several accounts are signed off or reverted together, without going
                        // through single-visa selection.
                        e.EntityView.ViserDeviserCptMultiples();
                    }
                    else
                    {
                        // A single account goes through visa selection, where the comment can be
                        // entered.
                        e.EntityView.SelectionnerVisa();
                    }
                }
            }
        }
        #endregion

        #region Pour l'ajout du commentaire
        /// <summary>
        /// Commande pour ajouter un commentaire à un compte
        /// </summary>
        [Lanlavik.Data.DependOn("CurrentItem.Comptes.CurrentPosition")]
        public Lanlavik.Windows.Input.ViewCommand AjouterCommentaireCommand
        {
            get { return GetValue(AjouterCommentaireCommandProperty); }
        }
        /// <summary>
        /// Contrôle sur la commande pour ajouter un commentaire à un compte
        /// </summary>
        private static void AjouterCommentaireCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationBalanceModule> e)
        {
            // Comments attach to ordinary accounts only, never to sub-total lines.
            e.CanExecute = e.EntityView.CurrentItem.Comptes.CurrentItem != null
                && !e.EntityView.CurrentItem.Comptes.CurrentItem.EstLigneSousTotal.GetValueOrDefault();
        }

        #endregion
        #endregion
    }

}
