using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.Rights;

using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;

using Lanlavik.Windows;
using Lanlavik.Windows.Data;

using System.Windows.Controls;
using Lanlavik.Windows.Input;

using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public partial class ConsultationDossierControleModule : CFGIPListAvecFiltreModule<DossierControleBrancheUI, DossierControleBrancheUIView, CriteresDossierControle, CriteresDossierControleView>, IPerioBrancheManager<DossierControleBrancheUI>, IFournisseurUtilisateur, IInfoBrancheConsultation, IFournisseurCommentairesCompteUI, INotificationModule, IContexteInitialiseur<ContexteInformationRevision>, IVueModule
    {
        #region ViewCommand Modifier Question

        /// <summary>
        /// Méthode permettant de spécifier le droit d'accès à la commande.
        /// </summary>
        /// <param name="sender">Instance de la vue gérant la commande.</param>
        /// <param name="e">Données complémentaires pour l'exécution de la commande.</param>
        private static void ModifierQuestionHorsProgTrvCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDossierControleModule> e)
        {
            if (e.EntityView.CurrentItems.CurrentItem != null)
            {
                e.CanExecute = e.EntityView.EstQuestionModifiable(e.EntityView.CurrentItems.CurrentItem);
            }
        }

        /// <summary>
        /// Méthode permettant d'executer la commande.
        /// </summary>
        /// <param name="sender">Instance de la vue gérant la commande.</param>
        /// <param name="e">Données complémentaires pour l'exécution de la commande.</param>
        private static void ModifierQuestionHorsProgTrvCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            // Pending edits on the row are validated and saved before the question dialog opens.
            // If they fail, the dialog is not shown at all.
            if(e.EntityView.ValiderEtSauvegarder())
            {
                //on actualise l'item dans la liste après avoir modifié
                DossierControleBrancheUIView branche = e.EntityView.DonnerBrancheView(e.EntityView.CurrentItems.CurrentItem.IdFonctionnel , 1);
                // The dialog works from the saved entity (UpdatedEntity), not the displayed
                // values, so it reflects what was just persisted.
                BrancheSpecifiqueDossierUI branchePourQuestion = e.EntityView.ConstruireBrancheSpecifiqueDossierUIModifiee((DossierControleBrancheUI)e.EntityView.CurrentItems.CurrentItem.UpdatedEntity);
                InfosCommunesQuestionEtDossierControle infosModifiees;
                // The list row is updated only when the dialog returns OK. Cancelling leaves the
                // code, label and exercise-specific flag as they were.
                if (UIFormProxy<GestionQuestionHorsProgTrvFormProxy>.Instance.OuvrirModaleModificationQuestion(branchePourQuestion, out infosModifiees) == DialogResult.OK)
                {
                    // SetValueWithoutEdit refreshes the displayed values without putting the row
                    // into edit mode, so no second save is triggered.
                    branche.SetValueWithoutEdit(DossierControleBrancheUIView.CodeBrancheProperty, infosModifiees.Code);
                    branche.SetValueWithoutEdit(DossierControleBrancheUIView.LibelleProperty, infosModifiees.Libelle);
                    branche.SetValueWithoutEdit(DossierControleBrancheUIView.EstSpecifiqueExoProperty, infosModifiees.EstSpecifiqueExo);
                }
            }
        }
        #endregion

        #region ViewCommand Supprimer Question

        /// <summary>
        /// Récupère la commande de la vue associée.
        /// </summary>
        /// <value>The supprimer question hors prog TRV commande.</value>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.EtatVisa")]
        [DependOn("CurrentItems.CurrentItem.EtatSuperVisa")]
        public ViewCommand SupprimerQuestionHorsProgTrvCommand
        {
            get { return GetValue(SupprimerQuestionHorsProgTrvCommandProperty); }
        }



        /// <summary>
        /// Méthode permettant de spécifier le droit d'accès à la commande.
        /// </summary>
        /// <param name="sender">Instance de la vue gérant la commande.</param>
        /// <param name="e">Données complémentaires pour l'exécution de la commande.</param>
        private static void SupprimerQuestionHorsProgTrvCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDossierControleModule> e)
        {
            if (e.EntityView.CurrentItems.CurrentItem != null)
            {
                e.CanExecute = e.EntityView.EstQuestionSupprimable(e.EntityView.CurrentItems.CurrentItem);
            }
        }

        /// <summary>
        /// Méthode permettant d'executer la commande.
        /// </summary>
        /// <param name="sender">Instance de la vue gérant la commande.</param>
        /// <param name="e">Données complémentaires pour l'exécution de la commande.</param>
        private static void SupprimerQuestionHorsProgTrvCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            e.EntityView.SupprimerBranche(e.EntityView.CurrentItems.CurrentItem);
        }
        #endregion

        #region ViewCommand OuvrirParamReprendreProgTrvDossier
        /// <summary>
        /// Récupère la commande de la vue associée.
        /// </summary>
        public ViewCommand OuvrirParamReprendreProgTrvDossierCommand
        {
            get { return GetValue(OuvrirParamReprendreProgTrvDossierCommandProperty); }
        }


        /// <summary>
        /// Méthode permettant d'executer la commande.
        /// </summary>
        /// <param name="sender">Instance de la vue gérant la commande.</param>
        /// <param name="e">Données complémentaires pour l'exécution de la commande.</param>
        static void OuvrirParamReprendreProgTrvDossierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            // A closed period, or any branch in the list already supervised, blocks reapplying the
            // programme. This check runs before the modifiability check, so the
            // closure/supervision message takes priority.
            if (e.EntityView.EstPeriodeCloturee || PossedeBrancheSuperVise(e.EntityView.CurrentItems))
            {
                DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.RepriseInterditeClotureOuSuperVisa",
                        e.EntityView.LibellePeriode));
                return;
            }
            // Even in an open, unsupervised period, a consultation that is not modifiable cannot
            // have the programme reapplied.
            if (!e.EntityView.EstConsultationModifiable)
            {
                DialogBox.Warning(ObtenirResource("RepriseInterdite"));
                return;
            }

            // Reapplying needs a work programme for the current period. The add-question,
            // add-sheet and key-point settings of its version are passed to the dialog.
            if (e.EntityView.ProgTrvPerioCourant != null)
            {
                if (UIFormProxy<ReportDossierTravailFormProxy>.Instance.ShowDialogAvecPassageDeParametre(
                       e.EntityView.ProgTrvPerioCourant.ParametrageProgTrvVersion.Caracteristiques.Proprietes.EstInterditAjoutQuestion
                    , e.EntityView.ProgTrvPerioCourant.ParametrageProgTrvVersion.Caracteristiques.Proprietes.EstInterditAjoutFeuille
                    , e.EntityView.ProgTrvPerioCourant.ParametrageProgTrvVersion.Caracteristiques.Proprietes.EstActifTransfoPointImportant
                    , e.EntityView._dernierPeriodeIdApplique) ==  DialogResult.OK)
                {
                    // Other modules are notified that the dossier changed before the list is
                    // refiltered, and only when the dialog returns OK.
                    e.EntityView.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.NotificationDossierModifieAvecProgTrv);
                    e.EntityView.NotificationManager.EnvoyerMessages();
                    // Reapplying the filter reloads the branches so the reapplied programme
                    // appears.
                    e.EntityView.AppliquerFiltre();
                }
            }
            else
            {
                DialogBox.Warning("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.MessageProgTrvInexistant");
            }
        }


        /// <summary>
        /// Returns true at the first supervised branch in the loaded list. An empty list returns
        /// false. Only branches currently in the list are examined.
        /// </summary>
        static bool PossedeBrancheSuperVise(ListView<DossierControleBrancheUIView> listeBranche)
        {
            foreach (var branche in listeBranche)
            {
                if (branche.EtatSuperVisa == EtatVisa.Vise)
                    return true;
            }
            return false;
        }
        #endregion Commande OuvrirParamReprendreProgTrvDossierCommand

        #region ViewCommand Monter branche specifique
        /// <summary>
        /// Récupère la commande de la vue associée.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand MonterBrancheSpecifiqueDossierCommand
        {
            get { return GetValue(MonterBrancheSpecifiqueDossierCommandProperty); }
        }

        /// <summary>
        /// Méthode permettant d'executer la commande.
        /// </summary>
        /// <param name="sender">Instance de la vue gérant la commande.</param>
        /// <param name="e">Données complémentaires pour l'exécution de la commande.</param>
        static void MonterBrancheSpecifiqueDossierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            // The standard (étalon) dossier's branch order cannot be changed. The command does
            // nothing there instead of being disabled.
            if (!e.EntityView.EstDossierEtalon)
                e.EntityView.DeplacerBrancheDossier(DirectionDeplacement.Haut);
        }


        #endregion ViewCommand Monter branche specifique

        #region ViewCommand Descendre branche specifique
        /// <summary>
        /// Récupère la commande de la vue associée.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand DescendreBrancheSpecifiqueDossierCommand
        {
            get { return GetValue(DescendreBrancheSpecifiqueDossierCommandProperty); }
        }

        /// <summary>
        /// Méthode permettant d'executer la commande.
        /// </summary>
        /// <param name="sender">Instance de la vue gérant la commande.</param>
        /// <param name="e">Données complémentaires pour l'exécution de la commande.</param>
        static void DescendreBrancheSpecifiqueDossierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            // Same restriction as moving up: no reordering in the standard dossier.
            if (!e.EntityView.EstDossierEtalon)
                e.EntityView.DeplacerBrancheDossier(DirectionDeplacement.Bas);
        }
        #endregion ViewCommand Descendre branche specifique

        #region ViewCommand Dupliquer feuille de travail avancé

        /// <summary>
        /// Récupère la commande de la vue associée.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.EtatVisa")]
        [DependOn("CurrentItems.CurrentItem.EtatSuperVisa")]
        public ViewCommand DupliquerFeuilTrvTableurCommand
        {
            get { return GetValue(DupliquerFeuilTrvTableurCommandProperty); }
        }



        /// <summary>
        /// Méthode permettant de spécifier le droit d'accès à la commande.
        /// </summary>
        /// <param name="sender">Instance de la vue gérant la commande.</param>
        /// <param name="e">Données complémentaires pour l'exécution de la commande.</param>
        private static void DupliquerFeuilTrvTableurCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDossierControleModule> e)
        {
            if (e.EntityView.CurrentItems.CurrentItem != null)
            {
                // Duplication depends only on whether sheet creation is allowed, not on the
                // selected row's visa. The row only has to exist.
                e.CanExecute = e.EntityView.CommandeCreationFeuilleAutorisee();
            }
        }

        /// <summary>
        /// Méthode permettant d'executer la commande.
        /// </summary>
        /// <param name="sender">Instance de la vue gérant la commande.</param>
        /// <param name="e">Données complémentaires pour l'exécution de la commande.</param>
        private static void DupliquerFeuilTrvTableurCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            e.EntityView.DupliquerFeuilTravailTableur();
        }

        #endregion ViewCommand Dupliquer feuille de travail avancé

        #region ViewCommand Modifier feuille de travail

        /// <summary>
        /// Récupère la commande de la vue associée.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.EtatVisa")]
        [DependOn("CurrentItems.CurrentItem.EtatSuperVisa")]
        public ViewCommand ModifierFeuilTrvCommand
        {
            get { return GetValue(ModifierFeuilTrvCommandProperty); }
        }



        /// <summary>
        /// Méthode permettant de spécifier le droit d'accès à la commande.
        /// </summary>
        /// <param name="sender">Instance de la vue gérant la commande.</param>
        /// <param name="e">Données complémentaires pour l'exécution de la commande.</param>
        private static void ModifierFeuilTrvCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDossierControleModule> e)
        {
            // For the standard dossier, or when no row is selected, CanExecute is never assigned
            // here, so the command keeps whatever default it already had.
            if (!e.EntityView.EstDossierEtalon)
            {
                if(e.EntityView.CurrentItems.CurrentItem != null)
                {
                    DossierControleBrancheUI branche = (DossierControleBrancheUI)e.EntityView.CurrentItems.CurrentItem.UpdatedEntity;
                    // Start at true because the loop ANDs one result per level. A chain that
                    // passes at every level keeps it true.
                    bool interdictionModif = true;
                    // Walk from the current branch up through each parent to the root. Editing
                    // stays allowed only while neither the branch nor any of its ancestors fails
                    // the visa check, because a single failure turns the flag to false.
                    do
                    {
                        interdictionModif &= !ConsultationDossierControlUIRules.ControlerEtatVisaDossierControleBrancheUI(branche);
                        if (branche.IdFonctionnelParent.HasValue)
                        {
                            // The loop also stops if DonnerBranche returns null for a parent id,
                            // because the while test then fails.
                            branche = e.EntityView.DonnerBranche(branche.IdFonctionnelParent.Value);
                        }
                        else
                        {
                            branche = null;
                        }
                    } while (branche != null);
                    e.CanExecute = interdictionModif;
                }
            }
        }

        /// <summary>
        /// Méthode permettant d'executer la commande.
        /// </summary>
        /// <param name="sender">Instance de la vue gérant la commande.</param>
        /// <param name="e">Données complémentaires pour l'exécution de la commande.</param>
        private static void ModifierFeuilTrvCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            e.EntityView.ModifierFeuilTrv();
        }

        #endregion Commande ModifierFeuilTrvCommand

        #region ViewCommand Supprimer feuilletrv

        /// <summary>
        /// Récupère la commande de la vue associée.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.EtatVisa")]
        [DependOn("CurrentItems.CurrentItem.EtatSuperVisa")]
        public ViewCommand SupprimerFeuilTrvDossierCommand
        {
            get { return GetValue(SupprimerFeuilTrvDossierCommandProperty); }
        }



        /// <summary>
        /// Méthode permettant de spécifier le droit d'accès à la commande.
        /// </summary>
        /// <param name="sender">Instance de la vue gérant la commande.</param>
        /// <param name="e">Données complémentaires pour l'exécution de la commande.</param>
        private static void SupprimerFeuilTrvDossierCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDossierControleModule> e)
        {
            if (e.EntityView.CurrentItems.CurrentItem != null)
            {
                // A worksheet with no parent never gets CanExecute set, so a root-level row keeps
                // the default state.
                if(e.EntityView.CurrentItems.CurrentItem.IdFonctionnelParent.HasValue)
                {
                    // Unlike the edit check, this walk starts at the parent, not at the selected
                    // row. The row's own visa state is covered by the DependOn triggers and does
                    // not block deletion here.
                    DossierControleBrancheUI brancheTmp = e.EntityView.DonnerBranche(e.EntityView.CurrentItems.CurrentItem.IdFonctionnelParent.Value);
                    bool interdictionModif = true;
                    while (brancheTmp != null)
                    {
                        interdictionModif &= !ConsultationDossierControlUIRules.ControlerEtatVisaDossierControleBrancheUI(brancheTmp);
                        if (brancheTmp.IdFonctionnelParent.HasValue)
                        {
                            brancheTmp = e.EntityView.DonnerBranche(brancheTmp.IdFonctionnelParent.Value);
                        }
                        else
                        {
                            brancheTmp = null;
                        }
                    }
                    // Example: parent passes the check and grandparent fails it, so true & true &
                    // false gives false and deletion is disabled.
                    e.CanExecute = interdictionModif;
                }
            }
        }

        /// <summary>
        /// Méthode permettant d'executer la commande.
        /// </summary>
        /// <param name="sender">Instance de la vue gérant la commande.</param>
        /// <param name="e">Données complémentaires pour l'exécution de la commande.</param>
        private static void SupprimerFeuilTrvDossierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            e.EntityView.SupprimerBranche(e.EntityView.CurrentItems.CurrentItem);
        }
        #endregion Commande Supprimer feuilletrv


        #region GED

        #region ViewCommand AssocierDoc

        /// <summary>
        /// Récupère la commande de la vue associée.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand AssocierDocumentCommand
        {
            get { return GetValue(AssocierDocumentCommandProperty); }
        }


        /// <summary>
        /// Méthode permettant de spécifier le droit d'accès à la commande.
        /// </summary>
        /// <param name="sender">Instance de la vue gérant la commande.</param>
        /// <param name="e">Données complémentaires pour l'exécution de la commande.</param>
        private static void AssocierDocumentCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDossierControleModule> e)
        {
            // CurrentItem may be null here; the rule method receives it as is.
            e.CanExecute = ConsultationDossierControlUIRules.ObtenirDroitAssociationDocument(e.EntityView.CurrentItems.CurrentItem) == RightType.Update;
        }

        /// <summary>
        /// Méthode permettant d'executer la commande.
        /// </summary>
        /// <param name="sender">Instance de la vue gérant la commande.</param>
        /// <param name="e">Données complémentaires pour l'exécution de la commande.</param>
        private static void AssocierDocumentCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            e.EntityView.AssocierDocument();
        }

        void AssocierDocument()
        {
            // The right is checked again here because this method is also reached from
            // VisualiserDocument, which has no CanExecute guard.
            if (ConsultationDossierControlUIRules.ObtenirDroitAssociationDocument(this.CurrentItems.CurrentItem) == RightType.Update)
            {
                // On empêche la sélection d'un document si le parent est supervisé
                if (PossedeParentSupervise(CurrentItems.CurrentItem.Entity))
                {
                    DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.MsgModifInterditeSupervisa"));
                    return;
                }

                //On récupère le document associé à la branche courante
                BusinessResult<List<Document>> docBussines = GEDHelper.AssocierDocument(
                    UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId,
                    this.CurrentItems.CurrentItem.IdTechnique,
                    _dernierPeriodeIdApplique,
                    TypeAssociationDocument.Dossier,
                    GEDModuleAppelant.Revision,
                    true, false, cheminGedRevision);

                // The indicator is updated only when the result is valid. On failure the previous
                // PossedeDocumentAssocie value stays.
                if (this.CheckBusinessResult(docBussines))
                {
                    // A null or empty document list clears the indicator, so detaching all
                    // documents removes the flag.
                    if (docBussines.Value != null && docBussines.Value.HasElement())
                    {
                        CurrentItems.CurrentItem.SetValueWithoutEdit(DossierControleBrancheUIView.PossedeDocumentAssocieProperty, true);
                    }
                    else
                        CurrentItems.CurrentItem.SetValueWithoutEdit(DossierControleBrancheUIView.PossedeDocumentAssocieProperty, false);
                }
            }
        }

        #endregion Commande AssocierDocumentCommand

        #region ViewCommand AfficherAide

        /// <summary>
        /// Méthode permettant de savoir si la commande peut être exécutée : une branche est sélectionnée.
        /// </summary>
        /// <param name="sender">Instance de la vue gérant la commande.</param>
        /// <param name="e">Données complémentaires pour l'exécution de la commande.</param>
        private static void AfficherAideCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDossierControleModule> e)
        {
            e.CanExecute = e.EntityView.CurrentItems.CurrentItem != null;
        }

        /// <summary>
        /// Méthode permettant d'executer la commande.
        /// </summary>
        /// <param name="sender">Instance de la vue gérant la commande.</param>
        /// <param name="e">Données complémentaires pour l'exécution de la commande.</param>
        private static void AfficherAideCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            e.EntityView.AfficherAide();
        }

        /// <summary>
        /// Ouvre la fenêtre d'aide de la branche courante : l'aide de la branche, ou son commentaire automatique
        /// lorsque son contrôle de cohérence est actif.
        /// </summary>
        public void AfficherAide()
        {
            DossierControleBrancheUIView brancheCourante = this.CurrentItems.CurrentItem;
            if (brancheCourante == null)
            {
                return;
            }

            var aideBranche = new ConsultationAideBrancheUI()
            {
                Key = Guid.NewGuid(),
                DossierId = EntreeComptaUIContext.DefaultContext.DossierId,
                ExerciceId = this.ContextePerioBrancheManager.ExerciceP.Id,
                CodeBranche = brancheCourante.CodeBranche,
                LibelleBranche = brancheCourante.Libelle,
                BrancheId = brancheCourante.IdTechnique,
                PeriodeId = _dernierPeriodeIdApplique,
                TypeBranche = brancheCourante.BrancheType
            };

            Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTrvBranche brancheFluxAttributs = this.DonnerParametreBranche(brancheCourante.IdFonctionnel);
            if (ConsultationDossierControlUIRules.ProgTrvBranchePossedAideOuCommentaireAuto(brancheFluxAttributs))
            {
                aideBranche.Aide = brancheCourante.EstActifCtrlCoherence.GetValueOrDefault()
                    ? brancheFluxAttributs.CaracteristiquesBranche.Proprietes.CommentaireAuto
                    : brancheFluxAttributs.CaracteristiquesBranche.Aide;
            }

            ConsultationAideBrancheFormProxy.Instance.OuvrirNonModale(aideBranche);
        }

        #endregion ViewCommand AfficherAide

        #region ViewCommand VisualiserDocument

        /// <summary>
        /// Récupère la commande de la vue associée.
        /// </summary>
        public ViewCommand VisualiserDocumentCommand
        {
            get { return GetValue(VisualiserDocumentCommandProperty); }
        }


        /// <summary>
        /// Méthode permettant d'executer la commande.
        /// </summary>
        /// <param name="sender">Instance de la vue gérant la commande.</param>
        /// <param name="e">Données complémentaires pour l'exécution de la commande.</param>
        private static void VisualiserDocumentCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            e.EntityView.VisualiserDocument();
        }

        public void VisualiserDocument()
        {
            if (ConsultationDossierControlUIRules.ObtenirDroitAssociationDocument(this.CurrentItems.CurrentItem) == RightType.Update)
            {
                // Defaults to the last applied period and is replaced by the period of the last
                // applied filter when one exists.
                Guid? periodeId = new Guid?(_dernierPeriodeIdApplique);
                if (this.DernierFiltreApplique != null)
                    periodeId = new Guid?(DernierFiltreApplique.PeriodeId);
                Guid brancheId = this.CurrentItems.CurrentItem.IdTechnique;
                Guid dossierId = UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId;
                // Nothing happens when the period id is null or empty.
                if (!periodeId.IsNullOrEmpty())
                {
                    // A branch with no document (null counts as none) opens the association flow
                    // instead of the viewer.
                    if (!CurrentItems.CurrentItem.PossedeDocumentAssocie.GetValueOrDefault())
                        AssocierDocument();
                    else
                        GEDHelper.VisualiserDocument(dossierId, brancheId, periodeId.Value, TypeAssociationDocument.Dossier, GEDModuleAppelant.Revision, false, cheminGedRevision);
                }
            }
        }

        #endregion CommandeVisualiserDocument

        #region Méthodes utiles

        /// <summary>
        /// Loaded on first access and cached. If the period or location load fails, the field stays
        /// null and the load is retried on the next access.
        /// </summary>
        InfosEmplacementDocumentsGed cheminGedRevision
        {
            get
            {
                if (_cheminGedRevision == null)
                {
                    // The storage location depends on the exercise, so the period is loaded first
                    // to obtain its ExerciceId.
                    var periodeBuss = PeriodeDataProvider.ChargerPeriodeParId(UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId, _dernierPeriodeIdApplique);
                    if (this.CheckBusinessResult(periodeBuss)
                        && periodeBuss.Value != null)
                    {
                        var bussCheminDoc = GEDHelper.ObtenirEmplacementDocumentsGed(periodeBuss.Value.ExerciceId);
                        if (CheckBusinessResult(bussCheminDoc))
                            _cheminGedRevision = bussCheminDoc.Value;
                    }
                }
                return _cheminGedRevision;
            }
            set
            {
                _cheminGedRevision = value;
            }
        }
        #endregion Methodes utiles

        #endregion GED

        void SupprimerBranche(DossierControleBrancheUIView branche)
        {
            // Starting at Cancel means only question-outside-programme and worksheet branches can
            // be deleted; any other type skips the save.
            MessageBoxResult result = MessageBoxResult.Cancel;
            if (branche.BrancheType == ProgTrvBrancheType.QuestionHorsProgTrv)
            {
                result = DialogBox.Confirm("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.MsgSupprimerQuestionHorsProgTrv", branche.CodeBranche, branche.Libelle);
            }
            else if (branche.BrancheType == ProgTrvBrancheType.FeuilleTravail)
            {
                result = DialogBox.Confirm("ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.MsgSupprimerFeuilTrv", branche.CodeBranche, branche.Libelle);
            }
            if (result == MessageBoxResult.OK)
            {
                // The branch and all its children are sent together, so deleting a node also
                // removes its subtree. The list is built with the domain, dossier and last applied
                // period of the context.
                List<ProgTrvPerioBranche> listeProgTrvPerioBranche = ProgTrvBrancheUITransformation.ConstruireProgTrvPerioBranche(DonnerBrancheEtSesEnfants(branche.IdFonctionnel), UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine, UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId, _dernierPeriodeIdApplique);
                // The first two arguments are null and only the list built from the subtree is
                // passed; the level is DernierNiveau.
                var buss = EnregistrerListeBranche(null, null, listeProgTrvPerioBranche, NiveauContenuProgTrvPerioBranche.Base);
                if (this.CheckBusinessResult(buss))
                {
                    // The dossier is reloaded only after a successful save. On failure the list is
                    // left as displayed.
                    this.ActualiserDossierControle(false, false);
                }
            }
        }
    }
}
