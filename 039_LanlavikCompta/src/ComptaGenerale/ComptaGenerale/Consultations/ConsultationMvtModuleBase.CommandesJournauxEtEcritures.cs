using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

using Guid = System.Guid;

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.CFGIP.Common.Modules;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures;
using System.Windows;
using IwWf = Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary><inheritdoc cref="Lanlavik.Compta.ComptaGenerale.Transverses.Vues.IVueModule" select="member(summary)" /></summary>
    public abstract partial class ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView> :
        CFGIPItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView>,
        IVueModule, INotificationModule
        where TEntity : class
        where TEntityView : ViewBase<TEntity>
        where TFilterEntity : FiltreConsultationMvt
        where TFilterEntityView : ViewBase<TFilterEntity>
    {
        #region Propriétés

        #region ConsultationMvtCommand
        /// <summary>
        /// La commande de virer un mouvement sur journal
        /// </summary>
        private static void OuvrirVirementJournalCommand_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            List<LigneConsultationMvtUIView> listeMouvement = e.EntityView.ObtenirMouvements();
            // Verification s'il y a des lignes seletionnes
            e.CanExecute = listeMouvement.HasElement();

            //FT.47283 : Désactivation des fonctions de virements en mode Collaboratif
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Collaboratif)
            {
                // In collaborative mode the collaborative entry right is ANDed in, so it can only
                // disable the command, never enable it when no movement is selected.
                e.CanExecute = EstDroitSaisieCollaboratif && e.CanExecute;
            }
        }

        /// <inheritdoc />
        public ViewCommand OuvrirVirementJournalCommand
        {
            get { return GetValue<ViewCommand>(OuvrirVirementJournalCommandProperty); }
        }

        private static void OuvrirVirementJournalCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // A missing value counts as internal use, so the save and transfer go ahead.
            bool vraiSi_EstUnPassageParApplicationExterne = e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault();

            //Si c'est un passage via BO on sauvegarede pas les mouvements
            if (!vraiSi_EstUnPassageParApplicationExterne)
            {
                // Pending edits are saved first; if SauvegardeSiModification returns false,
                // nothing else runs and no transfer window opens.
                if (e.EntityView.SauvegardeSiModification())
                {
                    List<LigneConsultationMvtUIView> listeMouvement = e.EntityView.ObtenirMouvements();

                    VirmtMvtSurJournalUIContexte contexteUI = new VirmtMvtSurJournalUIContexte { Key = Guid.NewGuid() };
                    contexteUI.DossierId = UIContextBase<EntreeComptaUIContext>.GetContext(e.EntityView).DossierId;

                    //Controle des exercices
                    IEnumerable<Guid> listeExercice = listeMouvement.Select(mvt => mvt.Ecriture.ExerciceId);

                    if (e.EntityView.CheckBusinessResult(VrmtMvtBaseRules.VerifierListeExercices(listeExercice)))
                    {
                        //Controle des journaux
                        IEnumerable<string> listeJournaux = listeMouvement.Select(mvt => mvt.Journal);
                        if (e.EntityView.CheckBusinessResult(VirmtMvtJnlRules.VerifierListeJournaux(listeJournaux)))
                        {
                            // Only element 0 is read, for both the exercise and the journal; this
                            // relies on VerifierListeExercices and VerifierListeJournaux having
                            // passed, and the queries are lazy, so each ElementAt re-enumerates
                            // listeMouvement from its start.
                            contexteUI.ExerciceId = listeExercice.ElementAt(0);

                            //On récupère le journal
                            var journalBR = e.EntityView.JournalDataProvider.ChargerJournal(e.EntityView.DossierId, contexteUI.ExerciceId, listeJournaux.ElementAt(0));
                            if (e.EntityView.CheckBusinessResult(journalBR))
                            {
                                // Several selected movements can belong to the same entry, so
                                // entries are de-duplicated by EcritureId; each keeps the
                                // DateModification of the first movement seen for that entry.
                                contexteUI.ListeEcritureId = DistinctBy(listeMouvement.Select(mvt => new EcritureLegerePourVrmt() { EcritureId = mvt.EcritureId, DtDerniereModif = mvt.Ecriture.DateModification }), ecriLg => ecriLg.EcritureId).ToList();
                                contexteUI.JournalId = journalBR.Value.Id;

                                IwWf.DialogResult retourFenetre = UIFormProxy<SaisieVirmtMvtSurJournalFormProxy>.Instance.ShowSaisieVirMvtSurJnl(contexteUI);

                                //Suppression des messages dans le cas de l'annulation
                                if (retourFenetre == IwWf.DialogResult.Cancel)
                                {
                                    // Messages received while the transfer window was open are
                                    // processed only on Cancel; on any other result they are left
                                    // as they are here.
                                    e.EntityView.TraiterMessagesRecus();
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region OuvrirConsultationJnlCommand
        /// <inheritdoc />
        public ViewCommand OuvrirConsultationJnlCommand
        {
            get { return GetValue<ViewCommand>(OuvrirConsultationJnlCommandProperty); }
        }

        private static void OuvrirConsultationJnlCommandProperty_Execute(object sender,
                                                                         ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // Opened from an external application, the command does nothing: no save and no
            // navigation.
            bool estPassageDepuisApplicationExterne = e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault();

            //Si c'est un passage via BO on sauvegarede pas les mouvements
            if (!estPassageDepuisApplicationExterne)
            {
                // The right is checked before saving, so a user without consultation rights never
                // triggers a save through this command.
                if (Lanlavik.Compta.ComptaGenerale.Transverses.Droits.ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationJournaux))
                {
                    //on sauvegarde uniquement les modifs si on a les droits
                    if (e.EntityView.SauvegardeSiModification())
                    {
                        //récupération du contexte d'appel de la consultation
                        var contexte = e.EntityView.InitContexteOuvrirJnlCommand();
                        if (contexte == null)
                        {
                            //Afficher questionnaire sans contexte
                            UIFormProxy<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationJournalFormProxy>.Instance.Show();
                        }
                        else
                        {
                            //Afficher questionnaire avec contexte
                            UIFormProxy<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationJournalFormProxy>.Instance.Show(contexte);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Création du contexte de navigation vers la consultation des mouvements du journal
        /// </summary>
        /// <returns></returns>
        protected virtual ContexteInformationJnl InitContexteOuvrirJnlCommand()
        {
            //Vérification que la recherche a déjà été faite au moins une fois: si non le contexte est null, il ne faut pas passer de contexte (ouvrir écran vide)
            if (this.DernierFiltreApplique == null)
            {
                // No search has been run yet, so there are no dates or journal to pass on; the
                // caller then opens the journal consultation empty.
                return null;
            }

            ContexteConsultationJnl contexteConsultation = new ContexteConsultationJnl
            {
                Journal = null,
                DateDtConsultation = null,
                DateFinConsultation = null
            };

            //On ne peut faire que la consultation d'un journal 
            if (this.ListeLigneConsultation.CurrentItem != null)
            {
                // Only the current line's journal is passed, even when several lines are selected,
                // because the consultation shows one journal.
                contexteConsultation.Journal = this.ListeLigneConsultation.CurrentItem.Journal;
            }

            // Dates and situation period come from the loading filter, not from the grid; if it is
            // null, the context keeps null dates and still carries the journal.
            var filtreChargementControleur = this.CreerInstanceFiltrePourChargement();
            if (filtreChargementControleur != null)
            {
                contexteConsultation.DateDtConsultation = filtreChargementControleur.DateDebut;
                contexteConsultation.DateFinConsultation = filtreChargementControleur.DateFin;
                contexteConsultation.PeriodeSituationId = filtreChargementControleur.PeriodeSituationId;
            }

            //Création du contexte
            ContexteInformationJnl contexteInfo = new ContexteInformationJnl(contexteConsultation);
            return contexteInfo;
        }
        #endregion

        #region OuvrirJournalViaRaccourci

        /// <inheritdoc />
        public ViewCommand OuvrirJournalViaRaccourciCommand
        {
            get { return GetValue<ViewCommand>(OuvrirJournalViaRaccourciCommandProperty); }
        }

        private static void OuvrirJournalViaRaccourciCommandProperty_Execute(object sender,
                                                                            ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // The flag is inverted here; a null EstDepuisApplicationExterne counts as internal, so
            // the shortcut is available.
            bool vraiSi_EstUnPassageParApplicationInterne = !(e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault());

            // Dans le cas d'une application externe, aucun raccourcit n'est disponible.
            if (vraiSi_EstUnPassageParApplicationInterne)
            {

                if (Lanlavik.Compta.ComptaGenerale.Transverses.Droits.ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.ConsultationJournaux))
                {
                    //on sauvegarde uniquement les modifs si on a les droits
                    if (e.EntityView.SauvegardeSiModification())
                    {
                        //récupération du contexte d'appel de la consultation
                        var contexte = e.EntityView.InitContexteOuvrirJnlCommand();
                        // Unlike the consultation command, a context without a current line is
                        // refused here: the shortcut needs a specific journal, while the other
                        // command may open with no journal.
                        if (contexte == null || (e.EntityView.ListeLigneConsultation.CurrentItem == null))
                        {
                            //Message erreur - un journal est nécessaire
                            DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.MsgAucunJnlSpecifie", MessageBoxButton.OK);
                        }
                        else
                        {
                            //Afficher questionnaire avec contexte
                            UIFormProxy<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux.ConsultationJournalFormProxy>.Instance.Show(contexte);
                        }
                    }
                }
                else
                {
                    // Without the right, the user is told, whereas the consultation command above
                    // silently does nothing.
                    DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.MsgErreurDroit",
                                          MessageBoxButton.OK);

                }


            }
        }
        #endregion

        #region OuvrirDupliqerEcritureCommand
        /// <inheritdoc />
        [DependOn("ExisteAuMoinsUneLigne")]
        public ViewCommand OuvrirDupliqerEcritureCommand
        {
            get { return GetValue<ViewCommand>(OuvrirDupliqerEcritureCommandProperty); }
        }

        private static void OuvrirDupliqerEcritureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // on verifie s'il y a des lignes de consultation
            e.CanExecute = (e.EntityView != null && e.EntityView.CurrentItem != null && e.EntityView.ListeLigneConsultation != null && e.EntityView.ListeLigneConsultation.SelectedItems != null)
                           && e.EntityView.ExisteAuMoinsUneLigne
                           && !e.EntityView.ParametrageVisuel.EstDepuisApplicationExterne.GetValueOrDefault();
            //FT.47283 : Désactivation des fonctions de virements en mode Collaboratif
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Collaboratif)
            {
                // As for the transfer, collaborative mode can only remove the permission; it never
                // grants it.
                e.CanExecute = EstDroitSaisieCollaboratif && e.CanExecute;
            }


        }

        private static void OuvrirDupliqerEcritureCommandProperty_Execute(object sender,
                                                                         ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // Etape 1 : Recuperation de la list des Id des ecritures sélectionnées
            List<Guid> listeIdEcritures = new List<Guid>();
            //Liste des ecritures à passer à la fenêtre de duplication
            List<Ecriture> listeEcritures = new List<Ecriture>();

            // One id per entry, even when several of its movements are selected.
            listeIdEcritures.AddRange(
                e.EntityView.ListeLigneConsultation.SelectedItems.Select(b => b.EcritureId).Distinct()
            );

            // Entries and movements are loaded at their default content levels, the same ones the
            // rule classes give for a normal load.
            NiveauContenuEcriture niveauContenuEcriture = EcritureRules.DonnerNiveauContenuEcritureParDefaut();
            NiveauContenuMouvement niveauContenuMouvement = MouvementRules.DonnerNiveauContenuMouvementParDefaut();

            // Etape 2 : Chargement des données des ecritures
            BusinessResult<List<Ecriture>> ListeEcrituresTrouvees = ServiceProviderHelper<IEcritureService>.Instance.ChargerListeEcritures(UIContextBase<EntreeComptaUIContext>.GetContext(e.EntityView).DossierId,
                                                                                                                        listeIdEcritures, niveauContenuEcriture,
                                                                                                                        niveauContenuMouvement);

            // An empty result opens no duplication window, just like a failed call.
            if (e.EntityView.CheckBusinessResult(ListeEcrituresTrouvees) && !EnumerableHelper.IsNullOrEmpty(ListeEcrituresTrouvees.Value))
            {
                listeEcritures.AddRange(ListeEcrituresTrouvees.Value);
                //Etape 3 : Mise en place du contexte de saisie avant appel du module
                var contexteUI = new ContexteDuplicationEcriture()
                {
                    Id = Guid.NewGuid(),
                    ListeEcriture = listeEcritures
                };

                // The list is reloaded with the current filter only on OK, so newly duplicated
                // entries appear; on cancel the grid is left unchanged.
                if (UIFormProxy<DuplicationEcritureFormProxy>.Instance.ShowDialog(contexteUI) == Lanlavik.Windows.DialogResult.OK)
                {
                    e.EntityView.AppliquerFiltre();
                }
            }



        }

        #endregion
        #region OuvrirSupprimerEcritureCommand
        /// <inheritdoc />
        [DependOn("ExisteAuMoinsUneLigne")]
        public ViewCommand OuvrirSupprimerEcritureCommand
        {
            get { return GetValue<ViewCommand>(OuvrirSupprimerEcritureCommandProperty); }
        }

        /// <summary>
        /// Active la commande d'appel de la demande de confirmation de suppression d'écriture lorsque l'utilisateur clique sur le bouton "Supprimer écriture
        /// </summary>
        private static void OuvrirSupprimerEcritureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // Unlike duplication, deletion is not blocked when coming from an external
            // application; only the presence of lines and, in collaborative mode, the right are
            // checked.
            e.CanExecute = (e.EntityView != null && e.EntityView.CurrentItem != null && e.EntityView.ListeLigneConsultation != null && e.EntityView.ListeLigneConsultation.SelectedItems != null)
                           && e.EntityView.ExisteAuMoinsUneLigne;
            //FT.47283 : Désactivation des fonctions de virements en mode Collaboratif
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Collaboratif)
            {
                e.CanExecute = EstDroitSaisieCollaboratif && e.CanExecute;
            }
        }
        #endregion

        #endregion

        #region Méthodes

        /// <summary>
        /// Vérifie si la liste des mouvement contient un seul exercice  exercice
        /// </summary>
        /// <param name="listeMouvement"></param>
        /// <param name="contexte"></param>        
        private bool TraiterExerciceMouvement(List<LigneConsultationMvtUIView> listeMouvement, VirmtMvtSurCptContexte contexte)
        {
            //Controle des exercices
            IEnumerable<Guid> listeExercice = listeMouvement.Select(mvt => mvt.Ecriture.ExerciceId).Distinct();

            // Also guards ElementAt(0), which would throw on an empty sequence.
            if (!EnumerableHelper.IsNullOrEmpty(listeExercice))
            {
                // Exercise 0 is stored in the context before validation; false is returned when
                // CheckBusinessResult reports a failure, such as two different exercises.
                contexte.ExerciceId = listeExercice.ElementAt(0);

                if (!CheckBusinessResult(VrmtMvtBaseRules.VerifierListeExercices(listeExercice)))
                {
                    return false;
                }

                return true;
            }

            // False here only when no movement was given, since every movement yields an exercise.
            return false;
        }
        #endregion Méthodes
    }
}
