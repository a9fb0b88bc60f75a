/*
 * Switches one accounting folder over to online documents and starts its migration for every
 * document type. It loads the folder's general preferences first. If online documents are off, it
 * turns them on by saving the preference value, and only then calls the migration service. All
 * errors go into one BusinessResult, and any failure before the launch stops the migration.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    public class GestionnaireMigrationGEF : IGestionnaireMigrationGEF
    {
        private readonly IFournisseurDonneesParametresGeneraux _fournisseurDonneesParamGen;
        private readonly IMigrationGEFService _migrationGEFService;
        private readonly IGestionnairePrefGenerale _gestionnairePrefGenerale;

        public GestionnaireMigrationGEF(
            IFournisseurDonneesParametresGeneraux fournisseurDonneesParamGen,
            IMigrationGEFService migrationGEFService,
            IGestionnairePrefGenerale gestionnairePrefGenerale)
        {
            _fournisseurDonneesParamGen = fournisseurDonneesParamGen;
            _migrationGEFService = migrationGEFService;
            _gestionnairePrefGenerale = gestionnairePrefGenerale;
        }

        public BusinessResult MigrerDossierVersPFD(Guid dossierId)
        {
            BusinessResult brResult = new BusinessResult();

            BusinessResult<ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale> brPrefs = _fournisseurDonneesParamGen.DonnerPreferences(dossierId);

            brResult.Merge(brPrefs);
            // A failed load or an empty value adds a DonneeIntrouvable error carrying the folder
            // id. The load's own errors were already merged just above.
            if (brPrefs.IsSuccess && brPrefs.Value != null)
            {
                // Si migration de dossier, on active les documents en ligne si ce n'est pas déjà le cas
                if(!DocumentRules.EstGestionDocumentEnLigne(brPrefs.Value))
                {
                    brResult.Merge(ActivationPreferenceDocumentEnLigne(dossierId));
                }

                // This gates on everything merged so far, so an activation that fails to save
                // blocks the migration launch.
                if(brResult.IsSuccess)
                {
                    brResult.Merge(_migrationGEFService.LancerMigrationDossier(dossierId, TypeDocumentMigrationGEF.Tous));
                }
            }
            else
            {
                // Impossible de retrouver les préférences générales pour le dossier ID
                brResult.AddError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetString("Migration.GEF.MigrationGEF.IdDossierNonValide"), dossierId);
            }

            return brResult;
        }

        /// <summary>
        /// Loads the preference aggregate and sets DocumentsEnLigne to true on
        /// PreferenceValeurEsclave, then saves it. A null flag counts as off. A flag already true
        /// leads to no save, so repeated calls write nothing.
        /// </summary>
        private BusinessResult ActivationPreferenceDocumentEnLigne(Guid dossierId)
        {
            BusinessResult brResult = new BusinessResult();

            var brDonneesPrefGenerale = _gestionnairePrefGenerale.ChargerAggregatPreferenceValeur(dossierId, false);
            brResult.Merge(brDonneesPrefGenerale);
            // A load error is merged and returned. A successful load with no value leaves the
            // preferences untouched and the result successful.
            if (brDonneesPrefGenerale.IsSuccessAndNotNull)
            {
                var donneesPrefGenerale = brDonneesPrefGenerale.Value;
                if (!(donneesPrefGenerale.PreferenceValeurEsclave.DocumentsEnLigne ?? false))
                {
                    donneesPrefGenerale.PreferenceValeurEsclave.DocumentsEnLigne = true;
                    brResult.Merge(_gestionnairePrefGenerale.EnregistrerPreferenceValeur(dossierId, donneesPrefGenerale.PreferenceValeurEsclave));
                }
            }

            return brResult;
        }
    }
}
