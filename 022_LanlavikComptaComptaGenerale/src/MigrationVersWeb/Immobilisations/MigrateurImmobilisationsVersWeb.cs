/*
 * Migrates a company file's fixed assets and investment grants to the web fixed-asset API and
 * records the outcome in a treatment report. The two-argument entry loads the fiscal years and
 * four account intervals, then the four-argument overload adapts the data, sends fixed assets and,
 * only when that succeeds, sends grants. Each category follows the same chain: serialize to the
 * streaming migration service, launch the GEF document migration, read back the migrated documents
 * to copy their reference ids onto the import requests, drop documents lacking a period, reference
 * or file name with warnings, then post to the web connector. BusinessResult values are merged at
 * every step, and most steps run only while the accumulated result is still successful.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
using Lanlavik.Compta.ComptaGenerale.Migrations.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Subventions;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using DocumentImportRequest = Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.FixedAssetDocumentImport;
using EnumFileMode = Lanlavik.Compta.ComptaGenerale.Common.EnumModeStockageFichier;

namespace Lanlavik.Compta.ComptaGenerale.MigrationVersWeb.Immobilisations
{
    /// <summary>
    /// Permet de migrer les immobilisations vers le WEB.
    /// </summary>
    public static class MigrateurImmobilisationsVersWeb
    {
        #region Library
        /// <summary>
        /// Migrer les immobilisations vers le WEB
        /// </summary>
        /// <param name="apiConnectManager">Mécanisme de connexion à l’API</param>
        /// <param name="dossier">Dossier</param>
        /// <param name="listeExercice">liste des exercices</param>
        /// <param name="listeIntervalleCompte">liste des intervalles de comptes</param>
        /// <returns>Retourne un <see cref="BusinessResult{TreatmentReport}" /> contenant le rapport de traitement.</returns>
        public static BusinessResult<TreatmentReport> MigrerImmobilisationsVersWeb(IApiConnectManager apiConnectManager,
        Dossier dossier, List<Exercice> listeExercice, List<IntervalleCompte> listeIntervalleCompte)
        {
            // Accumulates every step's result; its Value becomes the treatment report once report
            // creation succeeds.
            BusinessResult<TreatmentReport> brRetour = new BusinessResult<TreatmentReport>();
            // The adapter keeps the fiscal years and account intervals given here and is used
            // twice below: first to load and check accounts, then to build the fixed-asset and
            // grant request lists.
            var adaptateurVersWeb = new AdaptateurImmobilisationsPourMigrationVersWeb(listeExercice, listeIntervalleCompte,new FournisseurPeriode());

            // Loading and account checks come first so that no treatment report is created when
            // the source data cannot be read or its accounts are missing.
            brRetour.Merge(adaptateurVersWeb.ChargerImmobilisationsInteropEtVerifierExistenceComptePourMigrationWeb());

            if (brRetour.IsSuccess)
            {

                // brRetour is reassigned to the result of report creation, so from here its Value
                // is the report that the send methods complete with comments and sections.
                brRetour = GestionnaireRapportTraitementMigrationsVersWeb.CreerRapportTraitement
                    (
                    ApplicationResources.Instance.GetString(@"MigrationsVersWeb.MigrationImmobilisationsVersWeb.TitreRapportTraitement"),
                    dossier.Code,
                    EnumTreatmentType.MigrationImmobilisationsWeb);

                if (brRetour.IsSuccess)
                {
                    // Collects the results of adaptation and of both sends separately from
                    // brRetour, so the report can be closed with them whatever their outcome.
                    BusinessResult brMigration = new BusinessResult();
                    var adaptationPourMigrationVersWeb = adaptateurVersWeb.AdapterEntiteMigrationPourMigrationVersWeb();
                    brMigration.Merge(adaptationPourMigrationVersWeb);
                    // Sends happen only when adaptation succeeded and produced a value; otherwise
                    // the else branch still closes the report so it is never left open.
                    if(adaptationPourMigrationVersWeb.IsSuccessAndNotNull)
                    {
                        // The first open fiscal year is only used to print its start and end dates
                        // in the report comment written after the fixed-asset send.
                        var premierExerciceActif = ExerciceRules.ObtenirPremierExerciceOuvert(listeExercice);
                        // Fixed assets go first; brRetour is passed so the method can append
                        // counts and sections to the report held in its Value.
                        brMigration.Merge(EnvoyerListeImmobilition(brRetour, adaptationPourMigrationVersWeb.Value.ListeImmobilisation, apiConnectManager, dossier, premierExerciceActif));
                        if (brMigration.IsSuccess)
                        {
                            // Grants are sent only when the fixed-asset send left brMigration
                            // successful, so a failed asset migration never pushes grants.
                            brMigration.Merge(EnvoyerListeSubvention(brRetour, adaptationPourMigrationVersWeb.Value.ListeSubvention, apiConnectManager, dossier));
                        }
                        // Closing the report with brMigration carries the adaptation and send
                        // violations into it; the close result is merged back into what the caller
                        // receives.
                        brRetour.Merge(GestionnaireRapportTraitementMigrationsVersWeb.TerminerRapportTraitement(brRetour.Value, brMigration));
                    }
                    else
                    {
                        brRetour.Merge(GestionnaireRapportTraitementMigrationsVersWeb.TerminerRapportTraitement(brRetour.Value, brMigration));
                    }

                }
            }

            return brRetour;
        }

        /// <summary>
        /// envoyer les subventions
        /// </summary>
        /// <param name="brRetour">br retour</param>
        /// <param name="listeSubvention">liste des subventions</param>
        /// <param name="apiConnectManager">gestionnaiere de connexion</param>
        /// <param name="dossier">dossier</param>
        private static BusinessResult EnvoyerListeSubvention(BusinessResult<TreatmentReport> brRetour, List<Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1.InvestmentGrantImportRequest> listeSubvention, IApiConnectManager apiConnectManager, Dossier dossier)
        {
            // Stays empty, and therefore successful, when the grant list is null or empty, so the
            // report comment below is still written with a count of zero.
            BusinessResult brRetourEnvoyerSubvention = new BusinessResult();
            if (EnumerableHelper.IsNotNullOrEmpty(listeSubvention))
            {
                brRetourEnvoyerSubvention.Merge(EnvoyerSubventions(apiConnectManager, dossier, listeSubvention));
            }
            if (brRetourEnvoyerSubvention.IsSuccess)
            {
                // Adds the grant count to the report, for example 3 when three grants were sent
                // and 0 when the list was null or empty; written only when the send succeeded.
                brRetour.Merge(GestionnaireRapportTraitementMigrationsVersWeb.CompleterCommentaireRapportTraitement(brRetour.Value,
                    ApplicationResources.Instance.GetString(@"MigrationsVersWeb.MigrationSubventionsVersWeb.MessageMigrationSubvention", EnumerableHelper.IsNotNullOrEmpty(listeSubvention) ? listeSubvention.Count : 0) ));
            }

            return brRetourEnvoyerSubvention;
        }

        /// <summary>
        /// envoyer les subvention
        /// </summary> 
        /// <param name="apiConnectManager">apiconnect manager</param>
        /// <param name="dossier">dossier</param>
        /// <param name="listeSubvention">liste des subventions</param>
        /// <returns>br conetnant des violations eventuelles</returns>
        private static BusinessResult EnvoyerSubventions(IApiConnectManager apiConnectManager, Dossier dossier, List<Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1.InvestmentGrantImportRequest> listeSubvention)
        {
            // Same chain as EnvoyerImmobilisations: database integration, GEF launch, reference
            // update, filtering and web send, each gated on the previous success.
            BusinessResult brEnvoyerSubvention = new BusinessResult();
            // Grants are converted to ImmobilisationMigration entries and pushed through the same
            // streaming parameter type as fixed assets.
            var parametreStreaming = new ParametreImmobilisationMigration()
            {
                DossierId = dossier.Id,
                ListeImmobilisationMigration = ConvertirListeSubventionImportVersListeSubventionMigration(dossier, listeSubvention)
            };

            // Does nothing and stays successful when the converted list is empty, letting the rest
            // of the chain run on an empty set.
            brEnvoyerSubvention.Merge(EnvoyerImmobilisationsVersBaseCompta(parametreStreaming));

            if (brEnvoyerSubvention.IsSuccess)
            {
                // The GEF migration is launched with the Immobilisation document type for grants
                // too, and it must run before the reference update that reads the migrated
                // documents back.
                brEnvoyerSubvention.Merge(ServiceProviderHelper<IMigrationGEFService>.Instance.LancerMigrationDossier(dossier.Id, TypeDocumentMigrationGEF.Immobilisation));

                if (brEnvoyerSubvention.IsSuccess)
                {
                    // Copies the reference ids produced by the GEF migration onto the grant
                    // documents; the filter that follows drops any document still lacking one.
                    brEnvoyerSubvention.Merge(MettreAJourReferencesDocumentsSubvention(dossier, listeSubvention));

                    if (brEnvoyerSubvention.IsSuccess && listeSubvention.IsNotNullOrEmpty())
                    {
                        // Filtering runs before the web send so only complete documents are
                        // posted; its warnings are merged, and the send on the next line is not
                        // gated on them.
                        brEnvoyerSubvention.Merge(GarderUniquementDocumentsSubventionValides(listeSubvention));
                        brEnvoyerSubvention.Merge(EnvoyerSubventionVersWeb(apiConnectManager, dossier, listeSubvention));
                    }
                }
            }

            return brEnvoyerSubvention;
        }

        /// <summary>
        /// migration des subvention vers le WEB
        /// </summary>
        /// <param name="apiConnectManager">apiconnect manager</param>
        /// <param name="dossier">dossier</param>
        /// <param name="listeSubvention">liste des subventions</param>
        /// <returns>br contenant des violations eventuelles</returns>
        private static BusinessResult EnvoyerSubventionVersWeb(IApiConnectManager apiConnectManager, Dossier dossier, List<Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1.InvestmentGrantImportRequest> listeSubvention)
        {
            // Holds the accounting file lookup and the connector result for the grant web send.
            BusinessResult brMigrationSubventionsVersWeb = new BusinessResult();

            // The accounting file id identifies the web target for this company file; its lookup
            // result is merged so a failure stops the send.
            var brObtenirAccountingFileId = ServiceProviderHelper<IDossierEntrepriseService>.Instance.ObtenirAccountingFileId(dossier.Id);
            brMigrationSubventionsVersWeb.Merge(brObtenirAccountingFileId);
            if (brMigrationSubventionsVersWeb.IsSuccess)
            {
                // With no accounting file id, or an empty list, nothing is posted and no violation
                // is added here, so the method returns success.
                if (brObtenirAccountingFileId.Value.HasValue && listeSubvention.Count > 0)
                {
                    // The connector is built from the API token, the accounting file id as text
                    // and the installed licence of the current client context.
                    var subventionsApi = new ConnecteurSubventionsWeb(apiConnectManager.AuthToken,
                        brObtenirAccountingFileId.Value.ToString(), ClientContext.Current.InstalledLicence);

                    // The connector call is awaited synchronously with GetAwaiter().GetResult(),
                    // so this method blocks until the web response returns.
                    brMigrationSubventionsVersWeb.Merge(
                        subventionsApi.EnvoyerSubventionsVersWeb(listeSubvention).GetAwaiter().GetResult());
                }
            }

            return brMigrationSubventionsVersWeb;
        }

        /// <summary>
        /// Garder uniquement les documents valides pour l'envoi vers le WEB
        /// </summary>
        /// <param name="listeSubvention"> liste des subvention </param>
        /// <returns>br contenant des violations eventuelles</returns>
        private static BusinessResult GarderUniquementDocumentsSubventionValides(List<Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1.InvestmentGrantImportRequest> listeSubvention)
        {
            // Collects one warning per removed document; each document is checked for period, then
            // reference, then file name.
            var br = new BusinessResult();
            foreach (var investmentGrantImportRequest in listeSubvention)
            {
                // Warnings are emitted before the matching RemoveWhere so each dropped document is
                // reported with the grant's business identifier and the missing field token.
                investmentGrantImportRequest.ListDocument.Where(d => GuidHelper.IsNullOrEmpty(d.PeriodId)).ForEach(d =>
                {
                    br.Violations.Add(COBusinessErrorKinds.DonneNonExportable, BusinessViolationLevel.Warning,
                        ApplicationResources.Instance.GetString(@"MigrationsVersWeb.MigrationSubventionsVersWeb.MessageInformationSubventionNonIntegree",
                            MigrationVersWebHelper.ObtenirIdentifiantMetierSubvention(investmentGrantImportRequest), "PeriodeId"));
                });

                // Removing after each check means a document missing both a period and a reference
                // yields only the PeriodeId warning, since it is gone before the reference check.
                investmentGrantImportRequest.ListDocument.RemoveWhere(d => GuidHelper.IsNullOrEmpty(d.PeriodId));

                investmentGrantImportRequest.ListDocument.Where(d => EnumerableHelper.IsNullOrEmpty(d.ReferenceId)).ForEach(d =>
                {
                    br.Violations.Add(COBusinessErrorKinds.DonneNonExportable, BusinessViolationLevel.Warning,
                        ApplicationResources.Instance.GetString(@"MigrationsVersWeb.MigrationSubventionsVersWeb.MessageInformationSubventionNonIntegree",
                            MigrationVersWebHelper.ObtenirIdentifiantMetierSubvention(investmentGrantImportRequest), "ReferenceId"));
                });

                // Documents that received no reference id from the migrated document list are
                // removed here, so they are never sent to the web API.
                investmentGrantImportRequest.ListDocument.RemoveWhere(d => EnumerableHelper.IsNullOrEmpty(d.ReferenceId));

                investmentGrantImportRequest.ListDocument.Where(d => EnumerableHelper.IsNullOrEmpty(d.Filename)).ForEach(d =>
                {
                    br.Violations.Add(COBusinessErrorKinds.DonneNonExportable, BusinessViolationLevel.Warning,
                        ApplicationResources.Instance.GetString(@"MigrationsVersWeb.MigrationSubventionsVersWeb.MessageInformationSubventionNonIntegree",
                            MigrationVersWebHelper.ObtenirIdentifiantMetierSubvention(investmentGrantImportRequest), "NomFichier"));
                });

                // After this pass every remaining document has a period, a reference id and a file
                // name.
                investmentGrantImportRequest.ListDocument.RemoveWhere(d => EnumerableHelper.IsNullOrEmpty(d.Filename));

            }

            return br;
        }


        /// <summary>
        /// mettre ajour les references documents
        /// </summary>
        /// <param name="dossier">dossier</param>
        /// <param name="listeSubvention">liste des subventions</param>
        private static BusinessResult MettreAJourReferencesDocumentsSubvention(Dossier dossier, List<Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1.InvestmentGrantImportRequest> listeSubvention)
        {
            // The migrated document list is read back from the streaming service for the whole
            // company file, not for the grants alone.
            BusinessResult br = new BusinessResult();

            IMigrationImmobilisationStreamingService service= ServiceProviderHelper<IMigrationImmobilisationStreamingService>.Instance;
            // The using block disposes the stream response once the list has been deserialized and
            // matched.
            using (var streamResponse=service.ChargerListeDocumentsMigres(new ParametresChargementListeDocumentsMigres { DossierId = dossier.Id }))
            { 
                // The stream is deserialized before the service result is merged; the list is only
                // used when that result is successful and the list has entries.
                var listImmobilisation= (List<ImmobilisationMigration>)new DataContractSerializer(typeof(List<ImmobilisationMigration>)).ReadObject(streamResponse.Stream);
                br.Merge(streamResponse.Br);
                if(br.IsSuccess && listImmobilisation.IsNotNullOrEmpty())
                {
                    foreach(var immo in listImmobilisation)
                    {
                        // Each migrated entry updates at most one grant, the first one matched in
                        // the call below.
                        MettreAJourReferencesDocumentsSubvention(listeSubvention, immo);
                    }
                }
            }


            return br;
        }


        /// <summary>
        /// MettreAJourReferencesDocumentsSubvention
        /// </summary>
        /// <param name="listeSubvention">liste des subventions</param>
        /// <param name="immo">immobilisation migrée</param>
        private static void MettreAJourReferencesDocumentsSubvention(List<Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1.InvestmentGrantImportRequest> listeSubvention, ImmobilisationMigration immo)
        {
            // Entries without documents are skipped, as there is no reference to copy.
            if (immo.ListeDocument.IsNotNullOrEmpty())
            {
                // Matches on account number and an order number rebuilt from NumeroOrdre and
                // Subdivision, so the rebuilt text must equal the grant's OrderNumber for the
                // match to happen; List.Find returns only the first match.
                var subvention = listeSubvention.Find(fa => string.Equals(fa.AccountNumber, immo.NumeroCompte) && string.Equals(fa.OrderNumber, MigrateurImmobilisationsParadoxVersWebRules.ConstruireNumeroOrdreImmobilisation(immo.NumeroOrdre, immo.Subdivision)));
                if (subvention != null)
                {
                    foreach (var doc in immo.ListeDocument)
                    {
                        // File names are compared with ordinal, case-sensitive string.Equals; when
                        // a grant holds two documents with the same name only the first gets the
                        // reference id.
                        var docImport = subvention.ListDocument.Find(d => string.Equals(d.Filename, doc.NomFichier));
                        if (docImport != null)
                        {
                            // Writes into the import request in place, which is the object later
                            // filtered and sent to the web API.
                            docImport.ReferenceId = doc.ReferenceId;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ConvertirListeSubventionImportVersListeSubventionMigration
        /// </summary>
        /// <param name="dossier">dossier</param>
        /// <param name="listeSubvention">liste des subvention</param>
        private static List<ImmobilisationMigration> ConvertirListeSubventionImportVersListeSubventionMigration(Dossier dossier, List<Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1.InvestmentGrantImportRequest> listeSubvention)
        {
            // Always returns a list, empty for a null or empty input, so the streaming parameter
            // never holds null.
            var listeSubventionMigration = new List<ImmobilisationMigration>();
            if (listeSubvention.IsNotNullOrEmpty())
            {
                foreach (var subvention in listeSubvention)
                {
                    listeSubventionMigration.Add(ConvertirInvestmentGrantImportVersImmobilisationMigration(dossier, subvention));
                }
            }
            return listeSubventionMigration;
        }

        /// <summary>
        /// ConvertirInvestmentGrantImportVersImmobilisationMigration
        /// </summary>
        /// <param name="dossier">dossier</param>
        /// <param name="suvention">subvention</param>
        private static ImmobilisationMigration ConvertirInvestmentGrantImportVersImmobilisationMigration(Dossier dossier, Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1.InvestmentGrantImportRequest suvention)
        {
            // Splits the order number on '-': "12-3" gives NumeroOrdre 12 and Subdivision "3";
            // "12" gives 12 and an empty Subdivision; "A-3" gives 0 and "3".
            var orderNumber = suvention.OrderNumber.Split('-');

            var immoMigration = new ImmobilisationMigration
            {
                DossierId = dossier.Id,
                Id = Guid.NewGuid(),
                CodeDossier = dossier.Code,
                NumeroCompte = suvention.AccountNumber,
                Subdivision = orderNumber.Length > 1 ? orderNumber[1] : string.Empty,
                ListeDocument = ConvertirListeFixedAssetDocumentImportVersListeDocument(dossier, suvention.ListDocument)
            };

            // Split always returns at least one element, so the int.TryParse outcome decides
            // between the parsed number and 0.
            if (orderNumber.Length > 0 && int.TryParse(orderNumber[0], out var numberNumber))
            {
                immoMigration.NumeroOrdre = numberNumber;
            }
            else
            {
                immoMigration.NumeroOrdre = 0;
            }
          

            return immoMigration;
        }


        /// <summary>
        /// envoyer des immobilisations vers le web
        /// </summary>
        /// <param name="brRetour">br retourné</param>
        /// <param name="listeImmobilisation">liste d'immobilisations</param>
        /// <param name="apiConnectManager">gestionnaire de connexion</param>
        /// <param name="dossier">dossier</param>
        /// <param name="premierExerciceActif">premier exercice ouvert</param>
        /// <returns>br retourné</returns>
        private static BusinessResult EnvoyerListeImmobilition(BusinessResult<TreatmentReport> brRetour , List<FixedAssetImport> listeImmobilisation, IApiConnectManager apiConnectManager, Dossier dossier, Exercice premierExerciceActif)
        {
            // Result of the fixed-asset chain, returned to the caller to decide whether grants are
            // sent.
            BusinessResult brRetourEnvoyerImmoImmobilisation = new BusinessResult();
            brRetourEnvoyerImmoImmobilisation.Merge(EnvoyerImmobilisations(apiConnectManager, dossier, listeImmobilisation));
            if (brRetourEnvoyerImmoImmobilisation.IsSuccess)
            {
                // The report comment shows the first open year's period as start and end dates
                // joined by " - ", then the asset count, ceded asset count and vehicle count, each
                // 0 when the list is null or empty.
                brRetour.Merge(GestionnaireRapportTraitementMigrationsVersWeb.CompleterCommentaireRapportTraitement(brRetour.Value, ApplicationResources.Instance.GetString(@"MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageDebutRapportTraitement", premierExerciceActif.DtDeb.ToShortDateString() + " - " + premierExerciceActif.DtFin.ToShortDateString(), 
                    EnumerableHelper.IsNotNullOrEmpty(listeImmobilisation)? listeImmobilisation.Count : 0,
                    EnumerableHelper.IsNotNullOrEmpty(listeImmobilisation) ? MigrationVersWebHelper.DenombrerImmobilisationCedee(listeImmobilisation) : 0,
                    EnumerableHelper.IsNotNullOrEmpty(listeImmobilisation) ? MigrationVersWebHelper.DenombrerImmobilisationTypeVehicule(listeImmobilisation) : 0)));
                // Ceded and vehicle sections are added only when assets exist; the vehicle section
                // receives just the vehicle assets that are not ceded.
                if (EnumerableHelper.IsNotNullOrEmpty(listeImmobilisation))
                {
                    GestionnaireRapportTraitementMigrationsVersWeb.AjouterSectionInformationCession(brRetour.Value, listeImmobilisation);
                    GestionnaireRapportTraitementMigrationsVersWeb.AjouterSectionInformationVehicules(brRetour.Value, MigrateurImmobilisationsParadoxVersWebRules.ObtenirImmobilisationsVehiculesNonCedees(listeImmobilisation));
                }
            }

            return brRetourEnvoyerImmoImmobilisation;
        }

        /// <summary>
        /// envoyer des immobilisations vers l'api
        /// </summary>
        /// <param name="apiConnectManager">gestionnaire de connexion</param>
        /// <param name="dossier">dossier</param>
        /// <param name="listeImmo">liste immobilisation</param>
        /// <returns>br si pb eventuel</returns>
        private static BusinessResult EnvoyerImmobilisations(IApiConnectManager apiConnectManager, Dossier dossier, List<FixedAssetImport> listeImmo)
        {
            // Unlike the grant chain's web send, the fixed-asset web send posts without checking
            // the list count, relying on the non-empty check before it.
            BusinessResult brEnvoyerListeImmobilisations = new BusinessResult();
            var parametreStreaming = new ParametreImmobilisationMigration
            {
                DossierId = dossier.Id,
                ListeImmobilisationMigration = ConvertirListeFixedAssetImportVersListeImmobilisationMigration(dossier, listeImmo)
            };

            // Integration in the accounting database must succeed before the GEF migration, which
            // works from what this call stored.
            brEnvoyerListeImmobilisations.Merge(EnvoyerImmobilisationsVersBaseCompta(parametreStreaming));

            if (brEnvoyerListeImmobilisations.IsSuccess)
            {
                brEnvoyerListeImmobilisations.Merge(ServiceProviderHelper<IMigrationGEFService>.Instance.LancerMigrationDossier(dossier.Id, TypeDocumentMigrationGEF.Immobilisation));

                if (brEnvoyerListeImmobilisations.IsSuccess)
                {
                    brEnvoyerListeImmobilisations.Merge(MettreAJourReferencesDocumentsImmobilisation(dossier, listeImmo));

                    // The reference update may succeed with nothing matched; the empty-list check
                    // here skips filtering and posting altogether.
                    if (brEnvoyerListeImmobilisations.IsSuccess && listeImmo.IsNotNullOrEmpty())
                    {
                        brEnvoyerListeImmobilisations.Merge(GarderUniquementDocumentsValides(listeImmo));
                        // Posts the filtered list; assets whose documents were all removed are
                        // still sent, with an empty document list.
                        brEnvoyerListeImmobilisations.Merge(EnvoyerImmobilisationsVersWeb(apiConnectManager, dossier, listeImmo));
                    }
                }
            }
            return brEnvoyerListeImmobilisations;
        }

        /// <summary>
        /// migrer les immobilisations
        /// </summary>
        /// <param name="apiConnectManager">gestionnaire de connexion</param>
        /// <param name="dossier">dossier</param>
        /// <returns>br si pb eventuel</returns>
        public static BusinessResult<TreatmentReport> MigrerImmobilisationsVersWeb(IApiConnectManager apiConnectManager,
        Dossier dossier)
        {
            // Value stays as created unless a migration runs and returns a report, so a file with
            // nothing to migrate gets a successful result without a report.
            var brMigrerImmobilisations = new BusinessResult<TreatmentReport>();

            // Fiscal years are loaded through the shared static data context; a failure here skips
            // all later steps.
            var brExerices = context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(dossier.Id);
            brMigrerImmobilisations.Merge(brExerices);

            // Stays null when the fiscal year load fails, which is safe because the next use is
            // gated on IsSuccess.
            BusinessResult<List<IntervalleCompte>> brListeIntervalleCompte = null;
            if (brMigrerImmobilisations.IsSuccess)
            {
                // Builds the account intervals; a missing interval is not an error, it simply
                // leaves the list shorter.
                brListeIntervalleCompte = ObtenirListeIntervalleComptePourMigrationImmobilisationsWeb(dossier.Id);
                brMigrerImmobilisations.Merge(brListeIntervalleCompte);
            }

            BusinessResult<TreatmentReport> brMigrationFixedAssets = null;
            if (brMigrerImmobilisations.IsSuccess)
            {
                // The migration runs only when at least one fiscal year is active and at least one
                // interval was found; otherwise nothing is sent and no violation is added.
                if (brExerices.Value.Where(x=>ExerciceRules.EstExerciceActif(x)).IsNotNullOrEmpty() && brListeIntervalleCompte.Value.IsNotNullOrEmpty())
                {
                    brMigrationFixedAssets = MigrerImmobilisationsVersWeb(apiConnectManager, dossier, brExerices.Value, brListeIntervalleCompte.Value);
                    brMigrerImmobilisations.Merge(brMigrationFixedAssets);
                }
            }


            if (brMigrerImmobilisations.IsSuccess)
            {
                // The null-conditional covers the case where the migration was skipped and
                // brMigrationFixedAssets is still null.
                if (brMigrationFixedAssets?.Value != null)
                {
                    brMigrerImmobilisations.Value = brMigrationFixedAssets.Value;
                }
            }

            return brMigrerImmobilisations;
        }


        /// <summary>
        /// mettre ajour les references documents
        /// </summary>
        /// <param name="dossier">dossier</param>
        /// <param name="listeFixedAssets">liste des immobilisations</param>
        private static BusinessResult MettreAJourReferencesDocumentsImmobilisation(Dossier dossier, List<FixedAssetImport> listeFixedAssets)
        {
            // Same read-back as the grant version, but matching against the fixed-asset import
            // list and its ListeDocument property.
            BusinessResult br = new BusinessResult();

            IMigrationImmobilisationStreamingService service = ServiceProviderHelper<IMigrationImmobilisationStreamingService>.Instance;
            using (var streamResponse = service.ChargerListeDocumentsMigres(new ParametresChargementListeDocumentsMigres { DossierId = dossier.Id }))
            { 
                // The list is deserialized before the service result is merged and only used when
                // that result is successful and non-empty.
                var listImmobilisation= (List<ImmobilisationMigration>)new DataContractSerializer(typeof(List<ImmobilisationMigration>)).ReadObject(streamResponse.Stream);
                br.Merge(streamResponse.Br);
                if(br.IsSuccess && listImmobilisation.IsNotNullOrEmpty())
                {
                    foreach(var immo in listImmobilisation)
                    {
                        MettreAJourReferencesDocumentsImmobilisation(listeFixedAssets, immo);
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// MettreAJourReferencesDocumentsImmobilisation
        /// </summary>
        /// <param name="listeFixedAssets">liste des immobilisations</param>
        /// <param name="immobilisation">immobilisation migrée</param>
        private static void MettreAJourReferencesDocumentsImmobilisation(List<FixedAssetImport> listeFixedAssets, ImmobilisationMigration immobilisation)
        {
            if (immobilisation.ListeDocument.IsNotNullOrEmpty())
            {
                // Matching rule: equal account number and the order number rebuilt from
                // NumeroOrdre and Subdivision must equal OrderNumber; only the first matching
                // asset is updated.
                var fixedAsset = listeFixedAssets.Find(fa => string.Equals(fa.AccountNumber, immobilisation.NumeroCompte) && string.Equals(fa.OrderNumber,MigrateurImmobilisationsParadoxVersWebRules.ConstruireNumeroOrdreImmobilisation(immobilisation.NumeroOrdre, immobilisation.Subdivision)));
                if (fixedAsset != null)
                {
                    foreach (var doc in immobilisation.ListeDocument)
                    {
                        // Ordinal comparison of file names; duplicate names leave the later
                        // documents without a reference id, so the filter removes them with a
                        // warning.
                        var docImport = fixedAsset.ListeDocument.Find(d => string.Equals(d.NomFichier, doc.NomFichier));
                        if (docImport != null)
                        {
                            docImport.ReferenceId = doc.ReferenceId;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Garder uniquement les documents valides pour l'envoi vers le WEB
        /// </summary>
        /// <param name="listeFixedAssets"> liste des fixed assets </param>
        /// <returns>br contenant des violations eventuelles</returns>
        private static BusinessResult GarderUniquementDocumentsValides(List<FixedAssetImport> listeFixedAssets)
        {
            // Same three-step filter as the grant version, reporting with the asset's business
            // identifier and the asset message key.
            var br = new BusinessResult();
            if (listeFixedAssets.IsNotNullOrEmpty())
            {
                foreach (var fa in listeFixedAssets)
                {
                    // Warnings are logged before removal so the report names each asset whose
                    // document is dropped and which field was missing.
                    fa.ListeDocument.Where(d => GuidHelper.IsNullOrEmpty(d.PeriodeId)).ForEach(d =>
                    {
                        br.Violations.Add(COBusinessErrorKinds.DonneNonExportable, BusinessViolationLevel.Warning,
                            ApplicationResources.Instance.GetString(@"MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageInformationImmobilisationNonIntegree",
                                MigrationVersWebHelper.ObtenirIdentifiantMetierImmobilisation(fa), "PeriodeId"));
                    });

                    // Each RemoveWhere narrows the list for the following check, so a document
                    // yields at most one warning.
                    fa.ListeDocument.RemoveWhere(d => GuidHelper.IsNullOrEmpty(d.PeriodeId));

                    fa.ListeDocument.Where(d => EnumerableHelper.IsNullOrEmpty(d.ReferenceId)).ForEach(d =>
                    {
                        br.Violations.Add(COBusinessErrorKinds.DonneNonExportable, BusinessViolationLevel.Warning,
                            ApplicationResources.Instance.GetString(@"MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageInformationImmobilisationNonIntegree",
                                MigrationVersWebHelper.ObtenirIdentifiantMetierImmobilisation(fa), "ReferenceId"));
                    });

                    // A document here lacks a reference id when no migrated document matched its
                    // asset and file name.
                    fa.ListeDocument.RemoveWhere(d => EnumerableHelper.IsNullOrEmpty(d.ReferenceId));

                    fa.ListeDocument.Where(d => EnumerableHelper.IsNullOrEmpty(d.NomFichier)).ForEach(d =>
                    {
                        br.Violations.Add(COBusinessErrorKinds.DonneNonExportable, BusinessViolationLevel.Warning,
                            ApplicationResources.Instance.GetString(@"MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageInformationImmobilisationNonIntegree",
                                MigrationVersWebHelper.ObtenirIdentifiantMetierImmobilisation(fa), "NomFichier"));
                    });

                    fa.ListeDocument.RemoveWhere(d => EnumerableHelper.IsNullOrEmpty(d.NomFichier));

                }
            }

            return br;
        }

        /// <summary>
        /// migration des immobilisations vers le WEB
        /// </summary>
        /// <param name="apiConnectManager">api connecte manager</param>
        /// <param name="dossier">dossier</param>
        /// <param name="fixedAssetList">liste immobilisation client</param>
        /// <returns>br contenant des violations eventuelles</returns>
        private static BusinessResult EnvoyerImmobilisationsVersWeb(IApiConnectManager apiConnectManager, Dossier dossier, List<FixedAssetImport> fixedAssetList)
        {
            // Gathers the accounting file lookup and the batch send result for the fixed assets.
            BusinessResult brMigrationImmobilisationsVersWeb = new BusinessResult();

            var brObtenirAccountingFileId = ServiceProviderHelper<IDossierEntrepriseService>.Instance.ObtenirAccountingFileId(dossier.Id);
            brMigrationImmobilisationsVersWeb.Merge(brObtenirAccountingFileId);
            if (brMigrationImmobilisationsVersWeb.IsSuccess)
            {
                // With no accounting file id the assets are not posted and no violation is added
                // by this method.
                if (brObtenirAccountingFileId.Value.HasValue)
                {
                    var immosApi = new ConnecteurImmobilisationsWeb(apiConnectManager.AuthToken,
                        brObtenirAccountingFileId.Value.ToString(), ClientContext.Current.InstalledLicence);
                    // The connector method is called synchronously and its result merged so web
                    // errors reach the treatment report.
                    brMigrationImmobilisationsVersWeb.Merge(immosApi.EnvoyerImmobilisationsVerWebLot(fixedAssetList));
                }
            }

            return brMigrationImmobilisationsVersWeb;
        }

        /// <summary>
        /// Envoie le paramètre de streaming pour l'intégration des immobilisations dans la base de données.
        /// </summary>
        /// <param name="parametreStreaming"> paramètres de streaming </param>
        private static BusinessResult EnvoyerImmobilisationsVersBaseCompta(ParametreImmobilisationMigration parametreStreaming)
        {
            // Stays successful without calling the service when there is nothing to integrate.
            var br = new BusinessResult();

            if (parametreStreaming.ListeImmobilisationMigration.IsNotNullOrEmpty())
            {
                var migrationService = ServiceProviderHelper<IMigrationImmobilisationStreamingService>.Instance;
                // The finally block frees the streaming service even when serialization or the
                // Migrer call throws.
                try
                {
                    var input = new Lanlavik.ServiceModel.Streaming.StreamParameters();
                    // The memory stream is assigned inside the using statement, so it is disposed
                    // when the block ends, after the service has returned.
                    using (input.InStream = new System.IO.MemoryStream())
                    {
                        // Serializes the whole parameter, company file id plus all entries, with
                        // DataContractSerializer into the stream.
                        new DataContractSerializer(typeof(ParametreImmobilisationMigration)).WriteObject(input.InStream, parametreStreaming);
                        // Rewinds the stream after writing; without it the service would read from
                        // the end and receive no data.
                        input.InStream.Position = 0;
                        var response = migrationService.Migrer(input);
                        br.Merge(response.Br);
                        
                    }
                  
                }
                finally
                {
                    ServiceStreamingHelper.LibererServiceStreaming(migrationService);
                }
            }

            return br;
        }

        /// <summary>
        /// ConvertirListeFixedAssetImportVersListeImmobilisationMigration
        /// </summary>
        /// <param name="dossier">dossier</param>
        /// <param name="fixedAssetList">liste des immobilisations</param>
        private static List<ImmobilisationMigration> ConvertirListeFixedAssetImportVersListeImmobilisationMigration(Dossier dossier, List<FixedAssetImport> fixedAssetList)
        {
            // Null entries in the input are skipped, so the output may be shorter than the input
            // list.
            var listeImmobilisationMigration = new List<ImmobilisationMigration>();
            if (fixedAssetList.IsNotNullOrEmpty())
            {
                foreach (var fixedAsset in fixedAssetList)
                {
                    // Returns null for a null asset, which the check below filters out.
                    var immoMigration = ConvertirFixedAssetImportVersImmobilisationMigration(dossier, fixedAsset);
                    if(immoMigration != null)
                        listeImmobilisationMigration.Add(immoMigration);
                }
            }

            return listeImmobilisationMigration;
        }

        /// <summary>
        /// ConvertirFixedAssetImportVersImmobilisationMigration
        /// </summary>
        /// <param name="dossier">dossier</param>
        /// <param name="fixedAsset">immobilisation</param>
        private static ImmobilisationMigration ConvertirFixedAssetImportVersImmobilisationMigration(Dossier dossier, FixedAssetImport fixedAsset)
        {
            if (fixedAsset != null)
            {
                // Same split rule as for grants: "12-3" gives order 12 and subdivision "3"; a
                // non-numeric first part gives order 0.
                var orderNumber = fixedAsset.OrderNumber.Split('-');
               
                var immoMigration = new ImmobilisationMigration
                {
                    DossierId = dossier.Id,
                    Id = Guid.NewGuid(),
                    CodeDossier = dossier.Code,
                    NumeroCompte = fixedAsset.AccountNumber,
                    Subdivision = orderNumber.Length > 1 ? orderNumber[1] : string.Empty,
                    ListeDocument = ConvertirListeFixedAssetDocumentImportVersListeDocument(dossier, fixedAsset.ListeDocument)
                };

                if (orderNumber.Length > 0 && int.TryParse(orderNumber[0], out var numberNumber))
                {
                    immoMigration.NumeroOrdre = numberNumber;
                }
                else
                {
                    immoMigration.NumeroOrdre = 0;
                }

                return immoMigration;
            }

            // Null input gives null, letting the list conversion skip it instead of adding an
            // empty entry.
            return null;
        }


        /// <summary>
        /// ConvertirListeFixedAssetDocumentImportVersListeDocument
        /// </summary>
        /// <param name="dossier">dossier</param>
        /// <param name="listeFixedAssetDocumentImport">liste des documents importés</param>
        private static List<Document> ConvertirListeFixedAssetDocumentImportVersListeDocument(Dossier dossier, List<Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1.DocumentImportRequest> listeFixedAssetDocumentImport)
        {
            // Overload for the V1 document requests carried by grants; the overload below takes
            // the fixed-asset document type, and the compiler picks by list type.
            var listeDocument= new List<Document>();
            if(listeFixedAssetDocumentImport.IsNotNullOrEmpty())
            {
                foreach (var docImport in listeFixedAssetDocumentImport)
                {
                    listeDocument.Add(ConvertirFixedAssetDocumentImportVersDocument(dossier, docImport));
                }
            }
            return listeDocument;
        }

        /// <summary>
        /// ConvertirFixedAssetDocumentImportVersDocument
        /// </summary>
        /// <param name="dossier">dossier</param>
        /// <param name="documentImport">document importé</param>
        private static Document ConvertirFixedAssetDocumentImportVersDocument(Dossier dossier, Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1.DocumentImportRequest documentImport)
        {
            // Every converted document gets the current domain, the company file, a new id and
            // binary file storage in a folder location; the date, name and period come from the V1
            // request fields UpdatedDate, Filename and PeriodId.
            return new Document
            {
                DomaineId = ClientContext.Current.DomainId, // Domaine du document
                DossierId = dossier.Id, // Dossier du document
                Id = Guid.NewGuid(), // Identifiant du document
                DtModif = documentImport.UpdatedDate, // Date de modification du document
                NomFichier = documentImport.Filename, // Nom du fichier document
                ModeStockage = EnumFileMode.BinaireFichier,   // Mode de stockage du document, Fichier binaire.
                TypeEmplacement = EnumTypeEmplacement.DossierFichier, // Le pointeur de ce document est dans un dossier.
                PeriodeId = documentImport.PeriodId
            };
        }

        /// <summary>
        /// ConvertirListeFixedAssetDocumentImportVersListeDocument
        /// </summary>
        /// <param name="dossier">dossier</param>
        /// <param name="listeFixedAssetDocumentImport">liste des documents importés</param>
        private static List<Document> ConvertirListeFixedAssetDocumentImportVersListeDocument(Dossier dossier, List<DocumentImportRequest> listeFixedAssetDocumentImport)
        {
            // Overload for fixed-asset documents; an empty or null input gives an empty list.
            var listeDocument = new List<Document>();
            if (listeFixedAssetDocumentImport.IsNotNullOrEmpty())
            {
                foreach (var docImport in listeFixedAssetDocumentImport)
                {
                    listeDocument.Add(ConvertirFixedAssetDocumentImportVersDocument(dossier, docImport));
                }
            }
            return listeDocument;
        }

        /// <summary>
        /// ConvertirFixedAssetDocumentImportVersDocument
        /// </summary>
        /// <param name="dossier">dossier</param>
        /// <param name="documentImport">document importé</param>
        private static Document ConvertirFixedAssetDocumentImportVersDocument(Dossier dossier, DocumentImportRequest documentImport)
        {
            // Same mapping as the V1 overload but read from DtModif, NomFichier and PeriodeId;
            // ReferenceId is not set here and is filled later from the migrated documents.
            return new Document
            {
                DomaineId = ClientContext.Current.DomainId, // Domaine du document
                DossierId = dossier.Id, // Dossier du document
                Id = Guid.NewGuid(), // Identifiant du document
                DtModif = documentImport.DtModif, // Date de modification du document
                NomFichier = documentImport.NomFichier, // Nom du fichier document
                ModeStockage = EnumFileMode.BinaireFichier,   // Mode de stockage du document, Fichier binaire.
                TypeEmplacement = EnumTypeEmplacement.DossierFichier, // Le pointeur de ce document est dans un dossier.
                PeriodeId = documentImport.PeriodeId
            };
        }


        /// <summary>
        /// ObtenirListeIntervalleComptePourMigrationImmobilisationsWeb
        /// </summary>
        /// <param name="dossierId">dossier</param>
        private static BusinessResult<List<IntervalleCompte>> ObtenirListeIntervalleComptePourMigrationImmobilisationsWeb(Guid dossierId)
        {
            // Value starts as an empty list so intervals can be added; the four intervals are
            // fetched in order 109, 3, 21, 12, each only while earlier lookups succeeded.
            BusinessResult<List<IntervalleCompte>> brObtenirIntervalle = new BusinessResult<List<IntervalleCompte>>() { Value = new List<IntervalleCompte>() };

            // A failed lookup stops the later ones, while a successful lookup returning null
            // simply adds nothing and lets the next one run.
            var intervalleComptePretDepotCaution = context.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).CodeVersIntervalle(dossierId, IntervalleRules.CodeInterv_109_PretsDepotsCautionnements);
            brObtenirIntervalle.Merge(intervalleComptePretDepotCaution);
            if(intervalleComptePretDepotCaution.IsSuccessAndNotNull)
                brObtenirIntervalle.Value.Add(intervalleComptePretDepotCaution.Value);

            if (brObtenirIntervalle.IsSuccess)
            {
                var intervalleCompteImmobilisation = context.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).CodeVersIntervalle(dossierId, IntervalleRules.CodeInterv_3_ComptesDImmobilisation);
                brObtenirIntervalle.Merge(intervalleCompteImmobilisation);
                if (intervalleCompteImmobilisation.IsSuccessAndNotNull)
                    brObtenirIntervalle.Value.Add(intervalleCompteImmobilisation.Value);
            }

            if (brObtenirIntervalle.IsSuccess)
            {
                var intervalleCompteSubvention = context.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).CodeVersIntervalle(dossierId, IntervalleRules.CodeInterv_21_CptesSubventionInvestissement);
                brObtenirIntervalle.Merge(intervalleCompteSubvention);
                if (intervalleCompteSubvention.IsSuccessAndNotNull)
                    brObtenirIntervalle.Value.Add(intervalleCompteSubvention.Value);
            }
            if (brObtenirIntervalle.IsSuccess)
            {
                var intervalleCompteImmobilisationEnCours = context.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).CodeVersIntervalle(dossierId, IntervalleRules.CodeInterv_12_CptesPourCreationAutoImmo);
                brObtenirIntervalle.Merge(intervalleCompteImmobilisationEnCours);
                if (intervalleCompteImmobilisationEnCours.IsSuccessAndNotNull)
                    brObtenirIntervalle.Value.Add(intervalleCompteImmobilisationEnCours.Value);
            }


            return brObtenirIntervalle;
        }

        /// <summary>
        /// One static context shared by every call, used to obtain the fiscal year and interval
        /// data providers.
        /// </summary>
        private static readonly ObjectContext context = new ObjectContext(null);
        #endregion
    }
}
