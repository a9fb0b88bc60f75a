/*
 * Handles the commands of a movement-consultation screen: moving between consultation periods, and
 * opening loan entry, loan repayment, contract repayment and fixed-asset entry from the selected
 * line. Each CanExecute handler reads the selection in ListeLigneConsultation.SelectedItems and,
 * for the loan and contract commands, checks it against an account interval configured for the
 * current DossierId. The Execute handlers for loans and contracts fetch the selected movement
 * through ObtenirMouvement and build an InfoAlimentationEcriture holding one pre-filled movement
 * line. They then resolve the fiscal year from the movement date and pass the data to
 * EmpruntFormManager or ContratFormManager. Business results along the way go through
 * CheckBusinessResult on the entity view.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Contrat;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    public abstract partial class ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView> : CFGIPItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, IVueModule, INotificationModule
        where TEntity : class
        where TEntityView : global::Lanlavik.Windows.Data.Internal.ViewBase<TEntity>
        where TFilterEntity : FiltreConsultationMvt
        where TFilterEntityView : global::Lanlavik.Windows.Data.Internal.ViewBase<TFilterEntity>
    {
        #region Commandes

        static void AfficherPeriodeSuivanteCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // The command is enabled only when a period exists after the end date of the current
            // consultation, so it turns off once the last period has been reached.
            e.CanExecute = e.EntityView.ExistePeriodeSuivante(e.EntityView.DateFinConsultation);
        }

        static void AfficherPeriodeSuivanteCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // Loads the following period into the current consultation through AjouterPeriode, in
            // the PeriodeSuivante loading mode.
            e.EntityView.AjouterPeriode(TypeChargementConsultationMvt.PeriodeSuivante, false);
        }

        public ViewCommand AfficherPeriodeConsultationSeuleCommand { get { return GetValue(AfficherPeriodeConsultationSeuleCommandProperty); } }

        static void AfficherPeriodeConsultationSeuleCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // Goes back to the consultation's own period, undoing any periods added by the
            // next-period command.
            e.EntityView.RevenirPeriodeConsultation();
        }

        /// <summary>
        /// Permet d'ouvrir la saisie d'emprunt pour la ligne sélectionnée
        /// </summary>
        public ViewCommand OuvrirSaisieEmpruntCommand { get { return GetValue(OuvrirSaisieEmpruntCommandProperty); } }

        /// <summary>
        /// Test de l'état active/inactive de la commande "Nouvelle Emprunt"
        /// </summary>
        static void OuvrirSaisieEmpruntCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // Loan entry is built from one movement, so selecting several lines disables the
            // command before any interval lookup is made.
            if (e.EntityView.ListeLigneConsultation.SelectedItems.Count > 1)
            {
                e.CanExecute = false;
                return;
            }
            // Loads, for the current dossier, the account interval registered under the code for
            // loan accounts eligible for automatic entry creation. The selected line's account is
            // tested against this interval below.
            BusinessResult<IntervalleCompte> res = e.EntityView.InstanceFor<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervallesDataProvider>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervallesDataProvider.Description).CodeVersIntervalle(e.EntityView.DossierId, IntervalleRules.CodeInterv_65_CptesEmpruntsCreatAutoSai);
            // A failed lookup, a missing interval or an interval with no range list all disable
            // the command.
            if (res.IsSuccess && res.Value != null && res.Value.ListeIntervalle != null)
            {
                foreach (var ligneCourante in e.EntityView.ListeLigneConsultation.SelectedItems)
                {
                    // A line qualifies only when it has an account, that account falls within the
                    // interval and it carries a credit amount. For example, an in-range account
                    // with a credit of 1000 enables the command, while the same account with only
                    // a debit (credit 0) disables it.
                    if (!string.IsNullOrEmpty(ligneCourante.Compte) && IntervalleRules.EstDansIntervalle(ligneCourante.Compte, res.Value) && ligneCourante.MontantCredit > 0)
                    {
                        e.CanExecute = true;
                        continue;
                    }
                    e.CanExecute = false;
                    return;
                }
            }
            else { e.CanExecute = false; }
        }

        /// <summary>
        /// Ouvre la fenêtre de saisie d'un emprunt.
        /// </summary>
        static void OuvrirSaisieEmpruntCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // When the screen was opened from an external application, the handler does nothing.
            if (!e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault())
            {
                // Fetches the selected movement; the error kind and resource given here are what
                // ObtenirMouvement uses to report a selection of several lines for this command.
                var res = e.EntityView.ObtenirMouvement(BusinessErrorKindsCompta.ConsultationMvt.PlusieursLignesSelectionneesOuvertureEmprunt, BusinessErrorResCompta.ConsultationMvt.PlusieursLignesSelectionneesOuvertureEmprunt);
                if (e.EntityView.CheckBusinessResult(res) && res.Value != null)
                {
                    // The fiscal year is taken from the movement date, the same date sent as the
                    // creation date; if no year covers that date the window is not opened.
                    var resExercice = e.EntityView.DonnerExerciceParDate(res.Value.Date.GetValueOrDefault(res.Value.Ecriture.DateCreation));
                    if (e.EntityView.CheckBusinessResult(resExercice) && resExercice.Value != null)
                    {
                        // When the movement has no date of its own, the entry's creation date is
                        // used instead, both here and for the fiscal-year lookup above.
                        InfoAlimentationEcriture infos = new InfoAlimentationEcriture()
                        {
                            Exercice = resExercice.Value.Code,
                            DateCreation = res.Value.Date.GetValueOrDefault(res.Value.Ecriture.DateCreation),
                            ListeInfoAlimentationMouvement = new List<InfoAlimentationMouvement>()
                        };
                        // A single movement line carries the account, label, number and credit
                        // amount (0 when the credit is null) into the loan entry window.
                        infos.ListeInfoAlimentationMouvement.Add(new InfoAlimentationMouvement());
                        infos.ListeInfoAlimentationMouvement[0].Compte = res.Value.Compte;
                        infos.ListeInfoAlimentationMouvement[0].Libelle = res.Value.Libelle;
                        infos.ListeInfoAlimentationMouvement[0].Montant = res.Value.MontantCredit.GetValueOrDefault();
                        infos.ListeInfoAlimentationMouvement[0].Numero = res.Value.Numero;
                        // Any failure returned when opening the loan entry window is reported
                        // through CheckBusinessResult.
                        e.EntityView.CheckBusinessResult(EmpruntFormManager.OuvrirSaisieEmprunt(infos));
                    }
                }
            }
        }

        /// <summary>
        /// Permet d'ouvrir la saisie de remboursement emprunt pour la ligne sélectionnée
        /// </summary>
        public ViewCommand OuvrirRembEmpruntCommand { get { return GetValue(OuvrirRembEmpruntCommandProperty); } }

        /// <summary>
        /// Test de l'état active/inactive de la commande "Saisie Remboursement Emprunt"
        /// </summary>
        static void OuvrirRembEmpruntCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // As for loan entry, a repayment is prepared from one movement, so selecting several
            // lines disables the command.
            if (e.EntityView.ListeLigneConsultation.SelectedItems.Count > 1)
            {
                e.CanExecute = false;
                return;
            }
            // Uses the interval registered under the code for accounts eligible for automatic loan
            // repayment, for the current dossier.
            BusinessResult<IntervalleCompte> res = e.EntityView.InstanceFor<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervallesDataProvider>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervallesDataProvider.Description).CodeVersIntervalle(e.EntityView.DossierId, IntervalleRules.CodeInterv_97_CptesRembtEmpruntAuto);
            // A failed lookup, a missing interval or no range list disables the command.
            if (res.IsSuccess && res.Value != null && res.Value.ListeIntervalle != null)
            {
                foreach (var ligneCourante in e.EntityView.ListeLigneConsultation.SelectedItems)
                {
                    // A repayment line must be a debit: an account within the interval with a
                    // debit above zero enables the command, and a credit-only line disables it.
                    if (!string.IsNullOrEmpty(ligneCourante.Compte) && IntervalleRules.EstDansIntervalle(ligneCourante.Compte, res.Value) && ligneCourante.MontantDebit > 0)
                    {
                        e.CanExecute = true;
                        continue;
                    }
                    e.CanExecute = false;
                    return;
                }
            }
            else { e.CanExecute = false; }
        }

        /// <summary>
        /// Ouvre la fenêtre de remboursement de l'emprunt sélectionné.
        /// </summary>
        static void OuvrirRembEmpruntCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // As with loan entry, nothing happens when the screen comes from an external
            // application.
            if (!e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault())
            {
                // With more than one selected line, a warning is shown and the handler stops
                // before fetching any movement.
                if (e.EntityView.ListeLigneConsultation.SelectedItems.HasMoreOneElement())
                {
                    DialogBox.ShowMessage(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Common.Messages.AvertRembEcheancePlusieursLignes"), MessageBoxButton.OK);
                    return;
                }
                var res = e.EntityView.ObtenirMouvement(BusinessErrorKindsCompta.ConsultationMvt.PlusieursLignesSelectionneesOuvertureRembEmprunt, BusinessErrorResCompta.ConsultationMvt.PlusieursLignesSelectionneesOuvertureRembEmprunt);
                if (e.EntityView.CheckBusinessResult(res) && res.Value != null)
                {
                    InfoAlimentationEcriture infos = new InfoAlimentationEcriture();
                    // The movement date is cast directly, so the movement must have a date; unlike
                    // loan entry there is no fallback to the entry's creation date.
                    infos.DateCreation = (DateTime)res.Value.Date;
                    infos.ListeInfoAlimentationMouvement = new List<InfoAlimentationMouvement>();
                    var mouvementCourant = new InfoAlimentationMouvement();
                    // The debit amount is cast directly and must be non-null; no label is passed
                    // for a repayment.
                    mouvementCourant.Montant = (decimal)res.Value.MontantDebit;
                    mouvementCourant.Numero = res.Value.Numero;
                    mouvementCourant.Compte = res.Value.Compte;
                    infos.ListeInfoAlimentationMouvement.Add(mouvementCourant);

                    // As in loan entry, the fiscal year comes from the movement date. If it
                    // cannot be found the window still opens, with Exercice left unset.
                    var resExercice = e.EntityView.ExerciceDataProvider.ChargerExerciceParDate(e.EntityView.DossierId, (DateTime)res.Value.Date);
                    if (e.EntityView.CheckBusinessResult(resExercice) && resExercice.Value != null) { infos.Exercice = resExercice.Value.Code; }

                    // The repayment window opens with the prepared movement, whether or not a
                    // fiscal year was set above.
                    EmpruntFormManager.OuvrirRemboursementEmprunt(infos);
                }
            }
        }

        /// <summary>
        /// Permet d'ouvrir la saisie de remboursement d'un contrat pour la ligne sélectionnée
        /// </summary>
        public ViewCommand OuvrirRembContratCommand { get { return GetValue(OuvrirRembContratCommandProperty); } }

        /// <summary>
        /// Test de l'état active/inactive de la commande "Saisie Remboursement Contrat"
        /// </summary>
        static void OuvrirRembContratCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // Selecting several lines disables the contract repayment command.
            if (e.EntityView.ListeLigneConsultation.SelectedItems.Count > 1)
            {
                e.CanExecute = false;
                return;
            }
            // Uses the interval registered under the code for loan accounts tied to leasing
            // contracts, for the current dossier.
            BusinessResult<IntervalleCompte> res = e.EntityView.InstanceFor<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervallesDataProvider>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervallesDataProvider.Description).CodeVersIntervalle(e.EntityView.DossierId, IntervalleRules.CodeInterv_47_CptesEmpruntPourCreditBail);
            // A failed lookup, a missing interval or no range list disables the command.
            if (res.IsSuccess && res.Value != null && res.Value.ListeIntervalle != null)
            {
                foreach (var ligneCourante in e.EntityView.ListeLigneConsultation.SelectedItems)
                {
                    // The line must have an account within that interval and a debit above zero,
                    // the same test as for loan repayment but against the leasing interval.
                    if (!string.IsNullOrEmpty(ligneCourante.Compte) && IntervalleRules.EstDansIntervalle(ligneCourante.Compte, res.Value) && ligneCourante.MontantDebit > 0)
                    {
                        e.CanExecute = true;
                        continue;
                    }
                    e.CanExecute = false;
                    return;
                }
            }
            else { e.CanExecute = false; }
        }

        /// <summary>
        /// Ouvre la fenêtre de remboursement du contrat sélectionné.
        /// </summary>
        static void OuvrirRembContratCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // There is no external-application check in this handler; the movement is fetched
            // directly, with errors specific to contract repayment.
            var res = e.EntityView.ObtenirMouvement(BusinessErrorKindsCompta.ConsultationMvt.PlusieursLignesSelectionneesOuvertureRembContrat, BusinessErrorResCompta.ConsultationMvt.PlusieursLignesSelectionneesOuvertureRembContrat);
            if (e.EntityView.CheckBusinessResult(res) && res.Value != null)
            {
                InfoAlimentationEcriture infos = new InfoAlimentationEcriture();
                // The movement date is cast directly, so the movement must have a date.
                infos.DateCreation = (DateTime)res.Value.Date;
                infos.ListeInfoAlimentationMouvement = new List<InfoAlimentationMouvement>();
                infos.ListeInfoAlimentationMouvement.Add(new InfoAlimentationMouvement());
                infos.ListeInfoAlimentationMouvement[0].Numero = res.Value.Numero;
                infos.ListeInfoAlimentationMouvement[0].Compte = res.Value.Compte;
                infos.ListeInfoAlimentationMouvement[0].Libelle = res.Value.Libelle;
                // A single movement line carries the number, account, label and debit amount (0
                // when the debit is null).
                infos.ListeInfoAlimentationMouvement[0].Montant = res.Value.MontantDebit.GetValueOrDefault();

                // The fiscal year is looked up from the movement date. When none is found the
                // window still opens, with Exercice unset.
                var resExercice = e.EntityView.ExerciceDataProvider.ChargerExerciceParDate(e.EntityView.DossierId, (DateTime)res.Value.Date);
                if (e.EntityView.CheckBusinessResult(resExercice) && resExercice.Value != null) { infos.Exercice = resExercice.Value.Code; }

                // The entity view is passed to the contract form manager along with the data, and
                // any failure in opening is reported through CheckBusinessResult.
                e.EntityView.CheckBusinessResult(ContratFormManager.OuvrirRemboursementContrat(infos, e.EntityView, true));
            }
        }

        /// <summary>
        /// Permet d'ouvrir la saisie d'immobilisation pour la ligne sélectionnée
        /// </summary>
        public ViewCommand OuvrirSaisieImmoCommand { get { return GetValue(OuvrirSaisieImmoCommandProperty); } }

        /// <summary>
        /// Test de l'état active/inactive de la commande "Nouvelle Immobilisation"
        /// </summary>
        static void OuvrirSaisieImmoCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // The command starts disabled and stays so when several lines are selected or when
            // neither condition below holds.
            e.CanExecute = false;
            if (e.EntityView.ListeLigneConsultation.SelectedItems.Count > 1)
            {
                return;
            }
            // Fixed-asset creation is only considered when interop is allowed or the web
            // fixed-asset module is active.
            if (ApplicationHelper.EstInteropAutorise || e.EntityView.SaisieImmobilisationHelper.EstModuleImmobilisationWebActif)
            {
                e.CanExecute = false;
                var listeParamSaisieImmo = new List<Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.ParametrageSaisieImmobilisation>();
                // Each selected line becomes one parameter set with its account, credit, debit and
                // first quantity; the selection check above leaves at most one.
                foreach (var ligneCourante in e.EntityView.ListeLigneConsultation.SelectedItems)
                {
                    listeParamSaisieImmo.Add(new Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.ParametrageSaisieImmobilisation()
                    {
                        Compte = ligneCourante.Compte,
                        MontantCredit = ligneCourante.MontantCredit,
                        MontantDebit = ligneCourante.MontantDebit,
                        Quantite = ligneCourante.Quantite1
                    });
                }
                // The helper decides from these parameters whether an asset can be created. If its
                // result fails CheckBusinessResult, the command stays disabled.
                var res = e.EntityView.SaisieImmobilisationHelper.EstCreationImmobilisationPossible(listeParamSaisieImmo);
                if (e.EntityView.CheckBusinessResult(res))
                {
                    e.CanExecute = res.Value;
                }
            }
        }

        #endregion
    }

}
