/*
 * Builds the pilot that imports data from the platform into Live for one domain. A single report
 * manager is shared by four executors (IPA, user preferences, dossiers, and the ElreNex
 * activation), and the list, that manager and the domain id then go to the import pilot. Unlike
 * the export factory, the domain id comes from the constructor and not from the client context.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.ImportParametrable;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.PreferencesUtilisateur;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive;
using Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Import;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive
{
    public class FabriquePiloteMigrationPFIVersLive : IFabriquePiloteMigrationPFIVersLive
    {
        /// <summary>
        /// Target domain id, fixed at construction and passed to the executors and to the pilot.
        /// </summary>
        private readonly int _domaineId;

        public FabriquePiloteMigrationPFIVersLive(int domaineId)
        {
            _domaineId = domaineId;
        }

        #region Interface publique

        public IPiloteMigrationPFIVersLive FabriquerPiloteImport()
        {
            var gestionnaireRapport = new GestionnaireRapportDonneesMigrationLive();

            // Executors are listed in this order and given to the pilot as is. Each one writes to
            // the same report manager.
            var executeurs = new List<IExecuteurMigrationPFIversLIVE>
            {
                FabriquerExecuteurIPA(gestionnaireRapport, _domaineId),
                GetExecuteurImportPreferencesUtilisateur(gestionnaireRapport, _domaineId),
                new ExecuteurMigrationDossierPFIversLIVE(
                    ServiceProviderHelper<IEchangeurFichierPlateformeTortaliaLiveService>.Instance, 
                    gestionnaireRapport, _domaineId),
                new ExecuteurActivationPfdElreNex(ServiceProviderHelper<IDomaineService>.Instance, gestionnaireRapport)
            };

            return new PiloteImportDepuisPFI(executeurs, gestionnaireRapport, _domaineId);
        }

        #endregion

        #region Méthodes privées

        private ExecuteurMigrationIpaPfiVersLive FabriquerExecuteurIPA(GestionnaireRapportDonneesMigrationLive gestionnaireRapport, int domaineId)
        {
            // Same file name and directory rule as the export side: InterfParam.Ipa in the current
            // working directory. The path goes to both the reception data provider and the
            // executor.
            var emplacementFichierIPA = Path.Combine(Environment.CurrentDirectory, "InterfParam.Ipa");

            var pileReceptionIPAPlateforme =
                new PiloteReceptionIPAPlateforme(new FournisseurDonneesIPAPlateforme(emplacementFichierIPA));

            return new ExecuteurMigrationIpaPfiVersLive(new ImportFichierIPAClient(),
                gestionnaireRapport,
                pileReceptionIPAPlateforme,
                emplacementFichierIPA,
                domaineId);
        }

        /// <summary>
        /// Static because it uses no instance state. The preferences are received through a chain
        /// of three objects: pilot, then receiver, then data provider.
        /// </summary>
        private static ExecuteurImportPrefUtilVersLIVE GetExecuteurImportPreferencesUtilisateur(GestionnaireRapportDonneesMigrationLive gestionnaireRapport, int domaineId)
        {
            return new ExecuteurImportPrefUtilVersLIVE(
                new PiloteReceptionPreferencesUtilisateur(
                    new ReceveurPreferencesUtilisateur(new FournisseurDonneesPreferencesUtilisateur())),
                gestionnaireRapport,
                domaineId);
        }

        #endregion
    }
}
