/*
 * Runs the migration of documents for a list of folders and keeps a migration report.
 * LancerMigration opens the report, checks the document type, fetches the folders, checks the
 * storage path and adjusts a per-folder preference. It then migrates the folders one by one: for
 * each folder a factory builds executors, which run in turn while their document counts are
 * summed, traced and written to the report. One cancellation token is read at every loop step,
 * progress goes out through the base class's NotifierProgression, and the report is finalised in a
 * finally block whose identifier becomes the returned value.
 */
using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// pilote les migrations de fichiers GEF
    /// </summary>
    public sealed class PiloteMigrationGEF : ObservableMigrationGEF<ProgressionMigrationGEF>
    {
        private readonly IFournisseurDossierMigrationGEF _fournisseurDossierMigrationGEF;
        private readonly IFabriqueExecuteurMigrationGEF _fabriqueExecuteurMigrationGEF;
        private readonly IGestionnaireRapportMigrationDocument _gestionnaireRapportMigrationGEF;
        private readonly IFournisseurParametrageGED _fournisseurParametrageGED;
        private readonly IGestionnairePrefGenerale _fournisseurPrefGenerale;
        private readonly ITraceurMigrationGEF _traceurMigrationGEF;
        /// <summary>
        /// Shared by every loop in this class: it is read before each folder and each executor, and
        /// once more after all folders, where a set token adds a timeout line to the report.
        /// </summary>
        private readonly JetonAnnulationMigrationGEF _jetonAnnulation;


        /// <summary>
        /// Initialise un nouvelle instance de <see cref="PiloteMigrationGEF"/>.
        /// </summary>
        /// <param name="fournisseurDossierMigrationGEF">fournisseur de dossier</param>
        /// <param name="fabriqueExecuteurMigrationGEF">fabrique d'executeur de migration</param>
        /// <param name="gestionnaireRapportMigrationGEF">gestionnaire de rapport de migration</param>
        /// <param name="fournisseurParametrageGED">fournisseur de parametrage GED</param>
        /// <param name="traceurMigrationGEF">Traceur de migration GEF</param>
        /// <param name="fournisseurPrefGenerale">fournisseur des préférences généralrs</param>
        /// <param name="jetonAnnulation">jeton d'annulation</param>
        public PiloteMigrationGEF(IFournisseurDossierMigrationGEF fournisseurDossierMigrationGEF, IFabriqueExecuteurMigrationGEF fabriqueExecuteurMigrationGEF, IGestionnaireRapportMigrationDocument gestionnaireRapportMigrationGEF, IFournisseurParametrageGED fournisseurParametrageGED, ITraceurMigrationGEF traceurMigrationGEF, IGestionnairePrefGenerale fournisseurPrefGenerale, JetonAnnulationMigrationGEF jetonAnnulation)
        {
            // Every dependency is checked before any field is assigned, so an instance never holds
            // a null collaborator.
            Requires.NotNull(fournisseurDossierMigrationGEF, nameof(fournisseurDossierMigrationGEF));
            Requires.NotNull(fabriqueExecuteurMigrationGEF, nameof(fabriqueExecuteurMigrationGEF));
            Requires.NotNull(gestionnaireRapportMigrationGEF, nameof(gestionnaireRapportMigrationGEF));
            Requires.NotNull(fournisseurParametrageGED, nameof(fournisseurParametrageGED));
            Requires.NotNull(traceurMigrationGEF, nameof(traceurMigrationGEF));
            Requires.NotNull(fournisseurPrefGenerale, nameof(fournisseurPrefGenerale));
            Requires.NotNull(jetonAnnulation, nameof(jetonAnnulation));

            _fournisseurDossierMigrationGEF = fournisseurDossierMigrationGEF;
            _fabriqueExecuteurMigrationGEF = fabriqueExecuteurMigrationGEF;
            _gestionnaireRapportMigrationGEF = gestionnaireRapportMigrationGEF;
            _fournisseurParametrageGED = fournisseurParametrageGED;
            _fournisseurPrefGenerale = fournisseurPrefGenerale;
            _traceurMigrationGEF = traceurMigrationGEF;
            _jetonAnnulation = jetonAnnulation;
        }

        private BusinessResult MigrerListeDossier(List<DossierMigrationGEF> listeDossier, TypeDocumentMigrationGEF typeDocument)
        {
            // A null or empty list writes one line to the report and returns that result directly,
            // so no progress is notified and no folder is traced.
            if (listeDossier.IsNullOrEmpty())
            {
                return _gestionnaireRapportMigrationGEF.AlimenterRapport(ApplicationResources.Instance.GetString("Migration.GEF.MigrationGEF.AucunDossier"));
            }

            var result = new BusinessResult();
            int nbDossier = 0;

            // Results accumulate in one BusinessResult, and the loop stops at the first folder
            // whose merged result is no longer a success or when cancellation is requested; the
            // remaining folders are skipped.
            foreach (var item in listeDossier)
            {
                if (_jetonAnnulation.EstAnnulationDemandee())
                {
                    break;
                }

                // The post-increment passes the count of folders already started, so with three
                // folders the notifications carry 0, 1 and 2 against a total of 3.
                NotifierProgression(new ProgressionMigrationGEF(item.CodeDossier, listeDossier.Count, nbDossier++));

                result.Merge(MigrerDossier(item, typeDocument));

                if (!result.IsSuccess)
                {
                    break;
                }
            }

            return result;
        }

        private BusinessResult MigrerDossier(DossierMigrationGEF dossier, TypeDocumentMigrationGEF typeDocument)
        {
            var result = new BusinessResult();

            var executeurMigrationResult = _fabriqueExecuteurMigrationGEF.FabriquerListeExecuteur(dossier, typeDocument);
            result.Merge(executeurMigrationResult);

            // Executors run only when the factory succeeded and returned a list; a null list
            // leaves the folder with neither a trace nor a report entry.
            if (result.IsSuccess && executeurMigrationResult.Value != null)
            {
                result.Merge(ExecuterMigration(dossier, executeurMigrationResult.Value));
            }

            return result;
        }

        private BusinessResult ExecuterMigration(DossierMigrationGEF dossier, List<IExecuteurMigrationGEF> listeExecuteur)
        {
            var result = new BusinessResult();
            int nbDocumentMigre = 0, nbDocumentNonMigre = 0;

            // A cancellation or a failed executor stops the loop, but the trace and the report
            // lines below still run with the partial counts gathered so far.
            foreach (var item in listeExecuteur)
            {
                if (_jetonAnnulation.EstAnnulationDemandee())
                {
                    break;
                }

                var dossierResult = item.ExecuterMigration();
                result.Merge(dossierResult);

                // Only positive counts are added and zero or negative counts are ignored; for
                // example, executors returning (3 migrated, 0 not migrated) and (2, 1) give totals
                // of 5 and 1.
                if (dossierResult.Value != null)
                {
                    if (dossierResult.Value.NbDocumentMigre > 0)
                    {
                        nbDocumentMigre += dossierResult.Value.NbDocumentMigre;
                    }

                    if (dossierResult.Value.NbDocumentNonMigre > 0)
                    {
                        nbDocumentNonMigre += dossierResult.Value.NbDocumentNonMigre;
                    }
                }

                if (!result.IsSuccess)
                {
                    break;
                }
            }

            result.Merge(_traceurMigrationGEF.TracerFinMigration(nbDocumentMigre, nbDocumentNonMigre, dossier.IdDossier));
            result.Merge(AlimenterRapport(dossier, nbDocumentMigre, nbDocumentNonMigre));

            return result;
        }

        private BusinessResult AlimenterRapport(DossierMigrationGEF dossier, int nombreDocumentsMigres, int nombreDocumentsNonMigres)
        {
            var result = new BusinessResult();

            // The message is chosen by the counts: no migrated document selects the first text
            // even when both counts are 0; otherwise no unmigrated document selects the second;
            // otherwise the third receives the unmigrated count before the migrated count.
            if (nombreDocumentsMigres == 0)
            {
                result.Merge(AlimenterRecapitulatifRapport(ApplicationResources.Instance.GetString("Migration.GEF.MigrationGEF.MigrationDossierSansDocMigre", dossier.CodeDossier, nombreDocumentsNonMigres)));
            }
            else if (nombreDocumentsNonMigres == 0)
            {
                result.Merge(AlimenterRecapitulatifRapport(ApplicationResources.Instance.GetString("Migration.GEF.MigrationGEF.MigrationDossierSansDocNonMigre", dossier.CodeDossier, nombreDocumentsMigres)));
            }
            else
            {
                result.Merge(AlimenterRecapitulatifRapport(ApplicationResources.Instance.GetString("Migration.GEF.MigrationGEF.MigrationDossier", dossier.CodeDossier, nombreDocumentsNonMigres, nombreDocumentsMigres)));
            }

            // The separator that closes a folder's section is written only when its summary line
            // was written successfully.
            if (result.IsSuccess)
            {
                result.Merge(_gestionnaireRapportMigrationGEF.AlimenterRapport(ApplicationResources.Instance.GetString("Migration.GEF.MigrationGEF.SeparateurDossierMigration")));
            }

            return result;
        }

        private BusinessResult AlimenterRecapitulatifRapport(string message)
        {
            // Each summary line is the resource prefix, a tab, then the folder message.
            StringBuilder sbRecapitulatif = new StringBuilder();
            sbRecapitulatif.Append(ApplicationResources.Instance.GetString("Migration.GEF.MigrationGEF.MigrationDossierRecapitulatif"));
            sbRecapitulatif.Append("\t").Append(message);

            return _gestionnaireRapportMigrationGEF.AlimenterRapport(sbRecapitulatif.ToString());
        }

        /// <summary>
        /// Méthode de lancement de la migration GEF
        /// </summary>
        /// <param name="typeDocument">le type de document à migrer</param>
        /// <returns>l'identifiant du rapport</returns>
        public BusinessResult<Guid?> LancerMigration(TypeDocumentMigrationGEF typeDocument)
        {
            var resultat = new BusinessResult<Guid?>();

            // The report is opened with an empty string before the try block, so if opening fails
            // the method returns at once without finalising and with a null Value.
            resultat.Merge(_gestionnaireRapportMigrationGEF.InitialiserRapport(string.Empty));
            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            try
            {
                // Returning here still runs the finally block, so the report is finalised with
                // this single message.
                if (typeDocument == TypeDocumentMigrationGEF.Aucun)
                {
                    resultat.Merge(_gestionnaireRapportMigrationGEF.AlimenterRapport(ApplicationResources.Instance.GetString("Migration.GEF.MigrationGEF.AucunTypeDocument")));
                    return resultat;
                }

                var listeDossierResult = _fournisseurDossierMigrationGEF.FournirListeDossierAMigrer();

                // When the folder list cannot be fetched, its errors are merged into resultat,
                // so the report is finalised as failed.
                resultat.Merge(listeDossierResult);
                if (listeDossierResult.IsSuccess)
                {
                    // Migration starts only when the access check and the preference step in
                    // AvantMigrer both succeed.
                    resultat.Merge(AvantMigrer(listeDossierResult.Value));

                    if (resultat.IsSuccess)
                    {
                        resultat.Merge(MigrerListeDossier(listeDossierResult.Value, typeDocument));
                        // Cancellation itself adds no error here; it only adds a report line, so a
                        // cancelled run can still finish as a success.
                        if (_jetonAnnulation.EstAnnulationDemandee())
                        {
                            resultat.Merge(_gestionnaireRapportMigrationGEF.AlimenterRapport(ApplicationResources.Instance.GetString("Migration.GEF.MigrationGEF.TimeoutAtteint")));
                        }
                    }
                }
            }
            finally
            {
                // Finalisation always receives resultat, whatever happened above; an exception
                // thrown in the try block still finalises the report before it propagates.
                BusinessResult<Guid?> resultatFinalisation = _gestionnaireRapportMigrationGEF.FinaliserRapport(resultat);
                // Merging resultat into the finalisation result means the report identifier is
                // copied only when both the migration and the finalisation succeeded; errors from
                // finalisation are not merged back into resultat.
                resultatFinalisation.Merge(resultat);

                if (resultatFinalisation.IsSuccess)
                {
                    resultat.Value = resultatFinalisation.Value;
                }
            }

            return resultat;
        }

        private BusinessResult AvantMigrer(List<DossierMigrationGEF> listeDossiers)
        {
            // The preference update runs only after the storage check succeeds, so no preference
            // is saved when the storage path is unusable.
            BusinessResult resultat = ControlerAccesGEF();

            if (resultat.IsSuccess)
            {
                resultat.Merge(GererValeurEntrepriseDocumentEnLigne(listeDossiers));
            }

            return resultat;
        }

        private BusinessResult ControlerAccesGEF()
        {
            var resultat = new BusinessResult();
            BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.PublicationFichier.ParametrageGed> recupParametrage;
            recupParametrage = _fournisseurParametrageGED.ObtenirParametrageGed();

            resultat.Merge(recupParametrage);

            // The error is added when the fetch failed, returned no value or returned an empty
            // path; after a failed fetch the result therefore holds both the fetch errors and this
            // one.
            if (resultat.IsSuccess && recupParametrage.Value != null && !string.IsNullOrEmpty(recupParametrage.Value.CheminPere))
            {
                // A missing directory is created; an exception from CreateDirectory is not caught
                // here and reaches the try/finally of LancerMigration.
                if (!System.IO.Directory.Exists(recupParametrage.Value.CheminPere))
                {
                    System.IO.Directory.CreateDirectory(recupParametrage.Value.CheminPere);
                }
            }
            else
            {
                resultat.AddError(BusinessErrorKindsCompta.Ged.GEFInaccessible, "Migration.GEF.MigrationGEF.GEFInaccessible");
            }
            return resultat;
        }

        private BusinessResult GererValeurEntrepriseDocumentEnLigne(List<DossierMigrationGEF> listeDossiers)
        {
            BusinessResult resultatGlobal = new BusinessResult();

            // Every folder is processed even when an earlier one fails, and all load and save
            // results are merged into one result.
            foreach (var idDossier in listeDossiers.Select(d => d.IdDossier))
            {
                var recupCompta = _fournisseurPrefGenerale.ChargerAggregatPreferenceValeur(idDossier, false);

                resultatGlobal.Merge(recupCompta);

                if (recupCompta.IsSuccessAndNotNull)
                {
                    AggregatPreferenceValeur<CO_PrefGenerale> prefAggrege = recupCompta.Value;

                    // Documents en ligne doit être à true
                    if (prefAggrege.PreferenceValeurMaitre?.DocumentsEnLigne == true)
                    {
                        if (prefAggrege.PreferenceValeurEsclave.DocumentsEnLigne == null)
                        {
                            prefAggrege.PreferenceValeurEsclave.DocumentsEnLigne = true;
                            resultatGlobal.Merge(_fournisseurPrefGenerale.EnregistrerPreferenceValeur(idDossier, prefAggrege.PreferenceValeurEsclave));
                        }
                    }
                }
            }

            return resultatGlobal;
        }
    }
}
