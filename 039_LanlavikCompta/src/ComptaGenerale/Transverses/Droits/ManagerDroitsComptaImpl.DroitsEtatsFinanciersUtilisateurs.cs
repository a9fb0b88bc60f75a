/*
 * Recomputes the application's feature rights: each method decides whether one feature or a group
 * of them is on or off, and writes that through FunctionManagerHelper.MiseAJourFonction.
 * MettreAJourDroitEntreeHorsDossier is the broad pass for when no dossier is open. It first turns
 * off the dossier-level features, then calls the narrower updaters in a fixed order. Some of them
 * read back rights set earlier through ManagerDroitsCompta.Droit, which is why the order matters.
 * The other helpers work the same way: they check the operating mode, the partner or provider
 * status, licence data, company modules or loaded preferences, and then grant or deny. A few of
 * them return a BusinessResult so that failed loads reach the caller.
 */
namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ExternalContextBase = Lanlavik.ServiceModel.ExternalContextBase;
    using ExternalContextV1 = Lanlavik.Progiciel.ServiceModel.ExternalContextV1;
    using IdentifiantsFonctionnalites = Lanlavik.Compta.Common.IdentifiantsFonctionnalites;
    using UIContext = Lanlavik.Compta.Common.EntreeComptaUIContext;

    public partial class ManagerDroitsComptaImpl : IManagerDroitsCompta
    {
        #region Méthodes

        /// <summary>Méthode centralisant la mise à jour de TOUS les droits sur l'application.</summary>
        /// <param name="listeFonctionnaliteCollaPourGI">
        /// Si <c>null</c> ne tient pas compte, dans la mise a jour de certains droits des actions visées dans les préférences collaborateurs.
        /// Sinon, elle va les prendre en compte et les mettre en relation avec les actions définies dans le collaborateur. Valeur par défaut à <c>null</c>.
        /// </param>
        /// <returns>Un object contenant le résultat business de l'opération (Success ou Failed).</returns>
        private Lanlavik.Data.BusinessResult MettreAJourDroitEntreeHorsDossier(System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Parametres.Droits.FonctionnaliteV1> listeFonctionnaliteCollaPourGI)
        {
            // Only two steps feed this result: the update-reception check and the multi-dossier
            // bank statement step. Every other step writes rights without reporting anything, so
            // the result is Success unless one of those two merged results failed.
            Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();

            // Actions communes à tous types de dossiers
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.EstEntreeDossier, false);

            // The Support, Administration and Conception ribbon updaters are each called with true
            // in this out-of-dossier pass.
            MettreAJourDroitRubanSupport(true);
            MettreAJourDroitRubanAdministration(true);
            MettreAJourDroitRubanConception(true);
            // Because EstEntreeDossier was set to false above, this call takes its false path, and
            // EstEntreeDossierNonFAH, EstEntreeDossierNonPartenaire and EstEntreeDossierFAH all
            // come out false.
            MettreAJourDroitsEstEntreeDossierNonFAH();

            // Actions liées à la gestion des dossiers
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.SauvegardeAutomatique, false);
            // These rights act on an open dossier, so all of them are denied unconditionally when
            // no dossier is entered.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.RemonterDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.EnvoyerDossierEmail, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.EnvoyerDossierEmailSupport, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.SupprimerDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Cloture.ClotureSupport, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.SauvegarderDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.RenumerotationDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.GroupesTaches, false);
            FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Composites.HarmonisationListeDossiers, false);
            FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Composites.SupportOutilsRevisionDossier, false);
            FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Composites.ParametrageIntervalleCompte, false);
            FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Composites.ParametrageCptReleveBancaire, false);
            FunctionManagerHelper.MiseAJourFonction(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Composites.PublicationTortaliaLive, false);
            // Denying this label here matters later: MettreAJourDroitEtatsFinanciers only
            // re-evaluates it while Droit reports it granted, so it cannot bring the label back by
            // itself.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsEtatsFinanciersEtiquette, false);

            // Droits PS
            if (EstPrestataires())
            {
                // Inside this branch EstPrestataires() is already true, so the transfer-right
                // updater always receives true here.
                this.MettreAJourDroitTransfertPS(EstPrestataires());

                // A null list means the client-configuration and licence rights are left unchanged
                // in this pass. With a list, both are computed against the collaborator's actions
                // it holds.
                if (listeFonctionnaliteCollaPourGI != null) // Pour les PS, le droits sur les fonctionnalités seront mis à jour à la connexion GI
                {
                    MettreAJourDroitModifConfigClient(listeFonctionnaliteCollaPourGI);
                    MettreAJourDroitLicences(listeFonctionnaliteCollaPourGI);
                }
            }

            // Droit sur les mises à jour
            result.Merge(MettreAJourDroitsMiseAJour(this.ContexteInstance));

            // Droit sur le support création de code
            MettreAJourDroitSupportEtEntreeHorsDossier();

            // Droits sur la sauvegarde lot dossier
            MettreAJourDroitSauvegardeLotDossier();

            // Mise à jour du droit de configuration partagée mail des générateurs d'états individuels
            MettreAjourDroitAdministrationGenerateurEtatIndiv(EstPrestataires());

            // PreferencesInternet is forced both ways: denied for providers and granted for
            // everyone else, whatever value it had before.
            if (EstPrestataires())
            {
                // Le droit sur les préférences internets est interdit utilisateur PS
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Preferences.PreferencesInternet, false);
            }
            else
            {
                // Le droit sur les préférences internets est obligatoire pour utilisateur Gestion
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Preferences.PreferencesInternet, true);
            }

            // Droit gestion relevé bancaire multidossier
            result.Merge(MettreAJourDroitsReleveBancaireTampon(EstIndiv()));

            // Droit gestion mode connexion
            MettreAJourDroitAdminModePartenaire();

            // Mise à jour du droit de gestion du mot de passe
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.GestionMotPasse, false);

            // Droit republication concepts collaboratif hors dossier
            MAJDroitAccesRepublierConceptsCollaboratifHorsDossier();

            // Mise à jour des Outils en ligne
            MettreAJourDroitOutilsEnLigne(null, false);

            // Purge historique suppression
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesPurgeHistoriqueSuppression, ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Utilitaires.UtilitairesHorsDossier.PurgeHistoriqueSuppression));

            // Mise à jour du Updater
            MettreAJourDroitUpdater(listeFonctionnaliteCollaPourGI);

            // Mise à jour droits sur onglets de l'aide
            MettreAJourDroitsRubanAide();

            // Undoing a module's data deletion is denied in this pass with no condition.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AnnulerSuppressionDonneesModule, false);

            // Support gestion des dossiers
            MettreAJourDroitGestionDossiersSupport();

            // Gestion du dossier (copie, suppression, création, envoi mail) ou rattachement aux dossiers mutli dossiers
            MettreAJourGestionDossier();

            // Accès client a index PI
            MettreAJourDroitVehiculerClePI(false);

            // Accès aux actions supprimer un exercice
            this.MettreAJourDroitAccesSuppressionExercice(true, false, false);

            // Accès aux tâches planifiées
            MettreAJourDroitTachesPlanifiees();

            // Accès à la récupération des documents en ligne
            this.MettreAJourDroitRecuperationDocumentsEnLigne(true);

            // Accès à la migration des documents en ligne
            this.MettreAJourDroitMigrerDocumentsEnLigne();

            // Mise à jour du droit d'accès à la migration On-premise vers Live
            this.MettreAJourDroitMigrationOnPremiseVersLive();

            // Pushing the IPA model up is the last right set, and it is denied unconditionally;
            // the accumulated result is returned right after.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.RemonterModeleIPA, false);

            return result;
        }

        /// <summary>
        /// Grants the on-premise-to-Live migration only to an individual installation that is not
        /// on a GC base, whose external platform access loaded and is active, and whose installed
        /// modules are all judged compatible. In every other case the right is denied.
        /// </summary>
        private void MettreAJourDroitMigrationOnPremiseVersLive()
        {
            // The external access is requested before any mode check, so the service call happens
            // even for installations that are not individual. Its failure is not reported
            // anywhere: it only leads to the deny branch.
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.AccesExterne> result =
                    Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation.IPlateformeIntermediationService>.Instance.ObtenirAccesExterneChiffre();

            // The checks run left to right and stop early. IsSuccessAndNotNull guards result.Value
            // before EstActif is read, so a failed or empty answer leads to the deny branch
            // instead of throwing.
            if (EstIndiv() && !Lanlavik.Compta.Common.ApplicationGCHelper.EstIndivBaseGC() && result.IsSuccessAndNotNull && result.Value.EstActif)
            {
                // The granted value still depends on the licence: the codes of all installed
                // modules go to MigrationFAHRules.SontModulesCompatiblesFAH, and its verdict
                // becomes the right.
                FunctionManagerHelper.MiseAJourFonction(
                    IdentifiantsFonctionnalites.Administration.MigrationOnPremiseVersLive,
                    Lanlavik.Compta.External.Migrations.FAH.MigrationFAHRules.SontModulesCompatiblesFAH(Lanlavik.Progiciel.ServiceModel.ClientContext.Current.InstalledLicence.Modules.Select(module => module.Code)));
            }
            else
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Administration.MigrationOnPremiseVersLive, false);
            }
        }

        /// <summary>
        /// Méthode permettant de mettre à jour les droits sur les fonctionnalités des états financiers.
        /// </summary>
        /// <param name="estEtalon">Indique si l'on est en mode étalon ou pas.</param>
        /// <returns>Un object contenant le résultat business de l'opération.</returns>
        private Lanlavik.Data.BusinessResult MettreAJourDroitEtatsFinanciers(bool estEtalon)
        {
            // The result only carries the outcome of loading the general preferences. It stays an
            // empty success when the label right is already off.
            Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();

            // This only runs while the label right is on, so the method can keep it on or turn it
            // off, but it never grants it from the off state.
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Resultats.ResultatsEtatsFinanciersEtiquette))
            {
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale> prefGeneraleResult =
                    this.ContexteInstance.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.PrefGeneraleDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.PrefGeneraleDataProvider.Description).ChargerSynthese(UIContext.DefaultContext.DossierId);
                // A failed preference load is merged before the check below. The failed result
                // then reaches the caller and the right is left as it was.
                result.Merge(prefGeneraleResult);

                // In étalon mode the preferences are still loaded and merged, but the right is not
                // changed.
                if (result.IsSuccess && prefGeneraleResult.Value != null && !estEtalon)
                {
                    // NouveauxModules is read as a nullable bool with a default of false. Example:
                    // a null value turns the label right off, and true keeps it on.
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsEtatsFinanciersEtiquette, prefGeneraleResult.Value.NouveauxModules.GetValueOrDefault());
                }
            }

            return result;
        }

        /// <summary>
        /// Méthode permettant de mettre à jour le droit sur le traitement ECR des états financiers.
        /// </summary>
        /// <param name="traitementECRAccessible">Indique si le traitement ECR est accessible.</param>
        private static void MettreAJourDroitEtatsFinanciersTraitementECR(bool traitementECRAccessible)
        {
            // Only ever removes the ECR processing right. With true the method does nothing, so
            // any earlier grant or denial stands.
            if (traitementECRAccessible == false)
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsTraitementECR, false);
            }
        }

        /// <summary>
        /// Méthode permettant de mettre à jour le droit sur les paramètres caisse.
        /// </summary>
        /// <param name="estEtalon">Indique si l'on est en mode étalon ou pas.</param>
        /// <param name="entreprise">Entreprise du client.</param>
        private static void MettreAJourDroitParametreCaisse(bool estEtalon, Lanlavik.CFGIP.General.Tiers.Entreprise entreprise)
        {
            // Starts false, so if the ComptaGenerale collaborative module is not active on the
            // company, only étalon mode can grant cash-entry access.
            bool comptaCollaboratifSaisieCaisseActif = false;

            // BUG 17881 : mettre à jour le droit sur les paramètres caisse
            if (DroitsRules.EstModuleActifSurEntreprise(entreprise, Lanlavik.CFGIP.General.Parametres.Tiers.TypeModuleComptaCollaboratif.ComptaGenerale, null))
            {
                comptaCollaboratifSaisieCaisseActif = true;
            }

            // Example: estEtalon false and module inactive gives false, so
            // AccesCategorieSaisieCaisse is denied. Either condition being true is enough to grant
            // it.
            bool estSaisieCaisseAccessible = estEtalon || comptaCollaboratifSaisieCaisseActif;
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.AccesCategorieSaisieCaisse, estSaisieCaisseAccessible);
        }

        /// <summary>Méthode permettant de mettre à jour les droits des mises à jour.</summary>
        /// <param name="provider">Le provider contenant le contexte.</param>
        /// <returns>Un object contenant le résultat business de l'opération.</returns>
        private static Lanlavik.Data.BusinessResult MettreAJourDroitsMiseAJour(Lanlavik.ComponentModel.IObjectProvider provider)
        {
            // The returned result holds only the outcome of loading the server-station transfer
            // preferences.
            Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();
            // The update right is denied first, so it stays denied on a failed load, on a null
            // ReceptionMaj and on false. It is granted only when the preference explicitly says
            // true.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Divers.MisesAJour, false);

            // The data provider is resolved from the provider passed in; the hors-dossier pass
            // supplies this.ContexteInstance.
            Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefTransfPS> prefTransfPS =
                provider.InstanceFor<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.TransfertsPosteServeurPrefDataProvider>(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.TransfertsPosteServeurPrefDataProvider.Description).ChargerSynthese();

            result.Merge(prefTransfPS);

            // A failed load has already been merged above and simply skips the grant.
            if (prefTransfPS.IsSuccess)
            {
                // HasValue is checked before Value, so an unset ReceptionMaj counts the same as
                // false.
                if (prefTransfPS.Value.ReceptionMaj.HasValue && prefTransfPS.Value.ReceptionMaj.Value)
                {
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Divers.MisesAJour, true);
                }
            }

            return result;
        }

        /// <summary>Désactive les droits liés aux utilisateurs en mode individuel en consultation seule.</summary>
        private static void DesactiverDroitsPourUtilisateurConsultation()
        {
            // Runs only outside Individuel mode and only when a user id is set. With an empty id,
            // no service call is made and no right changes.
            if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement != Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Individuel
             && Lanlavik.GuidHelper.IsNullOrEmpty(UIContext.DefaultContext.UtilisateurId) == false)
            {
                // The read-only check goes to the users service. Its failure is not returned: on a
                // failed call the user's rights are left as they are.
                Lanlavik.Data.BusinessResult<bool> busResultEstUtilisateurEnConsultationSeule =
                        Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.Utilisateurs.IUtilisateursService>.Instance.EstUtilisateurEnConsultationSeule(UIContext.DefaultContext.UtilisateurId);

                // Only a successful true answer removes rights. The list covers closing,
                // intermediate situations, every entry screen, interfaces and imports, payment
                // settings, automatic lettering, entry models, fixed-asset and stock entry, VAT
                // computation and settings, and harmonisation. Nothing here grants a right back,
                // so a user who is no longer read-only needs another step to regain them.
                if (busResultEstUtilisateurEnConsultationSeule.IsSuccess && busResultEstUtilisateurEnConsultationSeule.Value)
                {
                    // SAO 118368 Droits en consultations seules Compta Prestataire
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Cloture.Cloturer, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.SituationsIntermediaires, false);

                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.SaisiePiece, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.SaisieBordereau, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.SaisieAchat, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.SaisieVente, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.SaisieTresorerie, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.SaisieOD, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.EcrituresPeriodiques, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.RelevesBancaires, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.RelevesFactures, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.DematExpert, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Saisies.SaisieBalance, false);

                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceSageScanfact, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceYooz, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.ImportAutresLogiciels, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Tiers.CreerModifierReglements, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Tiers.CreerModifierReglementsAvance, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Lettrage.LettrageAutomatique, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.ModelesEcritures, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.ModelesEcrituresClassique, false);

                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceEntree, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceEntreeFormatWindows, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceEntreeConsolidationEntree, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceEntreeBalance, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceEntreeFormatGenerateur, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceEntreeLiasseEdiTdfc, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsPassageEcritures, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsSaisie, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsCalculAmortissements, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.StocksSaisieLignes, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Stocks.SaisieStockAppro, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.TVA.TVACalculer, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametresCodesTVA, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametresAffectationCodesTVA, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametresSaisie, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametresSaisieLiesDossier, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametresSaisieLiesUtilisateur, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParSaisieAss, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Harmonisation.CreationParametrageHarmonisation, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Harmonisation.UtilisationParametrageHarmonisation, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Harmonisation.HarmonisationComptes, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Harmonisation.HarmonisationJournaux, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Harmonisation.HarmonisationCodesTVA, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Harmonisation.HarmonisationActiAna, false);
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Harmonisation.HarmonisationQteAna, false);
                }
            }
        }

        /// <summary>Désactive les droits lorsque l'utilisateur n'est pas indiqué comme gérant la compta en revision.</summary>
        private static void DesactiverDroitsPourUtilisateurNonRevision()
        {
            // Both conditions must hold. The collaborator must not be marked as handling revision,
            // and the installed licence must carry a positive UtilisateursREVISE volume. Example:
            // with a volume of 0, no revision right is touched, even for a collaborator who does
            // not handle revision.
            if (Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.CollaGereRevision == false
            && DroitsRules.LireVolumeParCode("UtilisateursREVISE", Lanlavik.Progiciel.ServiceModel.ClientContext.Current.InstalledLicence.Volumes) > 0d)
            {
                // Every revision right is denied here, from tool access and parameter setup to
                // supervision and the contracts and loans modules. The method never grants any of
                // them.
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionAccesIsarevise, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionParametrage, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionConsultation, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionEditions, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionGestionVisas, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionSupervision, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionExpert, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.GenerateurIsarevise, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.LancerSupportIsarevise, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionModuleContrats, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionModules, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionModuleEmprunts, false);
            }
        }

        /// <summary>Méthode permettant de mettre à jour les droits liés aux Partenaires.</summary>
        private static void MettreAJourDroitsPartenaire()
        {
            // NonPartenaire and ModePartenaire are always written as opposites, so exactly one of
            // the two is granted after this call.
            if (EstPartenaire())
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.NonPartenaire, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ModePartenaire, true);
            }
            else
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.NonPartenaire, true);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ModePartenaire, false);

                // NonPartenaireAutonome is only ever set to true, and only for a non-partner in
                // Individuel mode outside FAH. In any other case this method leaves its previous
                // value untouched.
                if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Individuel
                    && !Lanlavik.Compta.Common.ApplicationHelper.EstModeFAH)
                {
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.NonPartenaireAutonome, true);
                }
            }
        }

        private static void MettreAJourDroitsEstEntreeDossierNonFAH()
        {
            // The three entry composites are derived from EstEntreeDossier as it stands now, so
            // that right has to be set before this runs.
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.EstEntreeDossier))
            {
                // Example: inside a dossier for a partner, EstEntreeDossierNonFAH and
                // EstEntreeDossierNonPartenaire are false, and EstEntreeDossierFAH follows
                // EstIndivFAH(). For a non-partner that is not individual FAH, the first two are
                // true and the FAH one is false.
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.EstEntreeDossierNonFAH, !EstPartenaire() && !EstIndivFAH());
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.EstEntreeDossierNonPartenaire, !EstPartenaire());
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.EstEntreeDossierFAH, EstIndivFAH());
            }
            else
            {
                // Outside a dossier all three composites are denied, whatever the partner or FAH
                // status.
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.EstEntreeDossierNonFAH, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.EstEntreeDossierNonPartenaire, false);
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.EstEntreeDossierFAH, false);
            }
        }

        private static void MettreAJourDroitsActualisationImmosStocks()
        {
            // Granted only when the étalon update setting right is already on, the user is not a
            // partner and the installation is not individual FAH. Failing any one of these denies
            // it.
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.ParametresActualisationEtalon) && EstPartenaire() == false && EstIndivFAH() == false)
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ActualisationImmosStocks, true);
            }
            else
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ActualisationImmosStocks, false);
            }
        }

        private static void MettreAJourDroitsExercicesNonPartenaire()
        {
            // Copies the fiscal-years setting right into the composite, except for partners, who
            // always get false.
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Parametres.Exercices) && EstPartenaire() == false)
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ExercicesNonPartenaire, true);
            }
            else
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.ExercicesNonPartenaire, false);
            }
        }

        /// <summary>
        /// Returns the outcome of the internal-collaborator check, which is only made in partner
        /// mode. Otherwise it returns an empty success.
        /// </summary>
        private static Lanlavik.Data.BusinessResult MettreAJourVisibiliteParamMail()
        {
            Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();
            // PreferencesInternet is granted first as the default. The branches below only ever
            // turn it off.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Preferences.PreferencesInternet, true);

            // Individuel mode turns mail settings off without any service call.
            if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Individuel)
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Preferences.PreferencesInternet, false);
            }
            else if (EstPartenaire())
            {
                // The partner user's id is built from the client context's UserId, and the
                // collaborative users service receives it below.
                Guid utilisateurId = new Guid(Lanlavik.Progiciel.ServiceModel.ClientContext.Current.UserId);
                ExternalContextBase context = new ExternalContextV1();
                Lanlavik.Progiciel.ServiceModel.ClientContext.Current.CopyToExternalContext(context);

                //DEBUT MODE PARTENAIRE
                Lanlavik.Data.BusinessResult<Boolean> resultUtilisateurCollaboratif =
                    Lanlavik.ServiceModel.ServiceProvider.Instance.GetService<Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs.IUtilisateurCollaboratifService>().EstUtilisateurCollaborateurInterne(utilisateurId);
                result.Merge(resultUtilisateurCollaboratif);

                // Only a successful true answer, meaning an internal collaborator, hides the mail
                // settings. On a failed call they stay granted, and the failure is merged into the
                // returned result.
                if (resultUtilisateurCollaboratif.IsSuccess && resultUtilisateurCollaboratif.Value == true)
                {
                    FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Preferences.PreferencesInternet, false);
                }

                //FIN MODE PARTENAIRE
            }

            return result;
        }

        /// <summary>
        /// Méthode permettant de mettre à jour le droit sur les préférences de la comptabilité en ligne.
        /// </summary>
        /// <param name="estEtalon">Indique si l'on est en mode étalon ou pas.</param>
        /// <param name="entreprise">Entreprise du client.</param>
        private static void MettreAJourDroitPreferencesComptabiliteEnLigne(bool estEtalon, Lanlavik.CFGIP.General.Tiers.Entreprise entreprise)
        {
            // Both flags start false. A null entreprise, a missing Description or missing
            // accounting information therefore leaves étalon mode as the only way to grant access.
            bool comptaCollaboratifOutilsActif = false;
            bool comptaCollaboratifSauvegardesActif = false;

            // The whole chain is checked before DroitsRules.EstModuleActifSurEntreprise is given
            // the company.
            if (entreprise != null && entreprise.Description != null && entreprise.Description.InformationsComptables != null)
            {
                if (DroitsRules.EstModuleActifSurEntreprise(entreprise, Lanlavik.CFGIP.General.Parametres.Tiers.TypeModuleComptaCollaboratif.OutilsExploitation, null))
                {
                    comptaCollaboratifOutilsActif = true;
                }

                if (DroitsRules.EstModuleActifSurEntreprise(entreprise, Lanlavik.CFGIP.General.Parametres.Tiers.TypeModuleComptaCollaboratif.Sauvegardes, null))
                {
                    comptaCollaboratifSauvegardesActif = true;
                }
            }

            // Any one of three conditions grants access: étalon mode, an active operating-tools
            // module or an active backups module. Example: not étalon, tools inactive, backups
            // active gives true.
            bool estPreferencesComptaEnLigneAccessible = estEtalon || comptaCollaboratifOutilsActif || comptaCollaboratifSauvegardesActif;
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.PreferencesComptabiliteEnLigne, estPreferencesComptaEnLigneAccessible);
        }
        #endregion
    }
}
