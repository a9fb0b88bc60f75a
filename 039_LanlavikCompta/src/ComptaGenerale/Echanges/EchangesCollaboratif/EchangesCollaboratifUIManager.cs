/*
 * Coordinates the exchanges between the current accounting file and Collaboratif: sending file
 * data, receiving data back, publishing the file, and publishing data not tied to a file
 * (reference-file exchanges, collaborative concepts, parametrable interface, dashboards). The
 * file-level entry points share one chain. They run an EchangesCollaboratifRules feasibility
 * check, then load the last send or receive date through IDossierService. Then they either get a
 * filter from FournisseurEchangesCollaboratif and synchronise, or offer to publish the file when
 * no date exists yet. Each step merges into one BusinessResult and runs only while that result is
 * still successful. A fresh treatment Guid links each ISynchronisationPiloteService run to the
 * report shown afterwards through EchangeManagerBase.
 */
using System;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Listes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Windows.Lookups;
using UIContext = Lanlavik.Compta.Common.EntreeComptaUIContext;
using IDossierService = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Méthodes utilitaires pour faciliter la lecture du composant Echange Collaboratif
    /// </summary>
    public static class EchangesCollaboratifUIManager
    {
        #region Publique

        /// <summary>
        /// Envoie les données compta d'un dossier donné sur Collaboratif lors de la sortie du dossier
        /// </summary>
        public static void EnvoyerDonneesDepuisComptaSurCollaboratifSortieDossier(Guid dossierId)
        {
            // Collects the outcome of every step so the violations shown at the end cover the
            // whole chain.
            var result = new BusinessResult();

            // The file context is read here and also null-checked below, because its
            // EstDossierEtalon flag feeds the full feasibility check.
            var contextDossierCourant = new ObjectContext().InstanceFor(ContextDossierCourant.Description);
            var entrepriseCourante = new ObjectContext().InstanceFor(ContextDossierCourant.Description).Entreprise;
            // When the company, its accounting information or the file context is missing, the
            // method returns without doing anything and without showing any message.
            if (entrepriseCourante?.Description?.InformationsComptables != null && contextDossierCourant != null)
            {
                var fournisseurEchangesCollaboratif = new FournisseurEchangesCollaboratif();

                // The full check combines the application mode, the FAH flag, the client
                // accounting type, the reference-file flag and the sending direction for the given
                // file and company; its Value tells whether the sending may proceed.
                var tachesExecutables = EchangesCollaboratifRules.EstTraitementSynchroExecutableIntegrale(fournisseurEchangesCollaboratif,
                                                                                                            ApplicationHelper.ModeFonctionnement,
                                                                                                            ApplicationHelper.EstModeFAH,
                                                                                                            entrepriseCourante.Description.InformationsComptables.TypeComptaClientId,
                                                                                                            contextDossierCourant.EstDossierEtalon,
                                                                                                            TypeSynchro.EnvoiCollaboratif,
                                                                                                            dossierId,
                                                                                                            entrepriseCourante.Id);
                // Merging before testing IsSuccess lets a failing check stop the chain and still
                // reach the violation display below.
                result.Merge(tachesExecutables);
                // Both conditions are needed: a successful check that returns false ends the
                // method silently, with nothing sent and nothing shown.
                if (result.IsSuccess && tachesExecutables.Value)
                {
                    // On récupère la date de dernière récéption pour savoir si une préparation a déjà été effectuée
                    // Si oui on envoi les données sinon on affiche le dialogue de création du dossier sur Collaboratif
                    var dateReception = ServiceProviderHelper<IDossierService>.Instance.ChargerDateDerniereReceptionDepuisCollaboratif(dossierId);
                    // A failure while loading the date stops the chain here and is shown below
                    // with the others.
                    result.Merge(dateReception);
                    if (result.IsSuccess)
                    {
                        // A non-null last reception date means a preparation already happened, so
                        // data can be sent; a null date means the file has never been exchanged
                        // and publication is offered instead.
                        if (dateReception.Value != null)
                        {
                            // This overload passes no advice-message type; a null filter ends the
                            // path without sending and without adding any violation.
                            var filtre = fournisseurEchangesCollaboratif.ParametrerSynchroDonneesCompta(TypeSynchro.EnvoiCollaboratif);
                            if (filtre != null)
                                result.Merge(InternalEnvoyerDonneeDepuisComptaSurCollaboratif(dossierId, filtre));
                        }
                        else
                            result.Merge(AfficherModalePublicationDossierSurCollaboratif());
                    }
                }

                // This is the only place in the class that passes true as the second argument of
                // ShowViolations; the other entry points pass false.
                if (!result.IsSuccess)
                    UIBusinessResultHelper.ShowViolations(result, true);
            }
        }

        /// <summary>
        /// Envoyer les données depuis le module compta general pour les mettre a disposition dans Collaboratif.
        /// </summary>
        /// <returns>le résultat de l'opération</returns>
        public static BusinessResult DemanderEnvoiDonneeDepuisComptaSurCollaboratif()
        {
            // Defaults the advice message to MessageEchangeExistante, whereas the direct send
            // overload defaults to Aucun.
            return DemanderEnvoiDonneeDepuisComptaSurCollaboratif(TypeMessageConseilSynchro.MessageEchangeExistante);
        }

        /// <summary>
        /// Envoyer les données depuis le module compta general pour les mettre a disposition dans Collaboratif.
        /// </summary>
        /// <param name="typeMessageConseilSynchro">Le type de message conseil synchro à afficher</param>
        /// <returns>le résultat de l'opération</returns>
        public static BusinessResult DemanderEnvoiDonneeDepuisComptaSurCollaboratif(TypeMessageConseilSynchro typeMessageConseilSynchro)
        {
            // Stays empty, and therefore successful, when the company information is missing or
            // the file needs no synchronisation.
            var result = new BusinessResult();

            var entrepriseCourante = new ObjectContext().InstanceFor(ContextDossierCourant.Description).Entreprise;
            // The current file's Id is needed by the rule that decides whether the file is
            // collaborative or auxiliary with a dedicated database.
            var dossierCourant = new ObjectContext().InstanceFor(ContextDossierCourant.Description).DossierCourant;
            if (entrepriseCourante?.Description?.InformationsComptables != null)
            {
                // Si c'est un collaboratif ou un auxiliaire avec base de donnéees dédiée, on propose la synchro
                var estDossierCollaboratifOuAuxiliaireEtBaseDediee =
                    EchangesCollaboratifRules.EstDossierCollaboratifOuAuxiliaireEtBaseDediee(ApplicationHelper.ModeFonctionnement, entrepriseCourante.Description.InformationsComptables.TypeComptaClientId,
                                                                                             dossierCourant.Id, new FournisseurEchangesCollaboratif());
                // Merged before the test so a failing rule is both shown here and returned to the
                // caller.
                result.Merge(estDossierCollaboratifOuAuxiliaireEtBaseDediee);
                // On failure the rule's own result is displayed immediately; on success with a
                // false Value nothing happens and an empty successful result is returned.
                if (estDossierCollaboratifOuAuxiliaireEtBaseDediee.IsSuccess)
                {
                    // Only collaborative files, or auxiliary files with a dedicated database, go
                    // on to the actual sending, which checks and displays its own violations.
                    if (estDossierCollaboratifOuAuxiliaireEtBaseDediee.Value)
                        result.Merge(EnvoyerDonneeDepuisComptaSurCollaboratif(typeMessageConseilSynchro));
                }
                else
                    UIBusinessResultHelper.ShowViolations(estDossierCollaboratifOuAuxiliaireEtBaseDediee, false);
            }

            // Returned so callers can chain this request with their own BusinessResult.
            return result;
        }

        /// <summary>
        /// Envoyer les données depuis le module compta general pour les mettre a disposition dans Collaboratif.
        /// </summary>
        /// <returns>le résultat de l'opération</returns>
        public static BusinessResult EnvoyerDonneeDepuisComptaSurCollaboratif()
        {
            // Sends with no advice message, for callers that do not need the existing-exchange
            // warning.
            return EnvoyerDonneeDepuisComptaSurCollaboratif(TypeMessageConseilSynchro.Aucun);
        }

        /// <summary>
        /// Envoyer les données depuis le module compta general pour les mettre a disposition dans Collaboratif.
        /// </summary>
        /// <param name="typeMessageConseilSynchro">Le type de message conseil synchro à afficher</param>
        /// <returns>le résultat de l'opération</returns>
        public static BusinessResult EnvoyerDonneeDepuisComptaSurCollaboratif(TypeMessageConseilSynchro typeMessageConseilSynchro)
        {
            // Merges every step below; it is displayed at the end only when unsuccessful, and then
            // returned to the caller.
            var result = new BusinessResult();

            // Unlike the exit-time variant, the file comes from the default UI context rather than
            // from a parameter.
            var dossierId = UIContext.DefaultContext.DossierId;
            var fournisseurEchangesCollaboratif = new FournisseurEchangesCollaboratif();

            // On vérifie si tous les paramètres sont bien remplis.
            var tachesExecutables = EchangesCollaboratifRules.EstTraitementSynchroExecutableBase(fournisseurEchangesCollaboratif,
                                                                                                 TypeSynchro.EnvoiCollaboratif,
                                                                                                 estPublication: false, doitAjouterErreur: true,
                                                                                                 dossierId: dossierId,
                                                                                                 entrepriseId: UIContext.DefaultContext.IdEntreprise);
            result.Merge(tachesExecutables);
            // A successful check returning false stops the chain and leaves result successful, so
            // no message appears.
            if (result.IsSuccess && tachesExecutables.Value)
            {
                // On récupère la date de dernière récéption pour savoir si une préparation a déjà été effectuée
                // Si oui on envoi les données sinon on affiche le dialogue de création du dossier sur Collaboratif
                var dateReception = ServiceProviderHelper<IDossierService>.Instance.ChargerDateDerniereReceptionDepuisCollaboratif(dossierId);
                result.Merge(dateReception);
                if (result.IsSuccess)
                {
                    // Same rule as on file exit: a reception date means a previous preparation,
                    // otherwise the user is offered the file publication.
                    if (dateReception.Value != null)
                    {
                        // The advice-message type is forwarded to the provider so the parameter
                        // dialog can show the matching warning; a null filter means nothing is
                        // sent.
                        var filtre = fournisseurEchangesCollaboratif.ParametrerSynchroDonneesCompta(TypeSynchro.EnvoiCollaboratif, typeMessageConseilSynchro);
                        if (filtre != null)
                            result.Merge(InternalEnvoyerDonneeDepuisComptaSurCollaboratif(UIContext.DefaultContext.DossierId, filtre));
                    }
                    else
                        result.Merge(AfficherModalePublicationDossierSurCollaboratif());
                }
            }

            // Failures are displayed here and also returned, so a caller merging this result holds
            // the same violations.
            if (!result.IsSuccess)
                UIBusinessResultHelper.ShowViolations(result, false);

            return result;
        }

        /// <summary>
        /// Runs a full-file send under a wait dialog and then shows its report, both tied by the
        /// same treatment Guid.
        /// </summary>
        private static BusinessResult InternalEnvoyerDonneeDepuisComptaSurCollaboratif(Guid dossierId, ParamFiltreSynchroDonneesCompta filtre)
        {
            var result = new BusinessResult();

            // Generated before the call so the report shown afterwards can be looked up for
            // exactly this run.
            var traitementId = Guid.NewGuid();
            // The wait dialog must be stopped by this method, which the finally block below does
            // even when the service call throws.
            var wait = AfficherMessageAttente(ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementEnvoiSurCollaboratifSurCompta"));
            try
            {
                var objectContext = new ObjectContext();
                // On envoi les données
                var contexteSynchro = new ContexteSynchronisation
                {
                    NiveauContenuSynchro = NiveauContenuSynchronisation.DossierComplet,
                    TraitementId = traitementId,
                    Utilisateur = ClientContext.Current.AuthenticatedUser.Login,
                    EstModeTraceDebugActif = EchangeCollaboratifDebugHelper.ModeTraceActif,
                    DossierId = dossierId,
                    TypeDossier = objectContext.InstanceFor(ContextDossierCourant.Description).TypeDossier,
                    Devise = UIContext.DefaultContext.DeviseParDefautId,
                    CollaborateurId = UIContext.DefaultContext.IdCollaborateur,
                    Filtre = filtre,
                    DateSynchro = DateTime.Now,
                    CodeDossier = UIContext.DefaultContext.CodeDossier
                };

                // The service result is merged so its violations flow back to the entry point that
                // displays them.
                result.Merge(ServiceProviderHelper<ISynchronisationPiloteService>.Instance.SynchroniserDonneesDossier(contexteSynchro));
            }
            finally
            {
                // Stopping the wait dialog here keeps it from covering the report window opened
                // next.
                wait.Stop();
            }

            // The report is shown whether or not the synchronisation succeeded, as an on-screen
            // send report keyed by the treatment Guid.
            result.Merge(EchangeManagerBase.AfficherRapportSuivantIdFonctionnel(traitementId, TypeRapportAffiche.Ecran, Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.EchangeSynchroEnvoi));

            return result;
        }

        /// <summary>
        /// Réceptionner les données depuis Collaboratif pour les mettre a disposition dans le module Compta General
        /// </summary>
        /// <returns>le résultat de l'opération</returns>
        public static BusinessResult ReceptionnerDepuisCollaboratifSurComptaEntreeDossier()
        {
            // Merges every step; when the company or file context is missing it is returned empty
            // and successful.
            var result = new BusinessResult();

            var fournisseurEchangesCollaboratif = new FournisseurEchangesCollaboratif();
            // The file context supplies the reference-file flag needed by the full feasibility
            // check.
            var contextDossierCourant = new ObjectContext().InstanceFor(ContextDossierCourant.Description);

            var entrepriseCourante = new ObjectContext().InstanceFor(ContextDossierCourant.Description).Entreprise;
            // Same guard as the exit-time send: a missing company, accounting information or file
            // context skips the whole reception.
            if (entrepriseCourante?.Description?.InformationsComptables != null && contextDossierCourant != null)
            {
                // The full check uses the reception direction and reads the file from the default
                // context.
                var tachesExecutables = EchangesCollaboratifRules.EstTraitementSynchroExecutableIntegrale(fournisseurEchangesCollaboratif,
                                                                                                       ApplicationHelper.ModeFonctionnement,
                                                                                                       ApplicationHelper.EstModeFAH,
                                                                                                       entrepriseCourante.Description.InformationsComptables.TypeComptaClientId,
                                                                                                       contextDossierCourant.EstDossierEtalon,
                                                                                                       TypeSynchro.ReceptionCollaboratifSurCompta,
                                                                                                       UIContext.DefaultContext.DossierId,
                                                                                                       entrepriseCourante.Id);
                // A failure here skips the date load and is displayed at the end.
                result.Merge(tachesExecutables);
                if (result.IsSuccess && tachesExecutables.Value)
                {
					// Reads the file from the default context, the same one passed to the check
					// above.
					var dossierId = UIContext.DefaultContext.DossierId;
                    // On récupère la date d'envoi pour savoir si une préparation a déjà été effectuée en envoyant des données
                    // Si oui on récupère les données sinon on affiche le dialogue de création du dossier sur Collaboratif
                    var dateEnvoi = ServiceProviderHelper<IDossierService>.Instance.ChargerDateDernierEnvoiVersCollaboratif(dossierId);
                    result.Merge(dateEnvoi);
                    if (result.IsSuccess)
                    {
                        // Reception requires a prior send: a null last-send date means the file
                        // was never sent and publication is offered instead.
                        if (dateEnvoi.Value != null)
                        {
                            // A null filter ends the reception without data transfer and without a
                            // violation.
                            var filtre = fournisseurEchangesCollaboratif.ParametrerSynchroDonneesCompta(TypeSynchro.ReceptionCollaboratifSurCompta);
                            if (filtre != null)
                                result.Merge(InternalReceptionnerDepuisCollaboratifSurCompta(fournisseurEchangesCollaboratif, filtre));
                        }
                        else
                            result.Merge(AfficherModalePublicationDossierSurCollaboratif());
                    }
                }

                // Violations are shown only inside the guard, so nothing is shown when the context
                // check fails.
                if (!result.IsSuccess)
                    UIBusinessResultHelper.ShowViolations(result, false);
            }

            return result;
        }

        /// <summary>
        /// Réceptionner les données depuis Collaboratif pour les mettre a disposition dans le module Compta General
        /// </summary>
        public static void ReceptionnerDepuisCollaboratifSurCompta()
        {
            // Same chain as the entry-time reception but with only the basic check and no returned
            // result, so all display happens here.
            var result = new BusinessResult();

            var dossierId = UIContext.DefaultContext.DossierId;
            var fournisseurEchangesCollaboratif = new FournisseurEchangesCollaboratif();

            // On vérifie si tous les paramètres sont bien remplis.
            var tachesExecutables = EchangesCollaboratifRules.EstTraitementSynchroExecutableBase(fournisseurEchangesCollaboratif,
                                                                                                 TypeSynchro.ReceptionCollaboratifSurCompta,
                                                                                                 estPublication: false, doitAjouterErreur: true,
                                                                                                 dossierId: dossierId,
                                                                                                 entrepriseId: UIContext.DefaultContext.IdEntreprise);
            result.Merge(tachesExecutables);
            if (result.IsSuccess && tachesExecutables.Value)
            {
                // On récupère la date d'envoi pour savoir si une préparation a déjà été effectuée en envoyant des données
                // Si oui on récupère les données sinon on affiche le dialogue de création du dossier sur Collaboratif
                var dateEnvoi = ServiceProviderHelper<IDossierService>.Instance.ChargerDateDernierEnvoiVersCollaboratif(dossierId);
                result.Merge(dateEnvoi);
                if (result.IsSuccess)
                {
                    if (dateEnvoi.Value != null)
                    {
                        var filtre = fournisseurEchangesCollaboratif.ParametrerSynchroDonneesCompta(TypeSynchro.ReceptionCollaboratifSurCompta);
                        if (filtre != null)
                            result.Merge(InternalReceptionnerDepuisCollaboratifSurCompta(fournisseurEchangesCollaboratif, filtre));
                    }
                    else
                        result.Merge(AfficherModalePublicationDossierSurCollaboratif());
                }
            }

            // Tests HasViolations rather than IsSuccess, unlike the other entry points in this
            // class.
            if (result.HasViolations())
                UIBusinessResultHelper.ShowViolations(result, false);
        }

        /// <summary>
        /// Réceptionner les données depuis Collaboratif pour les mettre a disposition dans le module Compta General
        /// </summary>
        /// <param name="fournisseur">fournisseur</param>
        /// <param name="filtre">filtre</param>
        /// <returns>le résultat de l'opération</returns>
        public static BusinessResult InternalReceptionnerDepuisCollaboratifSurCompta(FournisseurEchangesCollaboratif fournisseur, ParamFiltreSynchroDonneesCompta filtre)
        {
            // Public although named Internal; it displays its own failures and returns the result
            // as well.
            var result = new BusinessResult();
            // The file Id comes from the default context, not from the filter or the provider.
            var dossierId = UIContext.DefaultContext.DossierId;

            // Nothing is received unless Collaboratif reports the file as published.
            var estDossierPublie = EchangesCollaboratifRules.EstDossierPublie(fournisseur, UIContext.DefaultContext.DossierId);
            result.Merge(estDossierPublie);
            // Both a successful check and a true Value are needed before the treatment starts.
            if (result.IsSuccess && estDossierPublie.Value)
            {
                var traitementId = Guid.NewGuid();
                // The wait dialog is stopped in the finally block so an exception from the service
                // does not leave it open.
                var wait = AfficherMessageAttente(ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementReceptionnerDepuisCollaboratifSurCompta"));
                try
                {
                    var objectContext = new ObjectContext();

                    // On récupère les données
                    var contexteSynchro = new ContexteSynchronisation
                    {
                        NiveauContenuSynchro = NiveauContenuSynchronisation.DossierCollaboratifSansDonnees,
                        TraitementId = traitementId,
                        Utilisateur = ClientContext.Current.AuthenticatedUser.Login,
                        EstModeTraceDebugActif = EchangeCollaboratifDebugHelper.ModeTraceActif,
                        DossierId = dossierId,
                        TypeDossier = objectContext.InstanceFor(ContextDossierCourant.Description).TypeDossier,
                        Devise = UIContext.DefaultContext.DeviseParDefautId,
                        CollaborateurId = UIContext.DefaultContext.IdCollaborateur,
                        Filtre = filtre,
                        DateSynchro = DateTime.Now,
                        CodeDossier = UIContext.DefaultContext.CodeDossier
                    };

                    result.Merge(ServiceProviderHelper<ISynchronisationPiloteService>.Instance.SynchroniserDonneesDossier(contexteSynchro));
                }
                finally
                {
                    wait.Stop();
                }

                // The report uses the reception treatment type and is shown regardless of the
                // synchronisation outcome.
                result.Merge(EchangeManagerBase.AfficherRapportSuivantIdFonctionnel(traitementId, TypeRapportAffiche.Ecran, Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.EchangeSynchroReception));
            }
            else if (!result.HasViolations())
            {
                result.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.MessageAucuneModifCollaboratif");
            }

            // Displays failures here; callers such as the reception entry points may display their
            // own merged result too.
            if (!result.IsSuccess)
                UIBusinessResultHelper.ShowViolations(result, false);

            return result;
        }

        /// <summary>
        /// Publishes the current file on Collaboratif after the basic check, asking for
        /// confirmation only when the file was already sent once.
        /// </summary>
        public static void PublierDossierSurCollaboratif()
        {
            var result = new BusinessResult();

            var fournisseurEchangesCollaboratif = new FournisseurEchangesCollaboratif();
            var dossierId = UIContext.DefaultContext.DossierId;

            // On vérifie si tous les paramètres sont bien remplis.
            var tachesExecutables = EchangesCollaboratifRules.EstTraitementSynchroExecutableBase(fournisseurEchangesCollaboratif,
                                                                                                 TypeSynchro.EnvoiCollaboratif,
                                                                                                 estPublication: true, doitAjouterErreur: true,
                                                                                                 dossierId: dossierId,
                                                                                                 entrepriseId: UIContext.DefaultContext.IdEntreprise);
            result.Merge(tachesExecutables);
            if (result.IsSuccess && tachesExecutables.Value)
            {
                // On récupère la date d'envoi pour savoir si une préparation a déjà été effectuée en envoyant des données
                // Si oui, on demande confirmation de publication
                var dateEnvoi = ServiceProviderHelper<IDossierService>.Instance.ChargerDateDernierEnvoiVersCollaboratif(dossierId);
                result.Merge(dateEnvoi);
                if (result.IsSuccess)
                {
                    // An existing last-send date means the file was already published, so
                    // republishing requires confirmation; without it publication proceeds
                    // directly.
                    if (dateEnvoi.Value != null)
                    {
                        // No is the default answer, so dismissing the dialog never republishes.
                        if (DialogBox.ShowMessage("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.ConfirmationRepublierDossierCollaboratif", System.Windows.MessageBoxButton.YesNo,
                                                  System.Windows.MessageBoxResult.No) == System.Windows.MessageBoxResult.Yes)
                        {
                            result.Merge(InternalPublierDossierSurCollaboratif());
                        }
                    }
                    else
                        result.Merge(InternalPublierDossierSurCollaboratif());
                }
            }

            if (!result.IsSuccess)
                UIBusinessResultHelper.ShowViolations(result, false);
        }

        /// <summary>
        /// Publishes the whole file in one service call; on failure it shows the send report, on
        /// success a confirmation message.
        /// </summary>
        private static BusinessResult InternalPublierDossierSurCollaboratif()
        {
            // Shows the global wait status before the call; this method does not stop it itself.
            Wait.ShowWaitStatus();
            var result = new BusinessResult();
            var traitementId = Guid.NewGuid();
            // Etape 1 => Traitement synchro dossier complet
            var contexteSynchro = new ContexteSynchronisation
            {
                TraitementId = traitementId,
                Utilisateur = UIContext.DefaultContext.CodeCollaborateur,
                EstModeTraceDebugActif = EchangeCollaboratifDebugHelper.ModeTraceActif,
                DossierId = UIContext.DefaultContext.DossierId,
                DateSynchro = DateTime.Now,
                CollaborateurId = UIContext.DefaultContext.IdCollaborateur
            };
            result.Merge(ServiceProviderHelper<ISynchronisationPiloteService>.Instance.PublierDossierCompletSurCollaboratif(contexteSynchro));

            // The report is shown only when the publication failed, so its details explain the
            // violations; success gets a simple message instead.
            if (!result.IsSuccess)
                result.Merge(EchangeManagerBase.AfficherRapportSuivantIdFonctionnel(traitementId, TypeRapportAffiche.Ecran, Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.EchangeSynchroEnvoi));
            else
                DialogBox.ShowMessage("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.PublicationOk", System.Windows.MessageBoxButton.OK);
            return result;
        }

        /// <summary>
        /// Sends the reference-file exchanges, which do not belong to any file, so no file Id is
        /// put in the context.
        /// </summary>
        public static void PublierDossierEtalonSurCollaboratif()
        {
            var result = new BusinessResult();

            var traitementId = Guid.NewGuid();

            // EstSynchro and EstTestUrlDemande are both false for this one-shot exchange.
            var contexteSynchro = new ContexteSynchronisation
            {
                EstSynchro = false,
                EstTestUrlDemande = false,
                NiveauContenuSynchro = NiveauContenuSynchronisation.EchangesDossierEtalon,
                TraitementId = traitementId,
                Utilisateur = UIContext.DefaultContext.CodeCollaborateur,
                EstModeTraceDebugActif = EchangeCollaboratifDebugHelper.ModeTraceActif,
                DateSynchro = DateTime.Now
            };
            // SynchroniserDonneesHorsDossier handles content not tied to a file; the content level
            // picks what is sent.
            result.Merge(ServiceProviderHelper<ISynchronisationPiloteService>.Instance.SynchroniserDonneesHorsDossier(contexteSynchro));
            // Violations are shown before the report, and the report is displayed in every case.
            if (!result.IsSuccess)
                UIBusinessResultHelper.ShowViolations(result, false);

            result.Merge(EchangeManagerBase.AfficherRapportSuivantIdFonctionnel(traitementId, TypeRapportAffiche.Ecran, Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.EchangeSynchroReception));
        }

        /// <summary>
        /// Lets the user pick which concept levels to republish, then resends them without date
        /// filtering.
        /// </summary>
        public static void RepublierConceptsCollaboratifHorsDossier()
        {
            // Ouvre une modale pour checker les valeurs à synchroniser
            var uiHelper = LookupHelper.CreateHelper();
            uiHelper.KindId = "CO.ComptaCollaboratif.NiveauContenuSynchroLookupKind";
            uiHelper.IsMultiSelection = true;
            // The lookup is restricted to a single choice, EchangesConceptsCollaboratifs, through
            // its Initialize event.
            NiveauContenuSynchronisationLookupModule.LookupEvents[uiHelper].Initialize += (sender, e) =>
            {
                e.Params.ListeNiveauContenuSynchronisation = new System.Collections.Generic.List<NiveauContenuSynchronisation>
                    {
                        NiveauContenuSynchronisation.EchangesConceptsCollaboratifs
                    };
            };

            var result = uiHelper.ShowDialog();
            // A null SelectedKeys casts to null and is then caught by IsNullOrEmpty, so a
            // cancelled or empty selection does nothing.
            var uiList = (System.Collections.Generic.List<NiveauContenuSynchronisation>)uiHelper.SelectedKeys;
            if (result == DialogResult.OK && !uiList.IsNullOrEmpty())
            {
                // A second confirmation is needed because the republication ignores dates and
                // sends everything at the selected levels.
                if (DialogBox.Warning("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.ConfirmationRepublierConceptsHorsDossier", System.Windows.MessageBoxButton.OKCancel) == System.Windows.MessageBoxResult.OK)
                {
                    // The wait status is disabled in the finally block so an exception does not
                    // leave it active.
                    Wait.EnableWaitStatus();
                    // EstSynchroNonFiltreeSurDate true sends all data regardless of the last
                    // synchronisation date; the content level is derived from the selected list.
                    var contexteSynchro = new ContexteSynchronisation
                    {
                        Utilisateur = ClientContext.Current.AuthenticatedUser.Login,
                        EstTestUrlDemande = true,
                        EstSynchro = true,
                        EstModeTraceDebugActif = EchangeCollaboratifDebugHelper.ModeTraceActif,
                        TraitementId = Guid.NewGuid(),
                        EstSynchroNonFiltreeSurDate = true,
                        NiveauContenuSynchro = EchangesCollaboratifRules.DonneNiveauContenuASynchroniserDepuisListe(uiList),
                        DateSynchro = DateTime.Now,
                    };

                    var resultRetour = new BusinessResult();
                    try
                    {
                        resultRetour.Merge(ServiceProviderHelper<ISynchronisationPiloteService>.Instance.SynchroniserDonneesHorsDossier(contexteSynchro));
                    }
                    finally
                    {
                        Wait.DisableWaitStatus();
                    }


                    // The report is shown after the wait status is disabled, keyed by the same
                    // treatment Guid stored in the context.
                    resultRetour.Merge(EchangeManagerBase.AfficherRapportSuivantIdFonctionnel(contexteSynchro.TraitementId, TypeRapportAffiche.Ecran, Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.EchangeSynchroEnvoi));
                    if (!resultRetour.IsSuccess)
                        UIBusinessResultHelper.ShowViolations(resultRetour, false);
                }
            }
        }

        /// <summary>
        /// Sends the parametrable interface settings once the URL parameters pass their check, then
        /// always shows either a success or a failure message.
        /// </summary>
        public static void PublierInterfaceParametrableSurCollaboratif()
        {
            var result = new BusinessResult();
            Wait.EnableWaitStatus();
            try
            {
                Wait.ShowWaitStatus();

                // Checks the Collaboratif URL parameters before any data is sent.
                var paramURLValide = EchangesCollaboratifRules.EstParamURLValide(new FournisseurEchangesCollaboratif());
                result.Merge(paramURLValide);
                if (result.IsSuccess && paramURLValide.Value)
                {
                    var traitementId = Guid.NewGuid();
                    // On envoi les paramètres concernant l'interface du composant
                    var contexteSynchro = new ContexteSynchronisation
                    {
                        EstSynchro = false,
                        EstTestUrlDemande = false,
                        NiveauContenuSynchro = NiveauContenuSynchronisation.RegexpIpaEtFamilleAgricole,
                        TraitementId = traitementId,
                        Utilisateur = ClientContext.Current.AuthenticatedUser.Login,
                        DateSynchro = DateTime.Now
                    };
                    result.Merge(ServiceProviderHelper<ISynchronisationPiloteService>.Instance.SynchroniserDonneesHorsDossier(contexteSynchro));
                }
            }
            finally
            {
                // Disabling in finally ensures the wait status ends even if the check or the
                // service throws.
                Wait.DisableWaitStatus();
            }

            // Messages are shown only after the wait status has ended.
            if (result.IsSuccess)
                DialogBox.ShowMessage("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.EnvoiIpaOK", System.Windows.MessageBoxButton.OK);
            else
            {
                DialogBox.ShowMessage("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.EnvoiIpaKO", System.Windows.MessageBoxButton.OK);
                UIBusinessResultHelper.ShowViolations(result, false);
            }
        }

        /// <summary>
        /// Same flow as the interface publication, with the dashboard content level and its own
        /// success and failure messages.
        /// </summary>
        public static void PublierTableauBordSurCollaboratif()
        {
            var result = new BusinessResult();

            Wait.ShowWaitStatus();
            try
            {
                Wait.EnableWaitStatus();

                var paramURLValide = EchangesCollaboratifRules.EstParamURLValide(new FournisseurEchangesCollaboratif());
                result.Merge(paramURLValide);
                if (result.IsSuccess && paramURLValide.Value)
                {
                    var traitementId = Guid.NewGuid();
                    // On envoi les paramètres concernant l'interface du composant
                    var contexteSynchro = new ContexteSynchronisation
                    {
                        EstSynchro = false,
                        EstTestUrlDemande = false,
                        NiveauContenuSynchro = NiveauContenuSynchronisation.TableauxBordEditiques,
                        TraitementId = traitementId,
                        DateSynchro = DateTime.Now,
                        Utilisateur = ClientContext.Current.AuthenticatedUser.Login
                    };
                    // SynchroniserDonneesHorsDossier is used because dashboards are not tied to
                    // the current file.
                    result.Merge(ServiceProviderHelper<ISynchronisationPiloteService>.Instance.SynchroniserDonneesHorsDossier(contexteSynchro));
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }

            if (result.IsSuccess)
                DialogBox.ShowMessage("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.EnvoTableauxBordOK", System.Windows.MessageBoxButton.OK);
            else
            {
                // The failure message comes first, then the detailed violations.
                DialogBox.ShowMessage("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.EnvoiTableauBordKO", System.Windows.MessageBoxButton.OK);
                UIBusinessResultHelper.ShowViolations(result, false);
            }
        }

        #endregion Publique

        #region Privé

        /// <summary>
        /// Afficher la modale de publication d'un dossier sur Collaboratif
        /// </summary>
        private static BusinessResult AfficherModalePublicationDossierSurCollaboratif()
        {
            // Yes publishes the file at once; any other answer returns an empty, successful
            // result, so the calling chain ends quietly.
            return DialogBox.ShowMessage("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.DemandePublicationDossier",
                                         System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes
                       ? InternalPublierDossierSurCollaboratif()
                       : new BusinessResult();
        }
        /// <summary>
        /// Starts an animated wait dialog with an empty text and then sets its status; the caller
        /// must call Stop, which both callers do in a finally block.
        /// </summary>
        private static Wait AfficherMessageAttente(string message)
        {
            var wait = new Wait();
            wait.Start(WaitDialogMode.Animate, WaitOptions.None, string.Empty);
            wait.Status = message;
            return wait;
        }
        #endregion Privé
    }
}
