using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using Lanlavik.CFGIP.Common.Modules;

using Lanlavik.Windows.Input;
using Lanlavik.Compta.Common;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements;
using Lanlavik.Compta.ComptaGenerale.Documents;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Progiciel.Windows.Host;
using Lanlavik.Windows.Controls.Web;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Classe De base pour les modules d'consultions des ecritures
    /// </summary>
    public abstract partial class ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView> : CFGIPItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, IVueModule, INotificationModule
        where TEntity : class
        where TEntityView : ViewBase<TEntity>
        where TFilterEntity : FiltreConsultationMvt
        where TFilterEntityView : ViewBase<TFilterEntity>
    {

        #region Commandes

        #region Propriété - AttacherListeDocumentEcritureCommandProperty 

        /// <summary>
        /// Executer la command AttacherListeDocumentEcritureCommand
        /// </summary>
        /// <param name="sender">L'objet qui a levé l'event</param>
        /// <param name="e">L'event</param>
        private static void AttacherListeDocumentEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            LigneConsultationMvtUIView ligne = e.EntityView.ListeLigneConsultation.SelectedItems.FirstOrDefault();
            if (ligne != null)
            {
                // Appelle de la GED pour attader le document + enregistrement de l'association dans ComptaGene
                e.EntityView.AssocierDocument(null, ligne.EcritureId, ligne.Ecriture.PeriodeId, ligne.Ecriture.ExerciceId);
            }
        }

        /// <summary>
        /// CanExecute la command AttacherListeDocumentEcritureCommand
        /// </summary>
        /// <param name="sender">L'objet qui a levé l'event</param>
        /// <param name="e">L'event</param>
        private static void AttacherListeDocumentEcritureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // Attaching is enabled by the same rule as viewing and detaching.
            e.CanExecute = e.EntityView.EstPossibleManipulerDocumentEcriture;
        }

        /// <summary>
        /// Obtenir la propriété pour la command
        /// </summary>
        public ViewCommand AttacherListeDocumentEcritureCommand
        {
            get
            {
                return GetValue<ViewCommand>(AttacherListeDocumentEcritureCommandProperty);
            }
        }

        #endregion

        #region Propriété - AttacherListeDocumentEcritureDepuisBannetteCommand

        /// <summary>
        /// Attacher une liste de documents a une ecriture depuis la bannette web
        /// </summary>
        public DelegateCommand AttacherListeDocumentEcritureDepuisBannetteCommand
        {
            get
            {
                if (_attacherListeDocumentEcritureDepuisBannetteCommand == null)
                {
                    // The command is created once, on first access, and the same instance is
                    // returned after that.
                    _attacherListeDocumentEcritureDepuisBannetteCommand = new DelegateCommand("AttacherListeDocumentEcritureDepuisBannetteCommand", typeof(ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>), AttacherListeDocumentEcritureDepuisBannetteCommandProperty_Execute);
                }
                return _attacherListeDocumentEcritureDepuisBannetteCommand;
            }
        }

        /// <summary>
        /// GDR de visibilité du menu contextuel - selon le parametrage des preferences generales
        /// </summary>
        public RightType AttacherListeDocumentEcritureDepuisBannetteRightType
        {
            // si on est pas en gestion des documents en ligne -> on ferme l'acces a la commande
            get { return EstGestionDocumentEnLigne ? RightType.Update : RightType.Hidden; }
        }

        /// <summary>
        /// Code de execution de la command  AttacherListeDocumentEcritureDepuisBannetteCommand
        /// </summary>
        /// <param name="parameter"></param>
        private void AttacherListeDocumentEcritureDepuisBannetteCommandProperty_Execute(object parameter)
        {
            // Obtenir la ligne selectionnee - le menu contextuel ne permet la selection que sur une sel ligne possible
            LigneConsultationMvtUIView ligne = ListeLigneConsultation.SelectedItems.FirstOrDefault();

            if (ligne != null)
            {
                // The current settings are checked before the web inbox is opened. If they refuse,
                // the result is shown and no page opens.
                BusinessResult result = EstPossibleManipulerDocumentSelonParametrageCourant(ligne.Ecriture.Id, ligne.Ecriture.PeriodeId, TypeAssociationDocument.Ecriture);

                if (CheckBusinessResult(result))
                {
                    var attachementResult = DocumentPageWebHelper.AttacherListeDocumentDepuisBannette(ligne.Ecriture.Id, ligne.Ecriture.PeriodeId, TypeAssociationDocument.Ecriture, true);
                    if (attachementResult.IsSuccess)
                    {
                        // The page is kept in a field so that the handler can unsubscribe from it
                        // later.
                        _pageAttachementDocumentBannette = attachementResult.Value;
                        _pageAttachementDocumentBannette.ExecuteToManagedWorld += AttachementDocumentDepuisBannette_ExecuteToManagedWorld;
                    }
                    else
                    {
                        // On failure the result is passed to CheckBusinessResult only to show its
                        // errors to the user.
                        CheckBusinessResult(attachementResult);
                    }
                }
            }
        }

        /// <summary>
        /// Permet de recuperer les documents de bannette web de GED
        /// </summary>
        /// <param name="sender">son envoyeur</param>
        /// <param name="e">parametres</param>
        private void AttachementDocumentDepuisBannette_ExecuteToManagedWorld(object sender, ExecuteToManagedWorldEventArgs e)
        {
            // The page can send several interop commands. Only the attach command with at least
            // one argument is handled. Any other command leaves the subscription in place.
            if (string.Equals(e.Command, _cmdInteropWebAttacherDocuments, StringComparison.OrdinalIgnoreCase) && e.Arguments.IsNotNullOrEmpty())
            {
                BusinessResult result = new BusinessResult();

                try
                {
                    // An exception here is turned into an unexpected-error result and shown, not
                    // thrown back to the web page.
                    TraiterInteropWebAttachementListeDocumentBannette(e.Command, e.Arguments);
                }
                catch (Exception ex)
                {
                    result.AddError(COBusinessErrorKinds.ErreurInattendue, ex.Message);
                }
                finally
                {
                    CheckBusinessResult(result);
                    // The handler unsubscribes after the first handled attach, whether it
                    // succeeded or failed. This way a later attach on a new page does not run the
                    // handler twice.
                    _pageAttachementDocumentBannette.ExecuteToManagedWorld -= AttachementDocumentDepuisBannette_ExecuteToManagedWorld;
                }
            }
        }

        /// <summary>
        /// Code d'attachement des documents choisis depuis bannette web
        /// </summary>
        /// <param name="command">La commande Interop web</param>
        /// <param name="arguments">la liste d'identifiant de documents pour l'ouverture</param>
        private void TraiterInteropWebAttachementListeDocumentBannette(string command, List<string> arguments)
        {
            // A null result means the arguments could not be read, and the call does nothing.
            ParamAttachementDocumentBannetteInteropIn paramAttachement = DocumentPageWebHelper.DonnerParamAttachementDocumentBannetteInterop(command, arguments);

            if (paramAttachement != null)
            {
                // The line is found by the entry id returned by the page, not by the current
                // selection. If that entry is no longer in the list, nothing is saved.
                LigneConsultationMvtUIView ligne = ListeLigneConsultation.FirstOrDefault(ligne1 => ligne1.Ecriture.Id.Equals(paramAttachement.EntiteId));
                // Si la ligne existe on persite l'association en base 
                if (ligne != null && CheckBusinessResult(ServiceProviderHelper<IDocumentService>.Instance.EnregistrerAssociationDocumentBannette(DossierId, ligne.EcritureId, ligne.Ecriture.PeriodeId, paramAttachement.ListeDocumentId, TypeAssociationDocument.Ecriture)))
                {
                    // Rafraichissement de l'etat de la ligne
                    DocumentPageWebHelper.TraiterInteropWebAttachementListeDocumentBannette(paramAttachement);
                }
            }
        }

        #endregion

        #region Propriété - ConsulterDetacherListeDocumentEcritureCommandProperty 

        /// <summary>
        /// Executer la command ConsulterDetacherListeDocumentEcritureCommand
        /// </summary>
        /// <param name="sender">L'objet qui a levé l'event</param>
        /// <param name="e">L'event</param>
        private static void ConsulterDetacherListeDocumentEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            e.EntityView.ConsulterDetacherListeDocumentEcriture();
        }

        /// <summary>
        /// CanExecute la command ConsulterDetacherListeDocumentEcritureCommand
        /// </summary>
        /// <param name="sender">L'objet qui a levé l'event</param>
        /// <param name="e">L'event</param>
        private static void ConsulterDetacherListeDocumentEcritureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            e.CanExecute = e.EntityView.EstPossibleManipulerDocumentEcriture;
        }

        /// <summary>
        /// Consulter détacher la supression de la liste depuis consultation
        /// </summary>
        public ViewCommand ConsulterDetacherListeDocumentEcritureCommand
        {
            get
            {
                return GetValue<ViewCommand>(ConsulterDetacherListeDocumentEcritureCommandProperty);
            }
        }

        #endregion
        #region Propriété - SupprimerEcritureCommand

        /// <summary>
        /// Executer la command SupprimerEcritureCommand
        /// </summary>
        /// <param name="sender">L'objet qui a levé l'event</param>
        /// <param name="e">L'event</param>
        private static void OuvrirSupprimerEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView>> e)
        {
            // sélection unique (un écriture peut avoir plusieurs lignes de mvt dans la consultation)
            List<LigneConsultationMvtUIView> selectedItems = e.EntityView.ListeLigneConsultation.SelectedItems.ToList().GroupBy(mvt => mvt.EcritureId).Select(ec => ec.First()).ToList();

            int nbEcritures = selectedItems.Count;
            // Cancel returns before the wait display starts, so nothing is deleted and the list is
            // not refiltered.
            if (DialogBox.Confirm("ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.SuppressionEcritureConfirmationLabel", nbEcritures) == MessageBoxResult.Cancel)
            {
                return;
            }

            BusinessResult result = new BusinessResult();
            // The wait status is enabled before the window starts, and both are undone in the
            // finally block below.
            Wait.EnableWaitStatus();
            Wait wait = new Wait();

            wait.Start(WaitOptions.None, nbEcritures, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.SuppressionEcritureWaitTitre"), string.Empty);
            try
            {
                int currentEcritureSelect = 0;
                foreach (LigneConsultationMvtUIView mvt in selectedItems)
                {
                    currentEcritureSelect++;
                    wait.Status = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.SuppressionEcritureWaitStatus", currentEcritureSelect, nbEcritures, mvt.Libelle);

                    // An entry with no provenance is checked as Aucune, so the control always
                    // receives a value.
                    var provenance = mvt.Ecriture.ProvenanceEcriture ?? ProvenanceEcriture.NonDefinie;

                    // The control result is merged even on success, so its violations also appear
                    // in the report. The service is called only for entries the control accepts.
                    BusinessResult resultSuppGC = new SaisieEcrituresRulesBase().ControlerSuppressionEcritureGC(provenance);
                    result.Merge(resultSuppGC);
                    if (resultSuppGC.IsSuccess)
                    {
                        // Each deletion goes through the service on its own. A failure is merged
                        // into the result and the loop goes on with the next entry.
                        result.Merge(ServiceProviderHelper<IEcritureService>.Instance.SupprimerEcriture(e.EntityView.DossierId, mvt.EcritureId, ModuleAppelant.Consultation));
                    }

                    // Progress moves on for every entry, refused or not, so the bar reaches
                    // nbEcritures.
                    wait.ProgressOne();
                }
            }
            finally
            {
                // This runs even if the service throws, so the wait display never stays open. The
                // exception still propagates, and then no report is shown.
                wait.Stop();
                Wait.DisableWaitStatus();
            }

            // AFFICHER RAPPORT DE TRAITEMENT
            // UI LANCE SEULE

            var resultat = GenererRapportSuppressionEcriture(selectedItems.Count, result);
            // The report is shown only after the wait display is closed.
            ConsultationRapportTraitmtFormProxy.Instance.ShowConsultRapportTraitmt(resultat);

            // The filter is applied again so that deleted entries leave the list. This happens
            // after the report, so the report still uses the entries captured before deletion.
            e.EntityView.AppliquerFiltre();
        }

        private static ConsultRapportTraitmtContexte GenererRapportSuppressionEcriture(int nbEcritures, BusinessResult br)
        {
            // The failure count is the number of violations, not of entries. With 5 entries where
            // one is refused by the control and one fails on the service, nbKo is 2 and nbOk is 3.
            // If one entry produced two violations, nbOk would come out one lower.
            int nbKo = br.Violations.Count;
            // nbEcritures must be the count after de-duplication, or lines of the same entry would
            // be counted as extra successes.
            int nbOk = nbEcritures - nbKo;

            StringBuilder rapport = new StringBuilder();
            rapport.AppendLine("-------------------------------------------------------");
            rapport.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.SuppressionEcritureNbOKLabel", nbOk));
            rapport.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.SuppressionEcritureNbKOLabel", nbKo));
            rapport.AppendLine("-------------------------------------------------------");

            foreach (var v in br.Violations)
            {
                rapport.AppendLine(v.Message);
            }

            // Each report gets a fresh key, so two runs never share one context.
            return new ConsultRapportTraitmtContexte
            {
                Key = Guid.NewGuid(),
                Rapport = rapport.ToString(),
                Titre = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitementForm.SuppressionEcritureTitre")
            };
        }

        #endregion

        #endregion

        #region Proprietes

        #region Propriété - LibelleAttacherListeDocument

        /// <summary>
        /// libelle pour attacher la liste de documents
        /// </summary>
        public string LibelleAttacherListeDocument
        {
            get
            {
                // The label is computed on first use. A null or empty result is computed again on
                // every read.
                if (_libelleAttacherListeDocument.IsNullOrEmpty())
                {
                    _libelleAttacherListeDocument = DocumentRules.DonnerLibelleAttacherListeDocument(PreferencesGenerales);
                }
                return _libelleAttacherListeDocument;
            }
        }

        #endregion

        #region Propriété - LibelleConsulterDetacherListeDocument

        /// <summary>
        /// libelle pour consulter / détacher la liste de documents
        /// </summary>
        public string LibelleConsulterDetacherListeDocument
        {
            get
            {
                if (_libelleConsulterDetacherListeDocument.IsNullOrEmpty())
                {
                    _libelleConsulterDetacherListeDocument = DocumentRules.DonnerLibelleConsulterDetacherListeDocument(PreferencesGenerales);
                }
                return _libelleConsulterDetacherListeDocument;
            }
        }

        #endregion

        #region Propriété - EstGestionDocumentEnLigne

        /// <summary>
        /// Permet de savoir si l'on est en gestion des Documents avec GEDWEB
        /// </summary>
        public bool EstGestionDocumentEnLigne
        {
            get
            {
                // The nullable field means the setting is read from the general preferences only
                // once per module instance. Later preference changes are not seen.
                if (_estGestionDocumentEnLigne == null)
                {
                    _estGestionDocumentEnLigne = DocumentRules.EstGestionDocumentEnLigne(PreferencesGenerales);
                }
                return _estGestionDocumentEnLigne.Value;
            }
        }

        #endregion

        #region Propriété - EstPossibleManipulerDocumentEcriture

        /// <summary>
        /// Permet de savoir les documents attachés aux écritures peuvent être attaché/consulté et détaché en fonction du paramétrage
        /// </summary>
        public bool EstPossibleManipulerDocumentEcriture
        {
            get
            {
                // This is computed once and depends on the online setting above, so both stay
                // fixed for the life of the module.
                if (_estPossibleManipulerDocumentEcriture == null)
                {
                    _estPossibleManipulerDocumentEcriture = DocumentRules.EstPossibleManipulerDocumentEcriture(ApplicationHelper.ModeFonctionnement, ParametrageVisuel.EstDepuisApplicationExterne, EstGestionDocumentEnLigne);
                }
                return _estPossibleManipulerDocumentEcriture.Value;
            }
        }

        #endregion

        #endregion

        #region Methodes

        #region EstPossibleManipulerDocumentEcriture

        /// <summary>
        /// Est-il possible de manipuler les documents d'un ecriture selon le paramétrage
        /// </summary>
        /// <param name="entiteId">L'entite</param>
        /// <param name="periodeId">La periode</param>
        /// <param name="typeAssociationDocument">Le type d'association</param>
        /// <returns>monoblock de check</returns>
        public BusinessResult EstPossibleManipulerDocumentSelonParametrageCourant(Guid entiteId, Guid periodeId, TypeAssociationDocument typeAssociationDocument)
        {
            // The provider follows the same online or local choice as attaching, so the check and
            // the attach use the same store.
            IFournisseurDocument provider = DonnerFournisseurDocument(typeAssociationDocument);
            return DocumentRules.EstPossibleManipulerDocumentSelonParametrageCourant(DossierId, entiteId, periodeId, typeAssociationDocument, provider);
        }

        #endregion

        #region AssocierDocument

        /// <summary>
        /// Associer un document a l'ecriture dans GED
        /// </summary>
        /// <param name="compteId">compte</param>
        /// <param name="ecritureId">Ecriture</param>
        /// <param name="periodeId">periode courante</param>
        /// <param name="exerciceId">l'exercice de l'ecriture </param>
        public void AssocierDocument(Guid? compteId, Guid? ecritureId, Guid? periodeId, Guid? exerciceId)
        {
            // Pending changes are saved first. If saving fails, no document window opens.
            if (SauvegardeSiModification())
            {
                TypeAssociationDocument typeAssociation = TypeAssociationDocument.Ecriture;
                GEDModuleAppelant moduleAppelant = GEDModuleAppelant.None;
                Guid identifiantEntiteAssociation = Guid.Empty;

                // An entry id takes priority over an account id. If both are null or empty, the
                // type stays Ecriture with an empty entity id and module None.
                if (!ecritureId.IsNullOrEmpty())
                {
                    typeAssociation = TypeAssociationDocument.Ecriture;
                    moduleAppelant = GEDModuleAppelant.Consultation;
                    identifiantEntiteAssociation = ecritureId.Value;
                }
                else if (!compteId.IsNullOrEmpty())
                {
                    typeAssociation = TypeAssociationDocument.Compte;
                    moduleAppelant = GEDModuleAppelant.PlanComptable;
                    identifiantEntiteAssociation = compteId.Value;
                }

                // Obtenir le chemin physique de l'exercice si le type d'association est Compte
                // On ne recupère pas le chemin physique si le type d'asssociation est Ecriture
                InfosEmplacementDocumentsGed infosEmplacementDocumentGed = AlimenterCheminGED(exerciceId, typeAssociation);

                var fournisseurDocument = DonnerFournisseurDocument(typeAssociation);

                IFournisseurPeriode fournisseurPeriode = new FournisseurPeriode();

                // periodeId must have a value here, or Value throws.
                var atacherListeResult = DocumentRules.AssocierListeDocument(DossierId, periodeId.Value, infosEmplacementDocumentGed, true, identifiantEntiteAssociation, typeAssociation, moduleAppelant, null, fournisseurDocument, fournisseurPeriode);
                // A null list means nothing was chosen, so nothing is saved and the line is left
                // unchanged.
                if (CheckBusinessResult(atacherListeResult) && atacherListeResult.Value != null)
                {
                    var enregistrerResult = ServiceProviderHelper<IDocumentService>.Instance.EnregistrerAssociationDocument(DossierId, identifiantEntiteAssociation, periodeId, typeAssociation, atacherListeResult.Value, true, false);
                    // A non-empty value returned by the save is passed to the provider for
                    // deletion, using the same storage location.
                    if (CheckBusinessResult(enregistrerResult) && enregistrerResult.Value.IsNotNullOrEmpty())
                    {
                        CheckBusinessResult(fournisseurDocument.SupprimerDocument(enregistrerResult.Value, infosEmplacementDocumentGed));
                    }

                    // Mise a jour de valeur de la ligne
                    if (!ecritureId.IsNullOrEmpty())
                    {
                        // The lines of the attached entry are looked up by id and updated. The flag
                        // is true only if the returned list has elements.
                        foreach (LigneConsultationMvtUIView ligneEcriture in ListeLigneConsultation.Where(l => l.EcritureId.Equals(ecritureId.Value)))
                        {
                            ligneEcriture.Ecriture.ExisteDocumentGED = atacherListeResult.Value.HasElement();
                            ligneEcriture.Refresh();
                        }
                        // The notification is queued and then sent right away. It goes out only
                        // for entries, not for accounts.
                        NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ListeDocumentsAttachesEnregistree);
                        NotificationManager.EnvoyerMessages();
                    }
                }
            }
        }

        private InfosEmplacementDocumentsGed AlimenterCheminGED(Guid? exerciceId, TypeAssociationDocument typeAssociation)
        {
            InfosEmplacementDocumentsGed infosEmplacementDocumentGed = null;

            // Obtenir le chemin physique de l'exercice si le type d'association est Compte
            // On ne recupère pas le chemin physique si le type d'asssociation est Ecriture
            if (typeAssociation != TypeAssociationDocument.Ecriture ||
                !DocumentRules.EstGestionDocumentEnLigne(PreferencesGenerales))
            {
                infosEmplacementDocumentGed = ObtenirCheminGEDComptaGene(exerciceId.Value);
            }

            return infosEmplacementDocumentGed;
        }

        private IFournisseurDocument DonnerFournisseurDocument(TypeAssociationDocument typeAssociation)
        {
            IFournisseurDocument fournisseur = null;
            // si type d'association = Ecriture (GED) or Type d'association = Compte (GEDWEB)
            if (typeAssociation == TypeAssociationDocument.Ecriture && DocumentRules.EstGestionDocumentEnLigne(PreferencesGenerales))
            {
                fournisseur = new FournisseurDocumentEnLigne();
            }
            else
            {
                fournisseur = new FournisseurDocumentGED();
            }

            return fournisseur;
        }

        #endregion

        #region ConsulterDetacherListeDocumentEcriture

        /// <summary>
        /// Consulter détacher la supression de la liste
        /// </summary>
        public void ConsulterDetacherListeDocumentEcriture()
        {
            // The command's CanExecute already checks this. It is checked again because the method
            // is public and can be called directly.
            if (EstPossibleManipulerDocumentEcriture)
            {
                LigneConsultationMvtUIView ligneConsult;
                // The current item wins over the selection. The selection is used only when no row
                // is current.
                if (ListeLigneConsultation.CurrentItem != null)
                {
                    ligneConsult = ListeLigneConsultation.CurrentItem;
                }
                else
                {
                    ligneConsult = ListeLigneConsultation.SelectedItems.FirstOrDefault();
                }

                if (ligneConsult != null && ligneConsult.Ecriture != null)
                {
                    // Si l'ecriture ne contient pas de document on ouvre la boîte de recherche des documents
                    if (!ligneConsult.Ecriture.ExisteDocumentGED)
                    {
                        AssocierDocument(null, ligneConsult.EcritureId, ligneConsult.Ecriture.PeriodeId, ligneConsult.Ecriture.ExerciceId);
                    }
                    else // sinon on affiche la liste des documents
                    {
                        // The location is fetched even in online mode and passed along with the
                        // online flag.
                        InfosEmplacementDocumentsGed cheminComptaGene = ObtenirCheminGEDComptaGene(ligneConsult.Ecriture.ExerciceId);
                        GEDHelper.VisualiserDocument(DossierId, ligneConsult.EcritureId, ligneConsult.Ecriture.PeriodeId,
                            TypeAssociationDocument.Ecriture, GEDModuleAppelant.Consultation, EstGestionDocumentEnLigne, cheminComptaGene);
                    }
                }
            }
        }

        #region ObtenirCheminGEDComptaGene

        private Dictionary<Guid, InfosEmplacementDocumentsGed> DicoCheminGedComptaGene
        {
            get
            {
                if (_dicoCheminGedComptaGene == null)
                {
                    _dicoCheminGedComptaGene = new Dictionary<Guid, InfosEmplacementDocumentsGed>();
                }
                return _dicoCheminGedComptaGene;
            }
        }

        /// <summary>
        /// Obtenir l'informations d'emplacement des documents sur GED (serveur + chemin) dans la compta generale
        /// </summary>
        public InfosEmplacementDocumentsGed ObtenirCheminGEDComptaGene(Guid exerciceId)
        {
            InfosEmplacementDocumentsGed value = null;
            // Paths are cached per financial year, and only when interop is allowed. Otherwise
            // null is returned without any lookup.
            if (ApplicationHelper.EstInteropAutorise && !DicoCheminGedComptaGene.TryGetValue(exerciceId, out value))
            {
                BusinessResult<InfosEmplacementDocumentsGed> result = GEDHelper.ObtenirEmplacementDocumentsGed(exerciceId);
                // A failed lookup is shown to the user and not cached, so the next call tries
                // again.
                if (CheckBusinessResult(result))
                {
                    value = result.Value;
                    // Add cannot collide because TryGetValue has just missed for this key.
                    DicoCheminGedComptaGene.Add(exerciceId, value);
                }
            }
            return value;
        }

        #endregion

        #endregion

        #endregion
    }
}
