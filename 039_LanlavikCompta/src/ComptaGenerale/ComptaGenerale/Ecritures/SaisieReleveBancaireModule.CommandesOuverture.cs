/*
 * Handlers for the bank statement entry module's commands that open consultation screens: the
 * general ledger, the journal, the balance and the entry search. Each handler gathers its context
 * from the view's current operation, the bank account link or the fiscal year, loading each item
 * through a data provider obtained with InstanceFor. Every load result goes to
 * CheckBusinessResult, and the handler then tests IsSuccess and Value itself. When a key item such
 * as the account or the journal cannot be found, the handler returns without opening anything. A
 * missing fiscal year only leaves the consultation dates null. Rights are checked in only some
 * handlers: the general ledger, the journal via shortcut and the default balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Collections;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Module de saisie des relevés bancaires
    /// </summary>
    public partial class SaisieReleveBancaireModule : ReleveBancaireModuleBase, IFournisseurDonneesExercice
    {
        #region Commandes

        /// <summary>
        /// Exécute la commande.
        /// </summary>
        /// <param name="sender">Instigateur de la commande.</param>
        /// <param name="e">Paramètres.</param>
        private static void OuvrirGrandLivreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            // Without the general ledger consultation right, nothing is loaded and only the rights
            // error message is shown.
            if (ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Consultations.ConsultationGrandLivre))
            {
                // These nullable values stay null when their source cannot be found, and the
                // ledger context accepts them as null, except the account, which is required
                // further down.
                Guid? idCompte = null;
                DateTime? dateDebut = null;
                DateTime? dateFin = null;
                Guid? idMouvementApresLettrage = null;
                // Si on a un mouvement sur l'opération courante, on prend le compte du mouvement
                if (e.EntityView.CurrentItems.CurrentItem != null && e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
                {
                    // An account taken from the selected movement of the current operation wins
                    // over the bank account link tried below.
                    idCompte = e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId;
                    // This looks for the movement of the generated entry that matches the selected
                    // line, so the ledger can preselect it; a failed lookup only leaves the
                    // preselection empty and does not stop the command.
                    BusinessResult<Guid?> result = RecupererMouvementSurEcritureGeneree(e.EntityView.CurrentItems.CurrentItem, e.EntityView.CurrentItems.CurrentItem.ListeMouvement.CurrentItem);
                    if (result.IsSuccess)
                    {
                        // The value may still be null when the operation is not valid or no
                        // generated movement matches.
                        idMouvementApresLettrage = result.Value;
                    }
                }

                // Fallback when there is no selected movement or it has no account: use the
                // general account linked to the view's current bank account (CompteIdCourant) in
                // the current folder and fiscal year.
                if (GuidHelper.IsNullOrEmpty(idCompte))
                {
                    var resultAssociation = e.EntityView.InstanceFor<LienCompteCompteBancaireDataProvider>(LienCompteCompteBancaireDataProvider.Description).ObtenirLienCompteCompteBancaire(
                                                                    UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                                                                    e.EntityView.ExerciceId,
                                                                    e.EntityView.CompteIdCourant);
                    // The result is passed to CheckBusinessResult before its success is tested,
                    // and the fallback value is used only on success with a non-null link.
                    e.EntityView.CheckBusinessResult(resultAssociation);
                    if (resultAssociation.IsSuccess && resultAssociation.Value != null)
                    {
                        idCompte = resultAssociation.Value.CompteId;
                    }
                }

                // Cas où il n'y a pas de compte associé au relevé
                if (GuidHelper.IsNullOrEmpty(idCompte))
                {
                    // Neither the movement nor the bank account link gave an account, so the
                    // command ends silently with no message.
                    return;
                }

                // The account is loaded by id because the ledger context is keyed by the account
                // code string, not by the id.
                BusinessResult<Compte> resultCompte = e.EntityView.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(
                                                            UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                                                            e.EntityView.ExerciceId,
                                                            idCompte.Value);

                // As with the other loads, the result is checked before the code below tests it.
                e.EntityView.CheckBusinessResult(resultCompte);

                // A failed load, a missing account, missing base info or an empty account code all
                // stop the command, because the ledger could not be filtered on an account.
                if (!resultCompte.IsSuccess || resultCompte.Value == null
                    || resultCompte.Value.CompteInfosBase == null || String.IsNullOrEmpty(resultCompte.Value.CompteInfosBase.Compte))
                {
                    return;
                }

                // The fiscal year dates bound the ledger consultation; if the load fails, both
                // dates stay null and the ledger still opens.
                var resultExercice = e.EntityView.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(
                                                      UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                                                      e.EntityView.ExerciceId);

                e.EntityView.CheckBusinessResult(resultExercice);

                if (resultExercice.IsSuccess && resultExercice.Value != null)
                {
                    dateDebut = resultExercice.Value.DtDeb;
                    dateFin = resultExercice.Value.DtFin;
                }

                // The context carries the account code, the fiscal year range and the optional
                // movement to preselect, which is null when no generated movement was matched.
                ContexteInformationGL contexteInformationGL = new ContexteInformationGL(new ContexteConsultationGL()
                                                                                             {
                                                                                                 Compte = resultCompte.Value.CompteInfosBase.Compte,
                                                                                                 DateDebutConsultation = dateDebut,
                                                                                                 DateFinConsultation = dateFin,
                                                                                                 IdMouvementSelectionne = idMouvementApresLettrage
                                                                                             });

                ConsultationGLFormProxy.Instance.Show(contexteInformationGL);
            }
            else
            {
                // The message is given as a resource key, which DialogBox is expected to resolve
                // into the displayed text.
                DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireModuleErrors.MsgErreurDroit", MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Returns the id of the movement, in the entry generated for a bank statement operation,
        /// that corresponds to a movement shown on screen. It only queries the service when the
        /// operation has statement info whose state passes EstValide; otherwise it returns a result
        /// with a null Value. Among the loaded movements it takes the first with the same account
        /// and equal credit and debit. For example, a screen line on account A with debit 150 and
        /// credit 0 matches a generated movement on A with debit 150 and credit 0; if two such
        /// movements exist, the first one returned by the service wins.
        /// </summary>
        private static BusinessResult<Guid?> RecupererMouvementSurEcritureGeneree(EcritureUIView operation, MouvementUIView mouvement)
        {
            // A fresh result starts with a null Value, which is what callers get when nothing
            // matches.
            BusinessResult<Guid?> result = new BusinessResult<Guid?>();
            if (operation.InfosReleveBancaire != null && EtatOperationReleveBancaireHelper.EstValide(operation.InfosReleveBancaire.Etat))
            {
                BusinessResult<IEnumerable<Mouvement>> resultListeMouvement = ServiceProviderHelper<IReleveBancaireService>.Instance.ChargerListeMouvementEcritureAssocieOperation(operation.DossierId, operation.Id);
                // The service result is merged into the returned result, so a service failure
                // makes the caller's IsSuccess test fail.
                result.Merge(resultListeMouvement);
                if (result.IsSuccess && resultListeMouvement.Value != null)
                {
                    // Matching uses only the account and the two amounts, so lines on the same
                    // account with identical amounts cannot be told apart.
                    Mouvement mouvementGenere = resultListeMouvement.Value.Where(delegate (Mouvement mvt)
                                                                                      {
                                                                                          return GuidHelper.IsEqual(mvt.MvtInfosBase.CompteId, mouvement.CompteId)
                                                                                          && DecimalHelper.Equals(mvt.MvtInfosBase.MontantCredit, mouvement.MontantCredit)
                                                                                          && DecimalHelper.Equals(mvt.MvtInfosBase.MontantDebit, mouvement.MontantDebit);
                                                                                      }).FirstOrDefault();

                    if (mouvementGenere != null)
                    {
                        // Only the id is returned, which is all the ledger context needs to select
                        // the row.
                        result.Value = mouvementGenere.Id;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Commande de la propriété d'affichage de l'ouverture des journaux : gère le lancement du module.
        /// </summary>
        public ViewCommand OuvrirJournalViaRaccourciCommand
        {
            // The command object is held in a registered property value and read back through
            // GetValue.
            get { return GetValue(OuvrirJournalViaRaccourciCommandProperty); }
        }

        /// <summary>
        /// Exécute la commande.
        /// </summary>
        /// <param name="sender">Instigateur de la commande.</param>
        /// <param name="e">Paramètres.</param>
        private static void OuvrirJournalViaRaccourciCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            // Rights are checked first; without the journal consultation right, the error message
            // is shown whatever the selection.
            if (ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Consultations.ConsultationJournaux))
            {
                // A current operation is needed because its JournalId picks the journal; without
                // one, the user is told that no journal is specified.
                if (e.EntityView != null && e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null)
                {
                    // The journal is loaded to get its code, which the journal consultation
                    // context uses instead of the id.
                    var resultJournal = e.EntityView.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ChargerJournal(
                                           UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                                           e.EntityView.ExerciceId,
                                           e.EntityView.CurrentItems.CurrentItem.JournalId);

                    e.EntityView.CheckBusinessResult(resultJournal);
                    // A failed or empty load ends the command after CheckBusinessResult, without a
                    // separate message.
                    if (resultJournal.IsSuccess && resultJournal.Value != null)
                    {
                        // Unlike OuvrirJournalCommand, this shortcut uses the view's date filter
                        // rather than the fiscal year bounds.
                        ContexteInformationJnl contexteInformation = new ContexteInformationJnl(new ContexteConsultationJnl()
                        {
                            Journal = resultJournal.Value.Code,
                            DateDtConsultation = e.EntityView.FiltreDateDebut,
                            DateFinConsultation = e.EntityView.FiltreDateFin
                        });

                        ConsultationJournalFormProxy.Instance.Show(contexteInformation);
                    }
                }
                else
                {
                    DialogBox.ShowMessage("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.MsgAucunJnlSpecifie", MessageBoxButton.OK);
                }
            }
            else
            {
                DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireModuleErrors.MsgErreurDroit", MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Commande de la propriété d'affichage de l'ouverture des journaux : gère le lancement du module.
        /// </summary>
        public ViewCommand OuvrirJournalCommand
        {
            // The command object is read back through GetValue like the other commands.
            get { return GetValue(OuvrirJournalCommandProperty); }
        }

        /// <summary>
        /// Exécute la commande.
        /// </summary>
        /// <param name="sender">Instigateur de la commande.</param>
        /// <param name="e">Paramètres.</param>
        private static void OuvrirJournalCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            // This handler checks no rights, and it takes the journal from the bank account link
            // rather than from the current operation.
            Guid? idJournal = null;
            DateTime? dateDebut = null;
            DateTime? dateFin = null;

            var resultAssociation = e.EntityView.InstanceFor<LienCompteCompteBancaireDataProvider>(LienCompteCompteBancaireDataProvider.Description).ObtenirLienCompteCompteBancaire(
                                                            UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                                                            e.EntityView.ExerciceId,
                                                            e.EntityView.CompteIdCourant);
            // The link result is checked first, and the journal id is kept only if the load
            // succeeded and returned a link.
            e.EntityView.CheckBusinessResult(resultAssociation);
            if (resultAssociation.IsSuccess && resultAssociation.Value != null)
            {
                idJournal = resultAssociation.Value.JournalId;
            }

            if (GuidHelper.IsNullOrEmpty(idJournal))
            {
                // No journal is linked to the current bank account, so the command ends silently.
                return;
            }

            var resultJournal = e.EntityView.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ChargerJournal(
                                    UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                                    e.EntityView.ExerciceId,
                                    idJournal.Value);

            e.EntityView.CheckBusinessResult(resultJournal);

            // Without a loaded journal there is no code to consult, so the command stops here.
            if (!resultJournal.IsSuccess || resultJournal.Value == null)
            {
                return;
            }

            // The fiscal year bounds the consultation; on failure the journal opens with null
            // dates.
            var resultExercice = e.EntityView.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(
                                                  UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                                                  e.EntityView.ExerciceId);

            e.EntityView.CheckBusinessResult(resultExercice);

            if (resultExercice.IsSuccess && resultExercice.Value != null)
            {
                dateDebut = resultExercice.Value.DtDeb;
                dateFin = resultExercice.Value.DtFin;
            }

            // The journal is identified by its code, and the period is the whole fiscal year when
            // it could be loaded.
            ContexteInformationJnl contexteInformation = new ContexteInformationJnl(new ContexteConsultationJnl()
            {
                Journal = resultJournal.Value.Code,
                DateDtConsultation = dateDebut,
                DateFinConsultation = dateFin
            });

            ConsultationJournalFormProxy.Instance.Show(contexteInformation);
        }

        /// <summary>
        /// Commande de la propriété d'affichage de l'ouverture de la balance : gère le lancement du module.
        /// </summary>
        public ViewCommand OuvrirBalanceCommand
        {
            // The command object is read back through GetValue like the other commands.
            get { return GetValue(OuvrirBalanceCommandProperty); }
        }

        /// <summary>
        /// Exécute la commande.
        /// </summary>
        /// <param name="sender">Instigateur de la commande.</param>
        /// <param name="e">Paramètres.</param>
        private static void OuvrirBalanceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            // This handler checks no rights and needs no selection; only the fiscal year dates
            // feed the balance.
            DateTime? dateDebut = null;
            DateTime? dateFin = null;
            var resultExercice = e.EntityView.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(
                                                  UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                                                  e.EntityView.ExerciceId);

            e.EntityView.CheckBusinessResult(resultExercice);

            // Dates stay null when the fiscal year cannot be loaded, and the balance still opens.
            if (resultExercice.IsSuccess && resultExercice.Value != null)
            {
                dateDebut = resultExercice.Value.DtDeb;
                dateFin = resultExercice.Value.DtFin;
            }

            // The balance context holds only the period, with no account or journal filter.
            ContexteInformationBal contexteInformationBal = new ContexteInformationBal(new ContexteConsultationBal()
                                                                                         {
                                                                                             DateDebutConsultation = dateDebut,
                                                                                             DateFinConsultation = dateFin
                                                                                         });

            ConsultationBalanceFormProxy.Instance.Show(contexteInformationBal);
        }
        /// <summary>
        /// Commande de la propriété d'affichage de l'ouverture de la balance : gère le lancement du module.
        /// </summary>
        public ViewCommand OuvrirBalanceParDefautCommand
        {
            // The command object is read back through GetValue like the other commands.
            get { return GetValue(OuvrirBalanceParDefautCommandProperty); }
        }

        /// <summary>
        /// Exécute la commande.
        /// </summary>
        /// <param name="sender">Instigateur de la commande.</param>
        /// <param name="e">Paramètres.</param>
        private static void OuvrirBalanceParDefautCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            if (ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Consultations.ConsultationBalance))
            {
                // Unlike OuvrirBalanceCommand, Show is called with no context, so no fiscal year
                // dates are passed.
                ConsultationBalanceFormProxy.Instance.Show();
            }
            else
            {
                DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Ecritures.SaisieReleveBancaireModuleErrors.MsgErreurDroit", MessageBoxButton.OK);
            }
        }
        /// <summary>
        /// Commande de la propriété d'affichage de l'ouverture de la recherche d'écritures : gère le lancement du module.
        /// </summary>
        public ViewCommand OuvrirRechercheEcrituresCommand
        {
            get { return GetValue(OuvrirRechercheEcrituresCommandProperty); }
        }

        /// <summary>
        /// Exécute la commande.
        /// </summary>
        /// <param name="sender">Instigateur de la commande.</param>
        /// <param name="e">Paramètres.</param>
        private static void OuvrirRechercheEcrituresCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            // The context is created before the load so that it can be passed even when the fiscal
            // year dates cannot be set.
            ContexteConsultationRechEcri contexteConsultation = new ContexteConsultationRechEcri();
            var resultExercice = e.EntityView.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(
                                                  UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                                                  e.EntityView.ExerciceId);

            e.EntityView.CheckBusinessResult(resultExercice);

            // Only a successful, non-null fiscal year fills the search period; otherwise the
            // search opens with the context left as constructed.
            if (resultExercice.IsSuccess && resultExercice.Value != null)
            {
                contexteConsultation.DateDebutConsultation = resultExercice.Value.DtDeb;
                contexteConsultation.DateFinConsultation = resultExercice.Value.DtFin;
            }
            ContexteInformationRechEcri contexteInformationRechEcri = new ContexteInformationRechEcri(contexteConsultation);

            ConsultationRechEcriFormProxy.Instance.Show(contexteInformationRechEcri);
        }
        /// <summary>
        /// Vérifie si la colonne a une position pour executer la colonne {RecopieColonneCommand}
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">SaisieReleveBancaireClient</param>
        private static void RecopieColonneCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieReleveBancaireModule> e)
        {
            // Whether the column copy can run depends only on DonneAutorisationModifierMouvement,
            // which receives the view itself as its argument.
            e.CanExecute = e.EntityView.DonneAutorisationModifierMouvement(e.EntityView);
        }

        /// <summary>
        /// Commande de recopie de la colonne.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.IsReadOnly")]
        [DependOn("CurrentItems.SelectionState")]
        public ViewCommand RecopieColonneCommand
        {
            // The DependOn attributes name the current position, the current item's read-only flag
            // and the selection state as the paths this command depends on, matching the inputs of
            // its CanExecute check.
            get { return GetValue(RecopieColonneCommandProperty); }
        }
        #endregion Commandes
    }
}
