/*
 * Builds the pilot that exports on-premise data to the platform. A single progress gauge and a
 * single report manager are created and handed to each of four executors: user preferences,
 * parametrable interfaces (IPA), dossiers, and fetching a temporary transfer code. The executor
 * list, these two shared managers, the current domain id and a workstation-change manager are then
 * passed to the export pilot. The dossier ids given to the constructor are used only by the
 * dossier executor. Each call to FabriquerPiloteExport builds a fresh set of objects, so no state
 * is carried between two pilots.
 */
using System.Collections.Generic;
using System.IO;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.JaugeAvancement;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.ImportParametrable;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.PreferencesUtilisateur;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Export;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.ChangementPoste;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.GestionCodeTempoPI;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive
{
    public class FabriquePiloteMigrationOnPremiseVersLive : IFabriquePiloteMigrationOnPremiseVersLive
    {
        /// <summary>
        /// Ids of the dossiers to export. The constructor keeps this reference and does not copy
        /// the list, so later changes the caller makes to it are seen by the dossier executor.
        /// </summary>
        private readonly List<Guid> _listeIdDossier;

        public FabriquePiloteMigrationOnPremiseVersLive(List<Guid> listeIdDossier)
        {
            _listeIdDossier = listeIdDossier;
        }

        #region Interface publique

        public IPiloteMigrationOnPremiseVersLive FabriquerPiloteExport()
        {
            // Gauge and report are shared on purpose: every executor updates the same progress and
            // writes into the same report that the pilot receives.
            var gestionnaireJauge = new GestionnaireJaugeAvancementExportDonneesOnPremiseVersLive();

            var gestionnaireRapport = new GestionnaireRapportDonneesMigrationLive();

            // The list is built in this fixed order (preferences, IPA, dossiers, temporary code)
            // and passed to the pilot as is; reordering it changes the order the pilot receives.
            var executeurs = new List<IExecuteurMigrationOnPremiseVersLive>
            {
                FabriquerExecuteurExportPrefUtil(gestionnaireJauge, gestionnaireRapport),
                FabriqueExecuteurExportIPA(gestionnaireJauge, gestionnaireRapport),
                FabriquerExecuteurExportDossier(gestionnaireJauge, gestionnaireRapport),
                FabriquerExecuteurExportObtenirCodeTemporairePFI(gestionnaireJauge, gestionnaireRapport)
            };

            // The domain id is read from the current client context when the pilot is built, so a
            // client context must be set up before this call.
            return new PiloteExportVersPFI(
                ClientContext.Current.DomainId,
                executeurs,
                gestionnaireRapport,
                gestionnaireJauge,
                new GestionnaireChangementPostePIClient());
        }

        #endregion

        #region Méthodes privées

        private ExecuteurExportIPAVersPFI FabriqueExecuteurExportIPA(GestionnaireJaugeAvancementExportDonneesOnPremiseVersLive gestionnaireJauge, GestionnaireRapportDonneesMigrationLive gestionnaireRapport)
        {
            // The IPA file lives in the process's current working directory, so its location
            // depends on the directory the application was started from. The same path goes both
            // to the data provider and to the executor.
            var emplacementFichierIPA = Path.Combine(Environment.CurrentDirectory, "InterfParam.Ipa");

            var executeurIPAVersLive = new ExecuteurExportIPAVersPFI(
                new FournisseurExecuteurExportIPAVersPFI(),
                gestionnaireJauge,
                gestionnaireRapport,
                new FournisseurDonneesIPAPlateforme(emplacementFichierIPA), emplacementFichierIPA);

            return executeurIPAVersLive;
        }

        private ExecuteurExportDossierVersPFI FabriquerExecuteurExportDossier(GestionnaireJaugeAvancementExportDonneesOnPremiseVersLive gestionnaireJauge, GestionnaireRapportDonneesMigrationLive gestionnaireRapport)
        {
            // One provider instance is passed twice, in both of the two publication-data
            // parameters of the dossier executor.
            var fournisseurDonneesPublicationFichier = new FournisseurDonneesEchangePlateformeClient();

            var executeurExportDossierVersLive = new ExecuteurExportDossierVersPFI(
                new FournisseurExecuteurExportDossierVersPFIClient(_listeIdDossier),
                gestionnaireJauge,
                ServiceProviderHelper<IMigrationGEFService>.Instance,
                fournisseurDonneesPublicationFichier,
                fournisseurDonneesPublicationFichier,
                gestionnaireRapport);

            return executeurExportDossierVersLive;
        }

        private ExecuteurExportPrefUtilVersPFI FabriquerExecuteurExportPrefUtil(GestionnaireJaugeAvancementExportDonneesOnPremiseVersLive gestionnaireJauge, GestionnaireRapportDonneesMigrationLive gestionnaireRapport)
        {
            var executeurPreferencesUtilisateurVersLive = new ExecuteurExportPrefUtilVersPFI(
                new FournisseurExecuteurExportPreferencesUtilisateurVersPFIClient(),
                gestionnaireJauge,
                new FournisseurDonneesPreferencesUtilisateur(),
                gestionnaireRapport);

            return executeurPreferencesUtilisateurVersLive;
        }

        private ExecuteurExportObtenirCodeTemporairePFI FabriquerExecuteurExportObtenirCodeTemporairePFI(GestionnaireJaugeAvancementExportDonneesOnPremiseVersLive gestionnaireJauge, GestionnaireRapportDonneesMigrationLive gestionnaireRapport)
        {
            // The transfer-key file path is built under the application's dossiers directory, in a
            // MigrationOnPremiseLive subfolder. The domain id is again read from the client
            // context.
            var executeurObtenirCodeTemporairePFIVersLive = new ExecuteurExportObtenirCodeTemporairePFI(
                Path.Combine(ApplicationHelper.ObtenirRepertoireDossiers(), "MigrationOnPremiseLive", "clefTransfert.txt"),
                gestionnaireJauge,
                gestionnaireRapport,
                ServiceProviderHelper<IGestionCodeTempoPIService>.Instance,
                ClientContext.Current.DomainId
                );

            return executeurObtenirCodeTemporairePFIVersLive;
        }

        #endregion
    }
}
