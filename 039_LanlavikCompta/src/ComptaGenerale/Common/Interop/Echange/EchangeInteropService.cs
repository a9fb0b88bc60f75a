/*
 * Connects a native host with the managed accounting exchange code in both directions.
 * CallFromNativeWorld receives named commands with SOAP-serialized arguments. It runs file
 * receptions, exchange file generation and treatment-report work, then writes e.Result and
 * e.BusinessResult back. The public methods go the other way: they pack their arguments into an
 * EntiteTransfertEchangeInterop or a plain string and call ExecuteToNativeWorld with one of the
 * command constants. Incoming file lists become FichierEchangesPrest entries through
 * AlimenterListeFichierAReceptionner, then go either to a selection window or straight to a
 * reception manager. Treatment reports are found by functional identifier and treatment type, then
 * completed, finalized and saved, or shown in a detail dialog.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.Common.Interop.Dates;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Echanges;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Interop;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Interop;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Echange
{
	/// <summary>
	/// Service interop de gestion des échanges.
	/// </summary>
    public class EchangeInteropService : CONativeObjectBase
    {
        /// <summary>
        /// Command names shared with the native side. The public methods pass them to
        /// ExecuteToNativeWorld, and CallFromNativeWorld compares some of them with e.Command.
        /// Renaming a value here breaks the matching on the other side unless it is renamed there
        /// too.
        /// </summary>
        private const string commandEstBriqueSynchroActive = "EstBriqueSynchroActive";
        private const string commandEstBriqueSynchroParametree = "EstBriqueSynchroParametree";
        private const string commandReceptionnerDepuisCynebexSynchro = "ReceptionnerDepuisCynebexSynchro";
        private const string commandDonnerEmailEnvoiPrest = "DonnerEmailDestinataireEnvoiPrest";
        private const string commandMajEmailEnvoiPrest = "MajEmailDestinataireEnvoiPrest";
        private const string commandEnvoyerSurCynebexSynchro = "EnvoyerSurCynebex";
        private const string commandTraiterListeFichierWWZ = "TraiterListeFichierWWZ";
        private const string commandTraiterListeFichierECR = "TraiterListeFichierECR";
        private const string commandTraiterListeFichierCynebex = "TraiterListeFichierCynebex";
        private const string commandTraiterFichierDemat = "TraiterFichierDemat";
        private const string commandTraiterFichierECR = "TraiterFichierECR";
        private const string commandEnvoyerImmos = "EnvoyerImmos";
        private const string commandEnvoyerStocks = "EnvoyerStocks";
        private const string commandEnvoyerGED = "EnvoyerGED";
        private const string commandDonnerCheminDossier = "DonnerCheminDossier";
        private const string commandDonnerCheminBaseCommune = "DonnerCheminBaseCommune";
        private const string commandRecevoirImmos = "RecevoirImmos";
        private const string commandRecevoirStocks = "RecevoirStocks";
        private const string commandRecevoirGED = "RecevoirGED";
        private const string commandDonnerPathTempCynebexSynchro = "DonnerPathTempCynebexSynchro";

        /// <summary>
        /// Commands the native side raises while a synchronization exchange runs.
        /// CallFromNativeWorld dispatches each one to the helper that creates the files, adds lines
        /// to a report, finalizes it, or shows it.
        /// </summary>
        private const string commandLancerCreationFichiersCynebex = "CreationFichiersCynebex";
        private const string commandCompleterRapportCynebex = "CompleterRapportCynebex";
        private const string commandFinaliserRapportEnvoiCynebex = "FinaliserRapportEnvoiCynebex";
        private const string commandFinaliserRapportReceptionCynebex = "FinaliserRapportReceptionCynebex";
        private const string commandAfficherRapportSuivantIdFonctionnel = "AfficherRapportSuivantIdFonctionnel";
        private const string commandAfficherRapportEnErreurSuivantIdFonctionnel = "AfficherRapportEnErreurSuivantIdFonctionnel";

        /// <summary>
        /// Query and file-creation command names. DonnerTypeComptaImmo returns a bool that
        /// RecevoirImmos uses to reject an immobilisation file of the wrong kind.
        /// </summary>
        private const string commandDonnerTypeComptaImmo = "DonnerTypeComptaImmo";
        private const string commandDonnerRepertoireArchiveYooz = "DonnerRepertoireArchiveYooz";
        private const string commandDonnerRepertoireTravailYooz = "DonnerRepertoireTravailYooz";
        private const string commandCreerFichierECRPourDematExpert = "CreerFichierECRPourDematExpert";
        private const string commandCreerFichierECRDepuisTravaux = "CreerFichierECRDepuisTravaux";

        /// <summary>
        /// Both names are matched in CallFromNativeWorld. The first starts the provider exchange
        /// and the second answers with the collaborative revision date.
        /// </summary>
        private const string commandCreerFichierEchangePrest = "CreerFichierEchangePrest";
        private const string commandDonnerDateRevisionCollaboratif = "DonnerDateRevisionCollaboratif";

        /// <summary>
        /// Numeric treatment type identifiers. AfficherRapportSuivantIdFonctionnel compares them
        /// with the loaded report's TreatmentType.Id to choose the online help address attached to
        /// the detail dialog. A report whose type matches none of them is shown without a help
        /// address.
        /// </summary>
        private const short IdTypeTraitementEnvoiCynebex = 9;
        private const short IdTypeTraitementReceptionCynebex = 12;
        private const short IdTypeTraitementEnvoiEcritures = 8;
        private const short IdTypeTraitementReception = 0;

        /// <summary>
        /// Constructeur du service interop.
        /// </summary>
        public EchangeInteropService() : base("TEchangePrestInteropService") {}

		/// <summary>
		/// Méthode générique d'appel de méthode de la librairie <see cref="CONativeObjectBase"/>.
		/// </summary>
		/// <param name="sender">Objet d'envoi.</param>
		/// <param name="e">ArgsEvent à utiliser.</param>
		protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // A single result collects the failures of whichever branch runs and is attached to
            // e.BusinessResult at the end. An unrecognized command falls through every branch, so
            // it leaves e.Result untouched and returns an empty, successful result.
            BusinessResult result = new BusinessResult();

            // Returns the first contract date and the first loan date of the current dossier as a
            // serialized EchangeInteropDateModule. GetValueOrDefault turns a missing date into the
            // default DateTime value rather than failing the call.
            if (string.Equals(e.Command, "RecupererDatesModules", StringComparison.Ordinal))
            {
                var datesExpose = new EchangeInteropDateModule()
                {
                    DateDebutContrat = ServiceProviderHelper<IContratService>.Instance.ObtenirDatePremierContrat(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, out result).GetValueOrDefault(),
                    DateDebutEmprunt = ServiceProviderHelper<IEmpruntService>.Instance.ObtenirDatePremierEmprunt(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, out result).GetValueOrDefault(),
                };
                // The native caller receives the dates as a SOAP string, so it must deserialize
                // them with the same contract.
                e.Result = SoapFormater.Serialize(datesExpose);
            }
            else if (string.Equals(e.Command, "ObtenirVisasModules", StringComparison.Ordinal))
            {
                // The argument carries one reference date. The visa list from IEchangeService is
                // returned as is in e.Result.
                ConteneurDateInterop conteneurDate;
                SoapFormater.DeserializeString(e.Arguments, out conteneurDate);

                e.Result = ServiceProviderHelper<IEchangeService>.Instance.ObtenirVisasModules(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, conteneurDate.Date, out result);
            }
            else if (string.Equals(e.Command, "ObtenirVisasEntite", StringComparison.Ordinal))
            {
                // The argument carries a date interval. Date1 and Date2 are passed in that order
                // as the start and end of the visa search.
                IntervalleDatesInterop intervalleDatesInterop;
                SoapFormater.DeserializeString(e.Arguments, out intervalleDatesInterop);

                e.Result = ServiceProviderHelper<IEchangeService>.Instance.ObtenirVisasEntite(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, intervalleDatesInterop.Date1, intervalleDatesInterop.Date2, out result);
            }
            else if (string.Equals(e.Command, commandTraiterListeFichierECR))
            {
                // Plain list reception: the result is merged, but e.Result is not set, so the
                // caller only learns the outcome through e.BusinessResult.
                ListeFichierATraiterInterop entite;
                SoapFormater.DeserializeString(e.Arguments, out entite);
                result.Merge(TraiterListeFichierECR(entite));
            }
            else if (string.Equals(e.Command, commandTraiterFichierECR))
            {
                // "1" is the default answer. It becomes "0" only when a report is found with a
                // comment and a Success or Warning state. A successful reception whose report has
                // no comment still answers "1".
                e.Result = "1";
                ListeFichierATraiterInterop entite;
                SoapFormater.DeserializeString(e.Arguments, out entite);
                // A fresh identifier is written into the entity so that TraiterListeFichierECR
                // passes it on as the treatment identifier. The same value is later used as the Id
                // of the report requested from the report service.
                var idFonctionnel = Guid.NewGuid();
                entite.IdFonctionnelRapport = idFonctionnel.ToString();
                BusinessResult resultATraiter = TraiterListeFichierECR(entite);
                
                result.Merge(resultATraiter);

                // The report is only read back when the reception itself succeeded. On failure the
                // answer stays "1", and the failure travels in e.BusinessResult.
                if (resultATraiter.IsSuccess)
                {
                    // This report is only a lookup key: the service is asked for the report with
                    // this Id, domain and type, and the one stored for the run comes back in the
                    // response.
                    TreatmentReport treatmentReport = new TreatmentReport
                    {
                        DomainId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine,
                        TreatmentType = new TreatmentType(),
                        Id = idFonctionnel,
                        VersionApplication = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()
                    };

                    // The treatment type is narrowed to short because TreatmentType.Id is compared
                    // as a short elsewhere in this class.
                    treatmentReport.TreatmentType.Id = (short)Lanlavik.Data.EnumHelper.GetNumericValue(Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.IntegrationEcriture);

                    TreatmentReportParameters treatmentReportParameters = new TreatmentReportParameters();
                    treatmentReportParameters.TreatmentReports = new List<TreatmentReport>();
                    treatmentReportParameters.TreatmentReports.Add(treatmentReport);

                    using (StreamResponse streamReponse = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(treatmentReportParameters))
                    {
                        // The response stream holds a DataContract-serialized
                        // TreatmentReportResponse. It must be read inside the using block, before
                        // the stream is disposed.
                        TreatmentReportResponse treatmentReportResponse = (TreatmentReportResponse)new System.Runtime.Serialization.DataContractSerializer(typeof(TreatmentReportResponse)).ReadObject(streamReponse.Stream);
                        var dbResult = streamReponse.Br;

                        // All three checks are needed before reading: the database call must
                        // succeed, the list must hold at least one report, and the first report
                        // must carry a comment. Otherwise the answer stays "1" with no text.
                        if (dbResult.IsSuccess && !treatmentReportResponse.TreatmentReports.IsNullOrEmpty() && !treatmentReportResponse.TreatmentReports[0].Comment.IsNullOrEmpty())
                        {
                            // Warning counts as success for the numeric prefix. An Error report
                            // keeps "1" but still gets its comment appended.
                            if (treatmentReportResponse.TreatmentReports[0].TreatmentState == TreatmentState.Success || treatmentReportResponse.TreatmentReports[0].TreatmentState == TreatmentState.Warning)
                            {
                                e.Result = "0";
                            }

                            // The comment is concatenated directly after the status digit. For
                            // example, a Warning report with comment "3 lines skipped" yields "03
                            // lines skipped".
                            e.Result += RapportTraitementHelper.DonnerCommentaireRapport(treatmentReportResponse.TreatmentReports[0]);
                        }
                    }
                }
            }
            else if (string.Equals(e.Command, commandTraiterListeFichierWWZ))
            {
                // The WWZ, synchronization and dematerialization branches return nothing in
                // e.Result. Their helpers show windows or reports themselves.
                TraiterListeFichierWWZ(e.Arguments);
            }
            else if (string.Equals(e.Command, commandTraiterListeFichierCynebex))
            {
                TraiterListeFichierCynebex(e.Arguments);
            }
            else if (string.Equals(e.Command, commandLancerCreationFichiersCynebex))
            {
                // e.Result receives the serialized return parameters, or an empty string when
                // nothing was created.
                e.Result = LancerCreationFichiersCynebex(e.Arguments);
            }
            else if (string.Equals(e.Command, commandCompleterRapportCynebex))
            {
                // The whole event args are passed because the helper reads e.Arguments itself. It
                // does not write e.Result.
                CompleterRapportEchangeCynebex(e);
            }
            else if (string.Equals(e.Command, commandFinaliserRapportEnvoiCynebex))
            {
				// The boolean selects the report type: true finalizes the send report, false the
				// reception report.
				FinaliserRapportEchangeCynebex(e.Arguments, true);
            }
            else if (string.Equals(e.Command, commandFinaliserRapportReceptionCynebex))
            {
				FinaliserRapportEchangeCynebex(e.Arguments, false);
			}
            else if (string.Equals(e.Command, commandAfficherRapportSuivantIdFonctionnel))
            {
                // Both display commands share one helper. The second only shows reports that did
                // not end in Success.
                AfficherRapportSuivantIdFonctionnel(e, false);
            }
            else if (string.Equals(e.Command, commandAfficherRapportEnErreurSuivantIdFonctionnel))
            {
                AfficherRapportSuivantIdFonctionnel(e, true);
            }
            else if (string.Equals(e.Command, commandTraiterFichierDemat))
            {
                TraiterListeFichierDemat(e.Arguments);
            }
            else if (string.Equals(e.Command, commandCreerFichierECRPourDematExpert))
            {
                // An empty argument makes the command a no-op. Deserializing would otherwise give
                // no file path or exercise code to work with.
                if (!e.Arguments.IsNullOrEmpty())
                {
                    EntiteTransfertEchangeInterop etei;
                    SoapFormater.DeserializeString(e.Arguments, out etei);

                    // The exercise is looked up by its code in the current dossier. Nothing is
                    // generated if the lookup fails or finds no exercise.
                    ObjectContext oc = new ObjectContext(null);
                    BusinessResult<Exercice> brExo = oc.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParCode(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, etei.Exercice);
                    result.Merge(brExo);

                    if (result.IsSuccess && brExo.Value != null)
                    {
                        // The manager is created with a new identifier. Its report must be
                        // initialized before ExecuterEchangeDemat runs on the file and exercise,
                        // and the using block disposes the manager afterwards.
                        FileInfo cheminFichierECRDemat = new FileInfo(etei.CheminFichier);
                        using (EchangeDematManager eManager = new EchangeDematManager(Guid.NewGuid(), TypeAppelantEchange.PRESTATAIRE))
                        {
                            eManager.InitialiserRapportTraitement();
                            eManager.ExecuterEchangeDemat(cheminFichierECRDemat, brExo.Value);
                        }
                    }
                }
            }
            else if (string.Equals(e.Command, commandCreerFichierEchangePrest))
            {
                // Starts the provider exchange. Its outcome is not merged into result, so this
                // command always answers with an empty BusinessResult.
                LanceurEchangesPrest.LancerEchangePrestataire();
            }
            else if (string.Equals(e.Command, commandCreerFichierECRDepuisTravaux))
            {
                // A temporary work directory is created under a fresh identifier. The finally
                // block removes it even when definition loading or file generation fails.
                DirectoryInfo repertoireTravail = EchangePrestUIRulesBase.CreerRepertoireTravailBrique(Guid.NewGuid());

                try
                {
                    using (EchangeCOFTWManager eManager = new EchangeCOFTWManager(Guid.NewGuid(), TypeAppelantEchange.PF1260))
                    {
                        // The argument is the dossier code, used both to load the dossier
                        // definition and to build the name of the output file.
                        string codeDossier = e.Arguments;

                        // The definition holds every option for the generated file. If the dossier
                        // cannot be loaded, result fails and no file is written.
                        BusinessResult<DefinitionFormatCOFTWEchangePrest> definitionCOFTW = InitialiserDefinition(codeDossier);
                        result.Merge(definitionCOFTW);

                        if (result.IsSuccess)
                        {

                            // The online exchange folder is read from the parameter entry coded
                            // "REPECHONLINE". A missing entry is reported as a folder not configured.
                            BusinessResult<CParac> cparacFinal = ServiceProviderHelper<ICParacService>.Instance.ChargerEnregistrementCparacParCode("REPECHONLINE");
                            result.Merge(cparacFinal);

                            if (cparacFinal.Value != null && !cparacFinal.Value.Memo.IsNullOrEmpty())
                            {
                                // The output file name is built by formatting
                                // NomFichierECRPourTravaux with the dossier code, then placed in
                                // the configured exchange folder.
                                var fichierEdiSource = new FileInfo(Path.Combine(cparacFinal.Value.Memo, string.Format(CultureInfo.CurrentUICulture, CstEchangePrest.NomFichierECRPourTravaux, codeDossier)));

                                // A file left by an earlier run is deleted first, so the folder
                                // never holds a stale copy next to the new one.
                                if (fichierEdiSource.Exists)
                                {
                                    fichierEdiSource.Delete();
                                }

                                // The report must be initialized before generation so the manager
                                // has a report to complete and close. The file is then generated
                                // in the temporary directory and copied to the target path.
                                eManager.InitialiserRapportTraitement();
                                eManager.GenererFichierCOFTW(repertoireTravail, definitionCOFTW.Value);

                                result.Merge(EnvoiEchangePrestUIRules.PlacerFichierDansRepertoireUtilisateur(CstEchangePrest.FichierCOFTW, repertoireTravail, fichierEdiSource));

                                // The closing block of the report is a dotted separator line
                                // followed by the end-of-send text with a "generated" label and
                                // the current date and time.
                                StringBuilder sb = new StringBuilder();
                                sb.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.LignePointillee", CultureInfo.CurrentUICulture));
                                sb.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.FinEnvoi",
                                    ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.Genere"),
                                    DateTime.Now.ToString("G", CultureInfo.CurrentCulture)));

                                eManager.CompleterRapport(sb.ToString());
                                // The report is closed and then shown with PasDeRapport, so no
                                // report window opens for this command. Failures from both calls
                                // are still merged.
                                result.Merge(eManager.ClotureRapport());

                                result.Merge(eManager.AfficherRapport(TypeRapportAffiche.PasDeRapport));
                            }
                            else
                            {
                                // Reached when the parameter entry is missing or its Memo is
                                // empty. No file is generated and the work directory is still
                                // removed.
                                result.AddError(EnumReceptionEchangePrestErrors.RepertoireNonParametre, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.RepertoireNonParametre");
                            }
                        }
                    }
                }
                finally
                {
                    // Recursive delete, because generation leaves files inside the work directory.
                    if (repertoireTravail.Exists)
                        repertoireTravail.Delete(true);
                }
            }
            else if (string.Equals(e.Command, commandDonnerDateRevisionCollaboratif))
            {
                // Answers with the current dossier's collaborative revision date as a short date
                // string, or with an empty string when the dossier has no such date.
                ObjectContext oc = new ObjectContext(null);
                if (oc.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant
                    .DossierEntreprise.DateRevisionCollaboratif != null)
                    e.Result = oc.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant
                        .DossierEntreprise.DateRevisionCollaboratif.ToShortDateString();
                else
                    e.Result = "";
            }
            // Set after every branch, so the native caller always receives a BusinessResult, even
            // for commands that never touch result.
            e.BusinessResult = result;
        }

        /// <summary>
        /// Loads every report that shares the functional identifier passed in e.Arguments, merges
        /// them into one, and shows it in a detail dialog. With uniquementRapportEnErreur set, a
        /// merged report in Success state is not shown.
        /// </summary>
        private static void AfficherRapportSuivantIdFonctionnel(CallBackEventArgs e, bool uniquementRapportEnErreur)
        {
            // Without an identifier there is nothing to look up. A non-GUID argument makes the
            // Guid constructor throw a FormatException.
            if (!e.Arguments.IsNullOrEmpty())
            {
                BusinessResult result = new BusinessResult();
                TreatmentReport tr = null;
                // The four report types are searched in this order. The first report found becomes
                // the one displayed, and the comments of every later match are appended to it. The
                // treatment type of the displayed report therefore comes from the earliest type
                // with a match.
                result.Merge(CompleterRapport(EnumTreatmentType.IntegrationEcriture, ref tr, new Guid(e.Arguments)));
                result.Merge(CompleterRapport(EnumTreatmentType.IntegrationImmobilisation, ref tr, new Guid(e.Arguments)));
                result.Merge(CompleterRapport(EnumTreatmentType.EchangeCynebexEnvoi, ref tr, new Guid(e.Arguments)));
                result.Merge(CompleterRapport(EnumTreatmentType.IntegrationGED, ref tr, new Guid(e.Arguments)));

                // When a lookup failed, its violation messages are appended to the report comment,
                // after a line break if a comment exists. A new empty report is created if nothing
                // was found.
                if (!result.IsSuccess)
                {
                    tr = tr == null ? new TreatmentReport() : tr;
                    if (!tr.Comment.IsNullOrEmpty())
                    {
                        RapportTraitementHelper.CompleterCommentaireRapport(tr, Environment.NewLine);
                    }
                    RapportTraitementHelper.CompleterCommentaireRapport(tr, result.GetAllViolationMessages());
                }

                if (tr != null)
                {
                    // In error-only mode, Warning and Error reports are both shown, since only an
                    // exact Success state is skipped.
                    if (!uniquementRapportEnErreur || (uniquementRapportEnErreur && tr.TreatmentState != TreatmentState.Success))
                    {
                        TreatmentDetailParameters par = new TreatmentDetailParameters();
                        par.TreatmentReport = tr;

                        // The help address depends on the report's type identifier. For the two
                        // exchange-file types it also depends on whether the application runs in
                        // provider mode.
                        if (par.TreatmentReport.TreatmentType.Id == IdTypeTraitementEnvoiCynebex)
                        {

							string adresseSignet = AideEnLigneRules.ConstruireAdresseVersionnee("Cynebex_Url", "Cynebex_signet_envoi");
                            par.TreatmentHelpUrl = new Uri(adresseSignet);
                        }
                        else if (par.TreatmentReport.TreatmentType.Id == IdTypeTraitementReceptionCynebex)
                        {
							string adresseSignet = AideEnLigneRules.ConstruireAdresseVersionnee("Cynebex_Url", "Cynebex_signet_reception");
							par.TreatmentHelpUrl = new Uri(adresseSignet);
						}
                        else if (par.TreatmentReport.TreatmentType.Id == IdTypeTraitementEnvoiEcritures)
                        {
                            string adresseSignet;
                            if (ApplicationHelper.ModeFonctionnement.Equals(ModeFonctionnementApplication.Prestataire))
                                adresseSignet = AideEnLigneRules.ConstruireAdresseVersionnee("EP_Url", "EP_Prest_Signet_envoi_traitement");
                            else
                                adresseSignet = AideEnLigneRules.ConstruireAdresseVersionnee("EP_Url_Indiv", "EP_Indiv_Signet_envoi_traitement");

                            par.TreatmentHelpUrl = new Uri(adresseSignet);
                        }
                        else if (par.TreatmentReport.TreatmentType.Id == IdTypeTraitementReception)
                        {
                            string adresseSignet;
                            if (ApplicationHelper.ModeFonctionnement.Equals(ModeFonctionnementApplication.Prestataire))
                                adresseSignet = AideEnLigneRules.ConstruireAdresseVersionnee("EP_Url", "EP_Prest_Signet_recevoir_traitement");
                            else
                                adresseSignet = AideEnLigneRules.ConstruireAdresseVersionnee("EP_Url_Indiv", "EP_Prest_Signet_recevoir_traitement");

                            par.TreatmentHelpUrl = new Uri(adresseSignet);
                        }

                        // Modal dialog: the native command does not return until the user closes
                        // it.
                        TreatmentDetailForm.ShowDialog(par);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the reports of one treatment type for a functional identifier and folds them
        /// into rapport, passed by ref. If rapport is null, the first match becomes it. Every later
        /// match only contributes its comment, after a line break. For example, with a write report
        /// A already held and an immobilisation report B found, A stays the report and B's comment
        /// is appended to A.
        /// </summary>
        private static BusinessResult CompleterRapport(EnumTreatmentType typeTraitement, ref TreatmentReport rapport, Guid idFonctionnel)
        {
            BusinessResult result = new BusinessResult();
            TreatmentReportFilter filter = new TreatmentReportFilter();
            filter.FiltersValues.Add(TreatmentReportProperty.IdFonctionnel, idFonctionnel);
            filter.DomainId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;
            filter.FiltersValues.Add(TreatmentReportProperty.TreatmentTypeId, (short)EnumHelper.GetNumericValue(typeTraitement));
            TreatmentReportParameters trp = new TreatmentReportParameters();
            trp.TreatmentReportFilter = filter;

            // The service returns a stream plus a BusinessResult. The result is merged before the
            // stream is read, so a failed query shows up in the caller's result even though
            // nothing is deserialized.
            using (StreamResponse streamReponse = ServiceProviderHelper<ITreatmentReportService>.Instance.LoadByQuery(trp))
            {
                result.Merge(streamReponse.Br);
                if (streamReponse.Br.IsSuccess)
                {
                    TreatmentReportResponse trr = (TreatmentReportResponse)new System.Runtime.Serialization.DataContractSerializer(typeof(TreatmentReportResponse)).ReadObject(streamReponse.Stream);
                    // An empty or missing report list leaves rapport unchanged and still returns a
                    // successful result.
                    if ((streamReponse.Br.IsSuccess) && (!trr.TreatmentReports.IsNullOrEmpty()))
                    {
                        foreach (TreatmentReport ref_tr in trr.TreatmentReports)
                        {
                            if (rapport == null)
                            {
                                rapport = ref_tr;
                            }
                            else
                            {
                                if (!rapport.Comment.IsNullOrEmpty())
                                    RapportTraitementHelper.CompleterCommentaireRapport(rapport, Environment.NewLine);
                                RapportTraitementHelper.CompleterCommentaireRapport(rapport, RapportTraitementHelper.DonnerCommentaireRapport(ref_tr));
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Appends the lines sent by the native side to the existing send report. The report is
        /// looked up by the IdRapport in the argument, and only its Id is reused for the comment
        /// update.
        /// </summary>
        private static void CompleterRapportEchangeCynebex(CallBackEventArgs e)
        {
            if (!e.Arguments.IsNullOrEmpty())
            {
                RapportEchangeCynebexInterop rEchangeIB;
                SoapFormater.DeserializeString(e.Arguments, out rEchangeIB);
                // A missing line list or an unknown report ends the call quietly. Nothing is
                // written and no error is raised.
                if (rEchangeIB.ListeLigne != null)
                {
                    TreatmentReport tr = DonnerRapportCynebexDepuisIdFonctionnel(new Guid(rEchangeIB.IdRapport), EnumTreatmentType.EchangeCynebexEnvoi);

                    if (tr != null)
                    {
                        string commentaire = string.Empty;
                        // Each line is followed by a line break, so for lines "a" and "b" the
                        // comment becomes "a", break, "b", break.
                        foreach (ListeChainesInterop listeExpose in rEchangeIB.ListeLigne.Items)
                        {
                            commentaire += listeExpose.Item + Environment.NewLine;
                        }

                        // The new report object only carries the target Id, the type and the
                        // comment. CompleteComments is given this object rather than the loaded
                        // report.
                        var tr_new = new TreatmentReport()
                        {
                            DomainId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine,
                            TreatmentType = new TreatmentType(),
                            Comment = commentaire.ToCharArray(),
                            Id = tr.Id,
                            VersionApplication = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()
                        };
                        tr_new.TreatmentType.Id = (short)EnumHelper.GetNumericValue(EnumTreatmentType.EchangeCynebexEnvoi);

                        TreatmentReportParameters trp = new TreatmentReportParameters();
                        trp.TreatmentReports = new List<TreatmentReport>();
                        trp.TreatmentReports.Add(tr_new);

                        // An empty item list produces an empty comment, and no service call is
                        // made.
                        if (!commentaire.IsEmpty())
                        {
                            ServiceProviderHelper<ITreatmentReportService>.Instance.CompleteComments(trp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first report matching the functional identifier and type, or null when the
        /// query fails or finds none. Callers must handle null.
        /// </summary>
        private static TreatmentReport DonnerRapportCynebexDepuisIdFonctionnel(Guid idFonctionnel, EnumTreatmentType typeRapport)
        {
            TreatmentReportFilter filter = new TreatmentReportFilter();

            filter.FiltersValues.Add(TreatmentReportProperty.IdFonctionnel, idFonctionnel);
            filter.DomainId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;
            filter.FiltersValues.Add(TreatmentReportProperty.TreatmentTypeId, (short)EnumHelper.GetNumericValue(typeRapport));

            TreatmentReportParameters trp = new TreatmentReportParameters();
            trp.TreatmentReportFilter = filter;

            using (StreamResponse streamReponse = ServiceProviderHelper<ITreatmentReportService>.Instance.LoadByQuery(trp))
            {
                // The stream is deserialized before the success flag is checked.
                TreatmentReportResponse trr = (TreatmentReportResponse)new System.Runtime.Serialization.DataContractSerializer(typeof(TreatmentReportResponse)).ReadObject(streamReponse.Stream);
                if ((streamReponse.Br.IsSuccess) && (!trr.TreatmentReports.IsNullOrEmpty()))
                {
                    var rapports = trr.TreatmentReports;

                    if (!rapports.IsEmpty())
                    {
                        return rapports[0];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Complete le rapport d'échange Cynebex.
        /// </summary>
        /// <param name="argument">Paramètre.</param>
        /// <param name="estEnvoi">Flag permet de savoir si est un envoi ou bien reception.</param>
        private static void FinaliserRapportEchangeCynebex(string argument, bool estEnvoi)
        {
            // The flag decides which report type is loaded first. For a send, an end-of-send
            // comment with the current date and time is stored before the state is finalized.
            EnumTreatmentType typeRapport = estEnvoi ? EnumTreatmentType.EchangeCynebexEnvoi : EnumTreatmentType.EchangeCynebexReception;
            RapportEchangeCynebexInterop rEchangeIB;
            SoapFormater.DeserializeString(argument, out rEchangeIB);
            // An empty report identifier makes the whole call a no-op.
            if (!rEchangeIB.IdRapport.IsNullOrEmpty())
            {
                var rapport = DonnerRapportCynebexDepuisIdFonctionnel(new Guid(rEchangeIB.IdRapport), typeRapport);

                if (estEnvoi)
                {
                    string commentaire = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.FinEnvoiCynebex",
                        DateTime.Now.ToString("G", CultureInfo.CurrentCulture));

                    TreatmentReport tr = new TreatmentReport()
                    {
                        DomainId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine,
                        TreatmentType = new TreatmentType(),
                        Id = rapport.Id,
                        Comment = commentaire.ToCharArray(),
                        VersionApplication = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()
                    };

                    tr.TreatmentType.Id = (short)EnumHelper.GetNumericValue(typeRapport);

                    TreatmentReportParameters trp = new TreatmentReportParameters();
                    trp.TreatmentReports = new List<TreatmentReport>();
                    trp.TreatmentReports.Add(tr);

                    // After the comment is stored, the send report is loaded again, so the object
                    // saved below holds the completed comment rather than the copy loaded earlier.
                    ServiceProviderHelper<ITreatmentReportService>.Instance.CompleteComments(trp);

                    rapport = DonnerRapportCynebexDepuisIdFonctionnel(new Guid(rEchangeIB.IdRapport), EnumTreatmentType.EchangeCynebexEnvoi);
                }

                if (rapport != null)
                {
                    // An existing Error or Warning flag is kept. Only a report with neither flag
                    // is set from MajStatutKO: Error when true, Success when false.
                    if (!rapport.TreatmentState.HasFlag(TreatmentState.Error) && !rapport.TreatmentState.HasFlag(TreatmentState.Warning))
                    {
                        if (rEchangeIB.MajStatutKO)
                        {
                            rapport.TreatmentState = TreatmentState.Error;
                        }
                        else
                        {
                            rapport.TreatmentState = TreatmentState.Success;
                        }
                    }
                    // The end date is set on every finalized report, whatever its state, and the
                    // report is saved whole through Save.
                    rapport.EndDate = DateTime.Now;

                    TreatmentReportParameters trp = new TreatmentReportParameters();
                    trp.TreatmentReports = new List<TreatmentReport>();
                    trp.TreatmentReports.Add(rapport);

                    ServiceProviderHelper<ITreatmentReportService>.Instance.Save(trp);
                }
            }
        }

        /// <summary>
        /// Deserializes the exchange request and runs file creation under a new treatment
        /// identifier with a freshly initialized report. Returns the serialized return parameters,
        /// or an empty string when the request or the manager's result is null.
        /// </summary>
        private static string LancerCreationFichiersCynebex(string argument)
        {
            EchangeCynebexInterop echangeIB;
            SoapFormater.DeserializeString(argument, out echangeIB);

            string cheminResultat = "";
            if (echangeIB != null)
            {
                using (EchangeCynebexManager eManager = new EchangeCynebexManager(Guid.NewGuid(), TypeAppelantEchange.EchangeCynebexEnvoi))
                {
                    eManager.InitialiserRapportTraitement();
                    ParametreRetourCynebexInterop idBackOffice = eManager.LancerCreationFichiersCynebex(echangeIB);
                    if (idBackOffice != null)
                    {
                        cheminResultat = SoapFormater.Serialize(idBackOffice);
                    }
                }
            }

            return cheminResultat;
        }

        /// <summary>
        /// Donne la liste des fichiers à réceptionner à partir de la liste fournie et du répertoire indiqué.
        /// </summary>
        /// <param name="listeChainesInterop">Liste des fichiers à reprendre</param>
        /// <param name="repertoireDossier">le répertoire à scruter pour reperer des fichiers à réceptionner</param>
        /// <param name="masqueFichier">le masque des fichiers à rechercher.</param>
        private static List<FichierEchangesPrest> AlimenterListeFichierAReceptionner(List<ListeChainesInterop> listeChainesInterop, string repertoireDossier, string masqueFichier)
        {
            // A null list stays null, so the rules receive null rather than an empty list; their
            // handling of the two cases is theirs.
            List<string> listeFichiers = null;
            if (listeChainesInterop != null)
            {
                listeFichiers = new List<string>();
                foreach (var itemListe in listeChainesInterop)
                {
                    listeFichiers.Add(itemListe.Item);
                }
            }
            // Besides the file names, the rules receive the update directory, the folder to scan,
            // the file mask and the current dossier code from the UI context.
            return ReceptionEchangePrestRules.AlimenterListeFichierAReceptionner(listeFichiers, ApplicationHelper.CheminRepertoireMaj, repertoireDossier, masqueFichier, UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier);
        }

        /// <summary>
        /// Traiter la liste de fichiers de dématérialisation passée en paramètre.
        /// </summary>
        /// <param name="argument">Liste sérialisée des fichiers à intégrer dans COMPTA.</param>
        private static void TraiterListeFichierDemat(string argument)
        {
            ListeFichierATraiterInterop entite;
            SoapFormater.DeserializeString(argument, out entite);
            // Files matching either dematerialization mask are gathered into one list, and that
            // list is what the selection window receives.
            List<FichierEchangesPrest> fichiersAIntegrer = AlimenterListeFichierAReceptionner(entite.ListeATraiter.Items, entite.CheminDossier, CstEchangePrest.MasqueDEX);
            fichiersAIntegrer.AddRange(AlimenterListeFichierAReceptionner(entite.ListeATraiter.Items, entite.CheminDossier, CstEchangePrest.MasqueDEXConciliator));

            // The paths are copied only to test whether anything was found. The window receives
            // fiche entries, not this list.
            var listeFichiersAReceptionner = new List<string>();
            foreach (var hashChamp in fichiersAIntegrer)
            {
                listeFichiersAReceptionner.Add(hashChamp.CheminFichier);
            }

            if (listeFichiersAReceptionner.HasElement())
            {
                var optionReceptionEchange = new OptionReceptionEchange();
                // A dematerialization reception always opens the selection window with the
                // in-progress report and the COFTW check result shown.
                optionReceptionEchange.TypeRapportAffiche = TypeRapportAffiche.RapportEnCours;
                optionReceptionEchange.AfficherBrControleCOFTW = true;
                UIFormProxy<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.SelectionIntegrationFichierFormProxy>.Instance.AfficherFenetreSelection(fichiersAIntegrer, optionReceptionEchange);
            }
        }

        /// <summary>
        /// Traiter la liste de fichiers WWZ passée en paramètre.
        /// </summary>
        /// <param name="argument">Liste sérialisée des fichiers WWZ à intégrer dans COMPTA.</param>
        private static void TraiterListeFichierWWZ(string argument)
        {
            ListeFichierATraiterInterop entite;
            SoapFormater.DeserializeString(argument, out entite);

            // Only files matching the WWZ mask are gathered. An empty result ends the call without
            // any window.
            List<FichierEchangesPrest> fichiersAIntegrer = AlimenterListeFichierAReceptionner(entite.ListeATraiter.Items, entite.CheminDossier, CstEchangePrest.MasqueWWZ);

            if (!fichiersAIntegrer.IsNullOrEmpty())
            {
                var optionReceptionEchange = new OptionReceptionEchange();
                optionReceptionEchange.TypeRapportAffiche = DonnerTypeRapportAffiche(entite.TypeRapportAffiche);
                optionReceptionEchange.AfficherBrControleCOFTW = true;
                // A supplied report identifier is reused so the reception logs under the caller's
                // identifier. A blank one leaves IdentifiantTraitement at its default.
                if (!string.IsNullOrWhiteSpace(entite.IdFonctionnelRapport))
                {
                    optionReceptionEchange.IdentifiantTraitement = new Guid(entite.IdFonctionnelRapport);
                }

                if (entite.AfficherFenetreSelectionFichier)
                {
                    UIFormProxy<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.SelectionIntegrationFichierFormProxy>.Instance.AfficherFenetreSelection(fichiersAIntegrer, optionReceptionEchange);
                }
                else
                {
                    // Without the selection window the files are received directly, and the
                    // application exit is then triggered with the value of the result.
                    var resultat = ReceptionFichierEchangeManager.LancerReceptionListeFichier(fichiersAIntegrer, optionReceptionEchange);

                    EchangeManagerBase.ProvoquerSortieApplication(resultat.Value);
                }
            }
        }

        /// <summary>
        /// Traiter la liste de fichiers passée en paramètre.
        /// </summary>
        /// <param name="entite"><see cref="ListeFichierATraiterInterop"/>.</param>
        private static BusinessResult TraiterListeFichierECR(ListeFichierATraiterInterop entite)
        {
            var result = new BusinessResult();
            // Same flow as the WWZ reception with the ECR mask, except that the outcome is
            // returned to the caller instead of ending the application.
            List<FichierEchangesPrest> fichiersAIntegrer = AlimenterListeFichierAReceptionner(entite.ListeATraiter.Items, entite.CheminDossier, CstEchangePrest.MasqueECR);

            if (!fichiersAIntegrer.IsNullOrEmpty())
            {
                var optionReceptionEchange = new OptionReceptionEchange();
                optionReceptionEchange.TypeRapportAffiche = DonnerTypeRapportAffiche(entite.TypeRapportAffiche);
                // The COFTW check is shown when a report is displayed or a report identifier was
                // supplied. For example, type 0 (PasDeRapport) with a blank identifier gives
                // false.
                optionReceptionEchange.AfficherBrControleCOFTW = optionReceptionEchange.TypeRapportAffiche != TypeRapportAffiche.PasDeRapport ||
                                                                 !string.IsNullOrWhiteSpace(entite.IdFonctionnelRapport);

                if (!string.IsNullOrWhiteSpace(entite.IdFonctionnelRapport))
                {
                    optionReceptionEchange.IdentifiantTraitement = new Guid(entite.IdFonctionnelRapport);
                }

                if (entite.AfficherFenetreSelectionFichier)
                {
                    // When the selection window is shown, result stays empty, and the window
                    // drives the reception itself.
                    UIFormProxy<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.SelectionIntegrationFichierFormProxy>.Instance.AfficherFenetreSelection(fichiersAIntegrer, optionReceptionEchange);
                }
                else
                {
                    result.Merge(ReceptionFichierEchangeManager.LancerReceptionListeFichier(fichiersAIntegrer, optionReceptionEchange));
                }
            }

            return result;
        }

        /// <summary>
        /// Traiter la liste de fichiers passée en paramètre.
        /// </summary>
        /// <param name="argument">Liste sérialisée des fichiers à traiter.</param>
        private static void TraiterListeFichierCynebex(string argument)
        {
            ListeFichierATraiterInterop entite;
            SoapFormater.DeserializeString(argument, out entite);
            BusinessResult result = new BusinessResult();
            // Explicit items are taken as given: each path gets its file creation time and is
            // marked for processing. Only an empty item list triggers the folder scan with the
            // ECR, DDI and RPB masks.
            List<FichierEchangesPrest> fichiersAIntegrer = new List<FichierEchangesPrest>();

            if (entite.ListeATraiter.Items.HasElement())
            {
                foreach (var itemsATraiter in entite.ListeATraiter.Items)
                {
                    fichiersAIntegrer.Add(new FichierEchangesPrest()
                    {
                        CheminFichier = itemsATraiter.Item,
                        DtCreation = File.GetCreationTime(itemsATraiter.Item),
                        Traiter = true
                    });
                }
            }
            else
            {
                fichiersAIntegrer.AddRange(AlimenterListeFichierAReceptionner(entite.ListeATraiter.Items, entite.CheminDossier, CstEchangePrest.MasqueECR));
                fichiersAIntegrer.AddRange(AlimenterListeFichierAReceptionner(entite.ListeATraiter.Items, entite.CheminDossier, CstEchangePrest.MasqueDDI));
                fichiersAIntegrer.AddRange(AlimenterListeFichierAReceptionner(entite.ListeATraiter.Items, entite.CheminDossier, CstEchangePrest.MasqueRPB));
            }

            // Nothing happens, not even the notification, when no file was found.
            if (!fichiersAIntegrer.IsNullOrEmpty())
            {
                var optionReceptionEchange = new OptionReceptionEchange();
                optionReceptionEchange.TypeRapportAffiche = TypeRapportAffiche.PasDeRapport;
                // A supplied identifier is reused, otherwise a new one is made. The manager is
                // created with it, so the report is stored under that identifier.
                if (!string.IsNullOrWhiteSpace(entite.IdFonctionnelRapport))
                {
                    optionReceptionEchange.IdentifiantTraitement = new Guid(entite.IdFonctionnelRapport);
                }
                else
                {
                    optionReceptionEchange.IdentifiantTraitement = Guid.NewGuid();
                }

                using (EchangeCynebexManager ipssataManager = new EchangeCynebexManager(optionReceptionEchange.IdentifiantTraitement, TypeAppelantEchange.EchangeCynebexReception))
                {
                    ipssataManager.InitialiserRapportTraitement();
                    // The files are split by extension, ignoring case, into three groups: ECR, DDI
                    // or RPB, and BAN. Only the DDI and RPB step adds its outcome to result. BAN
                    // files can only come from an explicit list, since the folder scan does not
                    // use a BAN mask.
                    ipssataManager.TraiterListeFichierECR(fichiersAIntegrer.Where(fi => fi.CheminFichier.EndsWith(CstEchangePrest.extensionECR, true, CultureInfo.CurrentUICulture)).ToList());
                    result.Merge(ipssataManager.TraiterListeFichierRPBouDDI(fichiersAIntegrer.Where(fi => fi.CheminFichier.EndsWith(CstEchangePrest.ExtensionDDI, true, CultureInfo.CurrentUICulture)
                                                                                                         || fi.CheminFichier.EndsWith(CstEchangePrest.ExtensionRPB, true, CultureInfo.CurrentUICulture)).ToList()));
                    ipssataManager.TraiterListeFichierBAN(fichiersAIntegrer.Where(fi => fi.CheminFichier.EndsWith(CstEchangePrest.ExtensionBAN, true, CultureInfo.CurrentUICulture)).ToList());

                    // A blank line and an end-of-reception line with the current date and time are
                    // added before the report is closed and shown as the in-progress report.
                    ipssataManager.CompleterRapport(" ");
                    ipssataManager.CompleterRapport(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.FinReceptionCynebex",
                                    DateTime.Now.ToString("G", CultureInfo.CurrentCulture)));

                    result.Merge(ipssataManager.ClotureRapport());

                    result.Merge(ipssataManager.AfficherRapport(TypeRapportAffiche.RapportEnCours));

                    // Caches are reloaded after integration so that later reads see the received
                    // data.
                    EchangeManagerBase.RechargerLesCaches(ModeIntegrationEchangePrest.Cynebex, new ObjectContext(null));
                }

                // A silent notification is queued and sent after each reception that had files.
                using (PassePlatNotification notifPassePlat = new PassePlatNotification())
                {
                    notifPassePlat.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.TypeMessageSilencieux, TypeUrgenceMessageNotification.None);
                    notifPassePlat.NotificationManager.EnvoyerMessages();
                }
            }
        }

        /// <summary>
        /// Maps the integer sent by the native side: 0 to PasDeRapport, 1 to RapportEnCours, 2 to
        /// RapportPopup. Any other value, for example 5, falls back to RapportEnCours.
        /// </summary>
        private static TypeRapportAffiche DonnerTypeRapportAffiche(int typeRapport)
        {
            switch (typeRapport)
            {
                case 0:
                    return TypeRapportAffiche.PasDeRapport;

                case 1:
                    return TypeRapportAffiche.RapportEnCours;

                case 2:
                    return TypeRapportAffiche.RapportPopup;

                default:
                    return TypeRapportAffiche.RapportEnCours;
            }
        }

        /// <summary>
        /// Initialize the EchangeCOFTWDefinition
        /// </summary>
        public static BusinessResult<DefinitionFormatCOFTWEchangePrest> InitialiserDefinition(string codeDossier)
        {
            // Value is created up front, so callers always get a definition object. Failures from
            // each load are merged into the same result and must be checked through IsSuccess.
            ObjectContext oc = new ObjectContext(null);
            BusinessResult<DefinitionFormatCOFTWEchangePrest> structure = new BusinessResult<DefinitionFormatCOFTWEchangePrest>() { Value = new DefinitionFormatCOFTWEchangePrest() };

            BusinessResult<Dossier> brDossier = oc.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierParCode(codeDossier);
            structure.Merge(brDossier);

            if (structure.IsSuccess)
            {
                // The dossier-level fields come from the dossier loaded by code. The encoding is
                // always ANSI and the recipient is always PF1260.
                structure.Value.DomaineId = brDossier.Value.DomaineId;
                structure.Value.DossierId = brDossier.Value.Id;
                structure.Value.EstVersionPrestataire = EchangeManagerBase.EstVersionPrestataire;
                structure.Value.TailleNumeroCompte = (short)brDossier.Value.DossierParam.LongueurCompte;
                structure.Value.TailleRadicalTiers = (short)brDossier.Value.DossierParam.NbCaracRadicalTiers;
                structure.Value.EstDossierGC = DossierRules.EstDossierGC(brDossier.Value);
                structure.Value.EstDossierEtalon = EchangePrestUIRulesBase.EstDossierEtalon(brDossier.Value);
                structure.Value.CodeDossier = brDossier.Value.Code;
                structure.Value.CodeUtilisateurCourant = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
                structure.Value.TypeEncodage = TypeCaracteres.ANSI;
                structure.Value.Destinataire = TypeDestinataireEchange.PF1260;

                BusinessResult<DPEntreprise> brIsEntreprise = oc.InstanceFor<DPEntrepriseDataProvider>(DPEntrepriseDataProvider.Description).ChargerDPEntreprise(structure.Value.DossierId);
                structure.Merge(brIsEntreprise);

                // Label and company Id are filled only when the company record exists, otherwise
                // they stay at their defaults.
                if (brIsEntreprise.IsSuccess && brIsEntreprise.Value != null)
                {
                    structure.Value.LibelleDossier = brIsEntreprise.Value.LibelleDossier;
                    structure.Value.EntrepriseId = brIsEntreprise.Value.Id;
                }

                // These options are fixed for this generation: the modification flags are off,
                // most content selections are on, and opening balances are requested without
                // opening-balance entries of the exercises.
                structure.Value.EstSuppressionEcrituresDestinataireExercice1Cochee = false;
                structure.Value.EstParametrageAnalytiqueModifiable = false;
                structure.Value.EstComptesModifiable = false;
                structure.Value.EstEclaterProrataModifiable = false;
                structure.Value.EstJournauxModifiable = false;
                structure.Value.EstTvaModifiable = false;
                structure.Value.EstTransfertANouveauxDemandee = true;
                structure.Value.TypeEcrituresATransferer = TypeEcrituresATransferer.PasEcritureAnouveauxExercices;
                structure.Value.EstCommentaireCoche = true;
                structure.Value.EstLettrageSelectionne = true;
                structure.Value.EstPointageSelectionne = true;
                structure.Value.EstParametrageAnalytiqueSelectionnePourEnvoi = true;
                structure.Value.EstComptesTvaJournauxSelectionne = true;
                structure.Value.EstAutresDonneesCptSelectionne = true;
                structure.Value.EstEcrituresSelectionne = true;

                // Exercise 1 is the last open exercise of the dossier, and its Id also selects the
                // journals loaded below.
                BusinessResult<Exercice> brLastExercice = oc.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerDernierExerciceOuvert(structure.Value.DossierId);
                structure.Merge(brLastExercice);

                if (brLastExercice.IsSuccess && brLastExercice.Value != null)
                {
                    structure.Value.DateDebutExercice1 = brLastExercice.Value.DtDeb;
                    structure.Value.DateFinExercice1 = brLastExercice.Value.DtFin;
                    structure.Value.Exercice1Id = brLastExercice.Value.Id;
                }

                BusinessResult<Exercice> brFirstExercice = oc.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(structure.Value.DossierId);
                structure.Merge(brFirstExercice);

                // Exercise 2 is the first open exercise, and it is filled only when it differs
                // from exercise 1. A dossier with a single open exercise leaves the exercise 2
                // fields at their defaults.
                if (brFirstExercice.IsSuccess && brFirstExercice.Value != null && !GuidHelper.IsEqual(brLastExercice.Value.Id, brFirstExercice.Value.Id))
                {
                    structure.Value.DateDebutExercice2 = brFirstExercice.Value.DtDeb;
                    structure.Value.DateFinExercice2 = brFirstExercice.Value.DtFin;
                    structure.Value.Exercice2Id = brFirstExercice.Value.Id;
                }

                BusinessResult<List<ComptaGenerale.ParametresGeneraux.Journaux.Journal>> brJournaux = ServiceProviderHelper<ComptaGenerale.ParametresGeneraux.Journaux.IJournalService>.Instance.ChargerListeJournal(null, structure.Value.DossierId, structure.Value.Exercice1Id);
                structure.Merge(brJournaux);

                // The journal Id list is created only when journals exist, so it stays unset for a
                // dossier without journals.
                if (brJournaux.IsSuccess && !brJournaux.Value.IsNullOrEmpty())
                {
                    structure.Value.ListeJournalId = new List<Guid>();
                    foreach (var journal in brJournaux.Value)
                    {
                        structure.Value.ListeJournalId.Add(journal.Id);
                    }
                }
            }
            return structure;
        }

        /// <summary>
        /// Envoyer fichier(s) sur Cynebex Synchro.
        /// </summary>
        /// <param name="adresseFichier">Adresse de(des) fichier(s) à envoyer.</param>
        public string EnvoyerSurCynebexSynchro(string adresseFichier)
        {
            // The file address is passed as is, and the native answer is returned unchanged.
            return this.ExecuteToNativeWorld(commandEnvoyerSurCynebexSynchro, adresseFichier);
        }

        /// <summary>
        /// Lance un envoi d'immobilisations à partir de COMPTA.
        /// </summary>
        /// <param name="codeSociete">Code de la société.</param>
        /// <param name="codeExercice">Code de l'exercice.</param>
        /// <param name="transfererImmoComplet">Booléen mode de transfert des immos.</param>
        /// <param name="dateDebutEnvoiImmo">Date de début d'envoi des immos.</param>
        /// <param name="cheminFichier">Chemin du fichier à récupérer.</param>
        /// <param name="ligneDossier">Ligne du dossier.</param>
        public string EnvoyerImmos(string codeSociete, int codeExercice, bool transfererImmoComplet, DateTime? dateDebutEnvoiImmo, string cheminFichier, string ligneDossier)
        {
            // A missing start date is sent as 31 December 1899, because the transfer entity
            // receives a date in every case.
            EntiteTransfertEchangeInterop etei = new EntiteTransfertEchangeInterop()
            {
                Socie = codeSociete,
                Exercice = codeExercice,
                CheminFichier = cheminFichier,
                LigneDossier = ligneDossier,
                TransfererImmoComplet = transfererImmoComplet,
                DateDebutReceptionImmo = dateDebutEnvoiImmo.HasValue ? dateDebutEnvoiImmo.Value : new DateTime(1899, 12, 31)
            };
            return ExecuteToNativeWorld(commandEnvoyerImmos, SoapFormater.Serialize(etei));
        }

        /// <summary>
        /// Lance un envoi de stocks à partir de COMPTA.
        /// </summary>
        /// <param name="codeSociete">Code de la société.</param>
        /// <param name="codeExercice">Code de l'exercice.</param>
        /// <param name="cheminFichier">Chemin du fichier à récupérer.</param>
        /// <param name="ligneDossier">Ligne du dossier.</param>
        /// <param name="envoyerStockAppro">Envoyer le stock appro?</param>
        public string EnvoyerStocks(string codeSociete, int codeExercice, string cheminFichier, string ligneDossier, bool envoyerStockAppro)
        {
            EntiteTransfertEchangeInterop etei = new EntiteTransfertEchangeInterop()
            {
                Socie = codeSociete,
                Exercice = codeExercice,
                CheminFichier = cheminFichier,
                LigneDossier = ligneDossier,
                TransfererStockAppro = envoyerStockAppro
            };
            return ExecuteToNativeWorld(commandEnvoyerStocks, SoapFormater.Serialize(etei));
        }

        /// <summary>
        /// Lance un envoi de GED à partir de COMPTA.
        /// </summary>
        /// <param name="codeSociete">Code de la société.</param>
        /// <param name="codeExercice">Code de l'exercice.</param>
        /// <param name="cheminFichier">Chemin du fichier à récupérer.</param>
        /// <param name="envoyerDocImmos">Sélection doc Immo ?</param>
        /// <param name="envoyerDocContrat">Sélection doc Contrat ?</param>
        /// <param name="envoyerDocEmprunt">Sélection doc Emprunt ?</param>
        /// <param name="typeDocument">type document pour GED</param>
        /// <param name="ligneDossier">Ligne du dossier.</param>
        /// <param name="listeFichierEcriture">Liste des fichiers écritures ouverts dans COMPTA permettant de renommer dans le fichier GED les fichiers existant dans le dossier source</param>
        public string EnvoyerGED(string codeSociete, int codeExercice, string cheminFichier, bool envoyerDocImmos, bool envoyerDocContrat, bool envoyerDocEmprunt, TypeDocumentsAssocies typeDocument, string ligneDossier, string listeFichierEcriture)
        {
            // TypeDocumentGED is 0 for TousLesDocuments and 1 for any other document type.
            EntiteTransfertEchangeInterop etei = new EntiteTransfertEchangeInterop()
            {
                Socie = codeSociete,
                Exercice = codeExercice,
                CheminFichier = cheminFichier,
                TypeDocumentGED = typeDocument != TypeDocumentsAssocies.TousLesDocuments ? 1 : 0,
                TransfererImmos = envoyerDocImmos,
                TransfererContrat = envoyerDocContrat,
                TransfererEmprunt = envoyerDocEmprunt,
                LigneDossier = ligneDossier,
                ListeFichierEcritures = listeFichierEcriture
            };
            return ExecuteToNativeWorld(commandEnvoyerGED, SoapFormater.Serialize(etei));
        }

        /// <summary>
        /// Lance une réception d'immobilisations à partir de COMPTA.
        /// </summary>
        /// <param name="codeSociete">Code societe.</param>
        /// <param name="codeExercice">Code exercice.</param>
        /// <param name="cheminFichier">Chemin du fichier à récupérer.</param>
        /// <param name="echangeAvec1260">Echange immo en mode Solo.</param>
        /// <param name="transfererImmoComplet">Transfert immos complet.</param>
        /// <param name="dateDebutReceptionImmo">Date de début de réception des immos.</param>
        /// <param name="estToujoursImmoSelectionne">Indique si le mode de transfert des immos est encore Immo supprimés uniquement ou pas.
        ///                                             Si ce n'est pas les cas, il n'y a pas de bouton de donner permettant de remettre à jour le CPARAC.
        ///                                             Donc on ne doit pas récuperer le fichier d'immos supprimés sinon un mauvais état sera transmis à COMPTA.</param>
        public string RecevoirImmos(string codeSociete, int codeExercice, string cheminFichier, bool echangeAvec1260, bool transfererImmoComplet, DateTime? dateDebutReceptionImmo, ref bool estToujoursImmoSelectionne)
        {
            StringBuilder sbLog = new StringBuilder();

            // The immobilisation type is read from the native side before any file check. When
            // true, the plain immobilisation file is rejected, and when false the FichierImmosCo
            // file is rejected.
            bool typeComptaImmo = DonnerTypeComptaImmo();
            if (File.Exists(Path.Combine(cheminFichier, CstEchangePrest.FichierImmos)) || File.Exists(Path.Combine(cheminFichier, CstEchangePrest.FichierImmosCo)))
            {
                // The confirmation dialog is shown only for an exchange with 1260. Cancelling it
                // returns an empty log and leaves the ref flag unchanged.
                if (!echangeAvec1260 || DialogBox.Confirm("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.ConfirmationImmo") == System.Windows.MessageBoxResult.OK)
                {
                    bool traitementLance = true;

                    sbLog.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TraitementImmos"));
                    // If both files are present, one of the two checks always fails, so the native
                    // reception is not called.
                    if (File.Exists(Path.Combine(cheminFichier, CstEchangePrest.FichierImmos)) & typeComptaImmo)
                    {
                        sbLog.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TraitementImmosImpossible"));
                        traitementLance = false;
                    }

                    if (File.Exists(Path.Combine(cheminFichier, CstEchangePrest.FichierImmosCo)) && !typeComptaImmo)
                    {
                        sbLog.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TraitementImmosCoImpossible"));
                        traitementLance = false;
                    }

                    if (traitementLance)
                    {
                        EntiteTransfertEchangeInterop etei = new EntiteTransfertEchangeInterop()
                        {
                            Socie = codeSociete,
                            Exercice = codeExercice,
                            CheminFichier = cheminFichier,
                            TransfererImmoComplet = transfererImmoComplet,
                        };

                        if (!dateDebutReceptionImmo.HasValue)
                        {
                            etei.DateDebutReceptionImmo = new DateTime(1899, 12, 31);
                        }
                        else
                        {
                            etei.DateDebutReceptionImmo = dateDebutReceptionImmo.Value;
                        }

                        // The native log is indented by eight spaces: PadLeft to its length plus
                        // 8, so "OK" becomes eight spaces followed by "OK".
                        string logEnvoiImmo = ExecuteToNativeWorld(commandRecevoirImmos, SoapFormater.Serialize(etei));
                        sbLog.AppendLine(logEnvoiImmo.PadLeft(logEnvoiImmo.Length + 8));
                    }
                }
            }
            else
            {
                // The ref flag is only ever cleared here, when neither immobilisation file exists,
                // and is never set to true.
                estToujoursImmoSelectionne = false;
            }

            return sbLog.ToString();
        }


        /// <summary>
        /// Lance une réception de stocks à partir de Compta.
        /// </summary>
        /// <param name="codeSociete">Code societe.</param>
        /// <param name="codeExercice">Code exercice.</param>
        /// <param name="cheminFichier">Chemin du fichier à récupérer.</param>
        /// <param name="recevoirStockAppro">Recevoir le stock appro.</param>
        /// <param name="echangeAvec1260">Echange immo en mode Solo.</param>
        /// <param name="estToujoursStocksSelectionne">Indique si le mode de reception des stocks est encore Recevoir uniquement stock appro ou pas.
        ///                                             Passe à faux si aucun fichier de stocks n'est présent.</param>
        public string RecevoirStocks(string codeSociete, int codeExercice, string cheminFichier, bool recevoirStockAppro, bool echangeAvec1260, ref bool estToujoursStocksSelectionne)
        {
            StringBuilder sbLog = new StringBuilder();

            // Either stock file is enough to start the reception. The ref flag is cleared only
            // when both are missing.
            if (File.Exists(Path.Combine(cheminFichier, CstEchangePrest.FichierStock)) || File.Exists(Path.Combine(cheminFichier, CstEchangePrest.FichierStockTerre)))
            {
                if (!echangeAvec1260 || DialogBox.Confirm("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.ConfirmationStock") == System.Windows.MessageBoxResult.OK)
                {
                    sbLog.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TraitementStocks"));
                    EntiteTransfertEchangeInterop etei = new EntiteTransfertEchangeInterop()
                    {
                        Socie = codeSociete,
                        Exercice = codeExercice,
                        CheminFichier = cheminFichier,
                        TransfererStockAppro = recevoirStockAppro
                    };

                    string logEnvoiStock = ExecuteToNativeWorld(commandRecevoirStocks, SoapFormater.Serialize(etei));
                    // Same eight-space indentation as the immobilisation log.
                    sbLog.AppendLine(logEnvoiStock.PadLeft(logEnvoiStock.Length + 8));
                }
            }
            else
            {
                estToujoursStocksSelectionne = false;
            }

            return sbLog.ToString();
        }

        /// <summary>
        /// Lance une réception de fichier GED à partir de COMPTA.
        /// </summary>
        /// <param name="codeSociete">Code societe.</param>
        /// <param name="codeExercice">Code exercice.</param>
        /// <param name="cheminFichier">Chemin du fichier à récupérer.</param>
        /// <param name="recevoirDocImmos">Sélection doc Immo ?</param>
        /// <param name="recevoirDocContrat">Sélection doc Contrat ?</param>
        /// <param name="recevoirDocEmprunt">Sélection doc Emprunt ?</param>
        /// <param name="typeDonneesContrat">Type de synchronisation pour les contrats.</param>
        /// <param name="typeDonneesEmprunt">Type de synchronisation pour les emprunts.</param>
        /// <param name="listeContratId">IDs des contrats transférés.</param>
        /// <param name="listeEmpruntId">IDs des emprunts transférés.</param>
        public string RecevoirGED(string codeSociete, int codeExercice, string cheminFichier, bool recevoirDocImmos, bool recevoirDocContrat, bool recevoirDocEmprunt,
            ModeMajModule? typeDonneesContrat, ModeMajModule? typeDonneesEmprunt, string listeContratId, string listeEmpruntId)
        {
            string logEnvoiGED = string.Empty;

            // The GED reception only runs when the fixed file cotransw.ged is in the folder,
            // otherwise the log is empty.
            if (File.Exists(Path.Combine(cheminFichier, "cotransw.ged")))
            {
                EntiteTransfertEchangeInterop etei = new EntiteTransfertEchangeInterop()
                {
                    Socie = codeSociete,
                    Exercice = codeExercice,
                    CheminFichier = cheminFichier,
                    TransfererImmos = recevoirDocImmos,
                    TransfererContrat = recevoirDocContrat,
                    TransfererEmprunt = recevoirDocEmprunt
                };

                // Requesting immobilisation documents always implies a complete immobilisation
                // transfer.
                if (recevoirDocImmos)
                {
                    etei.TransfererImmoComplet = true;
                }

                // Each complete flag is set only when its mode is given, and it is true only for
                // ImportComplet. A null mode leaves the entity's default.
                if (typeDonneesContrat.HasValue)
                {
                    etei.TransfererContratComplet = typeDonneesContrat.Value == ModeMajModule.ImportComplet;
                }

                if (typeDonneesEmprunt.HasValue)
                {
                    etei.TransfererEmpruntComplet = typeDonneesEmprunt.Value == ModeMajModule.ImportComplet;
                }

                etei.ListeContratId = listeContratId;
                etei.ListeEmpruntId = listeEmpruntId;

                logEnvoiGED = ExecuteToNativeWorld(commandRecevoirGED, SoapFormater.Serialize(etei));
            }

            return logEnvoiGED;
        }

        /// <summary>
        /// Permet de retourner si la brique Synchro est active ou pas.
        /// </summary>
        /// <param name="codeDossier">Le code du dossier.</param>
        /// <returns>True si active, false sinon.</returns>
        public bool EstBriqueSynchroActive(string codeDossier)
        {
            // Only the exact answer "True" counts as active, compared ordinally, so "true" gives
            // false.
            string briqueSynchroTrouvee = this.ExecuteToNativeWorld(commandEstBriqueSynchroActive, codeDossier);
            return string.Equals(briqueSynchroTrouvee, "True", StringComparison.Ordinal);
        }

        /// <summary>
        /// Permet de retourner si la brique Cynebex Synchro est active et paramétrée
        /// </summary>
        /// <param name="codeDossier">Le code du dossier.</param>
        /// <returns>True si active, false sinon.</returns>
        public bool EstBriqueSynchroParametree(string codeDossier)
        {
            // Only the exact answer "True" counts as configured. Any other text, including an
            // empty answer, gives false.
            string briqueSynchroTrouvee = this.ExecuteToNativeWorld(commandEstBriqueSynchroParametree, codeDossier);
            return string.Equals(briqueSynchroTrouvee, "True");
        }

        /// <summary>
        /// Reception Cynebex Synchro
        /// </summary>
        /// <returns>True si OK</returns>
        public bool ReceptionnerDepuisCynebexSynchro()
        {
            // The native answer "1" means success. Any other text is reported as false.
            string briqueSynchroTrouvee = this.ExecuteToNativeWorld(commandReceptionnerDepuisCynebexSynchro, "");
            return string.Equals(briqueSynchroTrouvee, "1");
        }

        /// <summary>
        /// Permet de récupérer l'adresse mail du destinataire de l'envoi.
        /// </summary>
        /// <returns>Adresse mail.</returns>
        public string DonnerEmailEnvoiPrest()
        {
            string email = this.ExecuteToNativeWorld(commandDonnerEmailEnvoiPrest, "");
            return email;
        }

        /// <summary>
        /// Permet de mettre à jour l'adresse mail correspondante dans cparac.
        /// </summary>
        /// <param name="email">Adresse mail à mettre à jour.</param>
        public void MajEmailDestinataireEnvoiPrest(string email)
        {
            // The native answer is ignored, so a failed update is not reported to the caller.
            this.ExecuteToNativeWorld(commandMajEmailEnvoiPrest, email);
        }

        /// <summary>
        /// Permet de retourner le chemin vers le dossier ouvert.
        /// </summary>
        /// <returns>Chemin vers le dossier ouvert.</returns>
        public string DonnerCheminDossier()
        {
            string cheminFichier = this.ExecuteToNativeWorld(commandDonnerCheminDossier, "");
            return cheminFichier;
        }

        /// <summary>
        /// Permet de retourner le chemin vers la base commune.
        /// </summary>
        /// <returns>Chemin vers la base commune.</returns>
        public string DonnerCheminBaseCommune()
        {
            string cheminFichier = this.ExecuteToNativeWorld(commandDonnerCheminBaseCommune, "");
            return cheminFichier;
        }

        /// <summary>
        /// Permet de retourner le chemin du reperoire contenant les fichiers à envoyer avec le protocole Cynebex.
        /// </summary>
        public string DonnerPathTempCynebexSynchro()
        {
            return this.ExecuteToNativeWorld(commandDonnerPathTempCynebexSynchro, "");
        }

        /// <summary>
        /// Permet de retourner le type immo de compta.
        /// </summary>
        public bool DonnerTypeComptaImmo()
        {
            string typeComptaImmo = this.ExecuteToNativeWorld(commandDonnerTypeComptaImmo, "");
            // Only the exact answer "-1" gives true, and RecevoirImmos uses this value to reject
            // one of the two immobilisation files.
            return string.Equals(typeComptaImmo, "-1", StringComparison.Ordinal);
        }

        /// <summary>
        /// Retourner le répertoire des archives pour la collecte Yooz.
        /// </summary>
        /// <returns>Répertoire des archives pour Yooz.</returns>
        public string DonnerRepertoireArchivageYooz()
        {
            return this.ExecuteToNativeWorld(commandDonnerRepertoireArchiveYooz, "");
        }

        /// <summary>
        /// Retourner le répertoire de travail pour la collecte Yooz.
        /// </summary>
        /// <returns>Répertoire de travail pour Yooz.</returns>
        public string DonnerRepertoireTravailYooz()
        {
            return this.ExecuteToNativeWorld(commandDonnerRepertoireTravailYooz, "");
        }
    }
}
