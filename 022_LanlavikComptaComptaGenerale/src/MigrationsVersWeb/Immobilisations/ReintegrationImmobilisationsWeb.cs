/*
 * Rebuilds a dossier's fixed assets on the web side. EstDossierMigrable checks authentication and
 * the dossier's accounting file id, and when an id exists it sets up the fixed-asset web connector
 * with it. Execute then deletes the web fixed assets, migrates the reference data and migrates the
 * fixed assets again. Each later step runs only while the accumulated result is a success. Both
 * methods merge into the same Result property, so errors found by the check also stop Execute's
 * migration steps.
 */
using System.Text;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Helper;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel;
using Lanlavik.Compta.ComptaGenerale.MigrationVersWeb.Immobilisations;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    public class ReintegrationImmobilisationsWeb : ProcedureImmobilisationWebBase
    {
        private readonly MigrateurReferentielVersJson _migrateurReferentielVersJson;

        private static string MessageReferentielNonMigree => Lanlavik.ApplicationResources.Instance.GetString("MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageReferentielNonMigree");

        private BusinessResult<TreatmentReport> Result { get; set; } = new BusinessResult<TreatmentReport>();

        public ReintegrationImmobilisationsWeb(Dossier dossier) : base(dossier)
        {
            _migrateurReferentielVersJson = new MigrateurReferentielVersJson();
        }

        public BusinessResult<TreatmentReport> Execute()
        {
            if (!AuthentificationResult.IsSuccess)
            {
                Result.Merge(AuthentificationResult);
                return Result;
            }

            // Supprimer les immos
            var brSuppressionImmo = this._connecteurImmoWeb.SupprimerImmobilisaitonsWeb().GetAwaiter().GetResult();
            Result.Merge(brSuppressionImmo);

            // Migrer le référentiel
            if (Result.IsSuccess)
            {
                // Runs only after a successful deletion and before the asset migration; the two
                // boolean flags are passed as they stand.
                var br = MigrateurReferentielVersWeb
                    .MigrerReferentielImmobilisation(this._connecteurRefWeb, this._migrateurReferentielVersJson, this._dossier.Id,
                                                     true, true)
                    .GetAwaiter().GetResult();
                Result.Merge(br);
            }

            // Effectuer la reintegration en utilisant API IMMO WEB
            if (Result.IsSuccess)
            {
                var migrationBusinessResult = MigrateurImmobilisationsVersWeb.MigrerImmobilisationsVersWeb(this._apiConnectManager, _dossier);

                Result.MergeAll(migrationBusinessResult);
            }

            return Result;
        }

        public BusinessResult EstDossierMigrable()
        {
            var result = new BusinessResult();

            if (!AuthentificationResult.IsSuccess)
            {
                result.Merge(AuthentificationResult);
                return result;
            }

            var businessResult = ServiceProviderHelper<IDossierEntrepriseService>.Instance.ObtenirAccountingFileId(_dossier.Id);
            result.Merge(businessResult);

            if (result.IsSuccess)
            {
                // A null id is reported as incorrect data, with the message saying the reference
                // data was not migrated.
                if (businessResult.Value == null)
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, MessageReferentielNonMigree);
                }
                else
                {
                    // The Guid is passed in its default text form: 32 hex digits in five
                    // hyphen-separated groups.
                    InitialiserConnecteurImmoWeb(businessResult.Value.Value.ToString());
                }
            }

            // The outcome is also kept in Result, so a later Execute reports it and skips its
            // migration steps if it holds errors.
            Result.Merge(result);
            return result;
        }
    }
}
