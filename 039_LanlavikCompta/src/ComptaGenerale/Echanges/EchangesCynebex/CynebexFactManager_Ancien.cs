/*
 * Drives two user actions against a remote invoicing site for the current accounting folder:
 * opening the site in the browser with a session token, and receiving ECR entry data into the
 * books. Both paths first reject a missing or duplicated folder, probe the site with a HEAD
 * request, then make sure the stored login belongs to the current collaborator, prompting for
 * identification if it does not. Reception asks for a date range, checks how many entries are
 * available and lets the user confirm. It then creates a treatment report, downloads the paged ECR
 * lines into a temporary file for the provider-exchange integration, and finally confirms the
 * export on the API or marks the report as failed. Static state holds a lazily created object
 * context, the ini section, the cached URLs and the copy path, and the command factories at the
 * end bind both actions to UI commands.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.IO;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.Common;
using System.Reflection;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.Data.Internal;
using Lanlavik.Windows.Controls;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.IO.Compression;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    /// <summary>
    /// Classe pour gerer les interactions avec le site Cynebex Fact
    /// </summary>
    public static class CynebexFactManager_Ancien
    {

        #region Constantes

        /// <summary>
        /// Resource key prefixes: message keys are built by appending a suffix such as
        /// .SiteInaccessible or .MsgAucuneDonnee to one of these contexts.
        /// </summary>
        private const string RESOURCES_BASE = "ComptaGenerale.Echanges.EchangesCynebex";
        private const string RESOURCES_RECEPTIONFORM_CONTEXT = RESOURCES_BASE + ".ReceptionCynebexFactForm";
        private const string RESOURCES_ISANETFACT_CONTEXT = RESOURCES_BASE + ".CynebexFact";

        /// <summary>
        /// Fallback addresses used when the ini section gives no value; the first is opened in the
        /// browser, the second serves every REST call.
        /// </summary>
        private const string URLBASE = "https://invoicing.example";
        private const string URLBASEAPI = "https://api.invoicing.example";


        #endregion

        #region Variables

        /// <summary>
        /// Created lazily by Contexte and kept for the life of the process; the login provider and
        /// the current folder context are both resolved from it.
        /// </summary>
        private static ObjectContext _contexte;
        /// <summary>
        /// Filled on the first read of CynebexFactSection; if the ini document has no sections it
        /// stays null and is looked up again on the next read.
        /// </summary>
        private static IniSection _cynebexFactSection;

        /// <summary>
        /// Cached URLs, filled once from the ini section or from the fallback constants.
        /// </summary>
        private static string _urlCynebexFact;
        private static string _urlCynebexFactAPI;

        /// <summary>
        /// Optional folder where a copy of each received ECR file is written, read from the ini
        /// section.
        /// </summary>
        private static string _receptionCopyPath;

        #endregion

        #region Methodes

        /// <summary>
        /// Permet d'ouvrir le site Cynebex Fact, avec le compte associé au dossier
        /// </summary>
        public static void LancerOuverture()
        {
            // A null company folder, or one whose transfer state is Dupliquer, stops the action
            // with the DossierCopie error before any network call.
            if (ContextDossierCourant.DossierCourant.DossierEntreprise != null && ContextDossierCourant.DossierCourant.DossierEntreprise.EtatDossierTransfPS != TypeDossierTransfert.Dupliquer)
            {
                // Plain HEAD probe of the web site, without the admin headers used when probing
                // the API.
                if (VerifierAccesSite(UrlCynebexFact))
                {
                    // Identification may show a login dialog; if the user does not end up
                    // identified, Value is false and the method returns with no message.
                    BusinessResult<bool> br = VerifierIdentification();
                    if (br.IsSuccess && br.Value)
                    {
                        // The session address embeds the token code, and account_pid is appended
                        // only when the provider knows an account: base + /session/firm/ + token,
                        // then ?account_pid= + pid.
                        string uri = UrlCynebexFact + "/session/firm/" + CynebexFactLoginDataProvider.Token.TokenCode;
                        if (!string.IsNullOrEmpty(CynebexFactLoginDataProvider.AccountPid))
                            uri += "?account_pid=" + CynebexFactLoginDataProvider.AccountPid;
                        // Starting a process with an http address opens it in the default browser.
                        System.Diagnostics.Process.Start(uri);
                    }
                }
                else
                {
                    DialogBox.Error(RESOURCES_ISANETFACT_CONTEXT + ".SiteInaccessible");
                }
            }
            else
                DialogBox.Error(RESOURCES_ISANETFACT_CONTEXT + ".DossierCopie");
        }

        /// <summary>
        /// Permet de lancer la reception du fichier des ECR du site Cynebex Fact pour le dossier actuel
        /// </summary>
        public static void LancerReception()
        {
            if (ContextDossierCourant.DossierCourant.DossierEntreprise != null && ContextDossierCourant.DossierCourant.DossierEntreprise.EtatDossierTransfPS != TypeDossierTransfert.Dupliquer)
            {
                // The API is probed with the admin headers instead of the user token, since
                // identification has not yet happened at this point.
                if (VerifierAccesSite(UrlCynebexFactAPI, true))
                {
                    BusinessResult<bool> br = VerifierIdentification();
                    if (br.IsSuccess && br.Value)
                    {
                        // Without an account pid the folder is not linked to an account on the
                        // site, so the DossierNonCynebexFact message is shown instead.
                        if (!String.IsNullOrEmpty(CynebexFactLoginDataProvider.AccountPid))
                        {
                            // A null result means the date dialog was cancelled; the method then
                            // ends silently.
                            ParamDatesReceptionCynebexFact parametres = new ReceptionCynebexFactDatesForm().OuvrirFenetre();
                            if (parametres != null)
                            {
                                string ecrPid;
                                // ecrPid is filled only when entries were found; the same export
                                // id is later used both to download the lines and to confirm the
                                // export.
                                List<ReceptionCynebexFactUI> donneesARecuperer = VerifierDonneesARecuperer(parametres, out ecrPid);
                                if (EnumerableHelper.IsEmpty(donneesARecuperer))
                                {
                                    DialogBox.ShowMessage(ApplicationResources.Instance.GetString(RESOURCES_RECEPTIONFORM_CONTEXT + ".MsgAucuneDonnee"), System.Windows.MessageBoxButton.OK);
                                    return;
                                }
                                // The user reviews the summary row; any result other than OK ends
                                // the method without creating a report.
                                if (new ReceptionCynebexFactDonneesForm().OuvrirFenetre(donneesARecuperer) == DialogResult.OK)
                                {
                                    // The same Guid serves as report id and functional id, and is
                                    // passed to the integration so its work is tied to this
                                    // report.
                                    Guid idRapport = Guid.NewGuid();
                                    TreatmentReport rapport = new TreatmentReport()
                                    {
                                        ComputerName = Environment.MachineName,
                                        DomainId = EntreeComptaUIContext.DefaultContext.IdDomaine,
                                        Grouping = EntreeComptaUIContext.DefaultContext.CodeDossier,
                                        FunctionalId = idRapport,
                                        Id = idRapport,
                                        StartDate = DateTime.Now,
                                        Title = ApplicationResources.Instance.GetString(RESOURCES_RECEPTIONFORM_CONTEXT + ".TitreRapportEchangeCynebex"),
                                        TreatmentState = TreatmentState.InProgress,
                                        TreatmentType = new TreatmentType() { Id = (short)((int)EnumHelper.GetNumericValue(EnumTreatmentType.EchangesPrestatairesManager)) },
                                        UserCode = EntreeComptaUIContext.DefaultContext.CodeCollaborateur,
                                        VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                                    };
                                    TreatmentReportParameters rapportParameters = new TreatmentReportParameters();
                                    rapportParameters.TreatmentReports = new List<TreatmentReport>();
                                    rapportParameters.TreatmentReports.Add(rapport);
                                    // The report is saved in the InProgress state before
                                    // integration starts, so it exists when the exchange manager
                                    // runs under the same id.
                                    ServiceProviderHelper<ITreatmentReportService>.Instance.Save(rapportParameters);

                                    BusinessResult brIntegration = IntegrerFichierECR(ecrPid, idRapport);

                                    // br still holds the identification result; merging keeps its
                                    // violations together with those of the integration.
                                    br.Merge(brIntegration);
                                    if (br.IsSuccess)
                                    {
                                        // The export is confirmed on the API only after a
                                        // successful integration; a failed confirmation still
                                        // turns the report KO.
                                        br.Merge(ValiderIntegrationECR(ecrPid));
                                        if (!br.IsSuccess)
                                        {
                                            PasserRapportKO(rapport, br);
                                        }

                                    }
                                    else
                                    {
                                        PasserRapportKO(rapport, br);

                                    }
                                    // The report is reloaded and shown whatever the outcome, after
                                    // any KO update has been saved.
                                    AfficherRapport(rapport);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            DialogBox.ShowMessage(ApplicationResources.Instance.GetString(RESOURCES_RECEPTIONFORM_CONTEXT + ".DossierNonCynebexFact"), System.Windows.MessageBoxButton.OK);
                            return;
                        }
                    }
                }
                else
                {
                    DialogBox.Error(RESOURCES_ISANETFACT_CONTEXT + ".SiteInaccessible");
                    return;
                }
            }
            else
                DialogBox.Error(RESOURCES_ISANETFACT_CONTEXT + ".DossierCopie");
        }

        /// <summary>
        /// Permet de savoir s'il y a des éléments à recevoir avec une fourchette de dates
        /// </summary>
        private static List<ReceptionCynebexFactUI> VerifierDonneesARecuperer(ParamDatesReceptionCynebexFact parametres, out string ecrPid)
        {
            // An empty list, with ecrPid left empty, is returned when the request fails, an error
            // body comes back or the count is zero; the caller treats an empty list as nothing to
            // receive.
            List<ReceptionCynebexFactUI> resultats = new List<ReceptionCynebexFactUI>();
            ecrPid = "";

            Dictionary<string, string> headers = RecupererHeaders();
            RestError errorResponse;
            // Dates are sent as yyyy-MM-dd, and filter is all when RecupererTout is set, otherwise
            // not-exported, to ask the API how many entries the range holds.
            BusinessResult<CheckECRResponse> br = WebsserviceRESTJsonHelper.LancerRequeteGET<CheckECRResponse, RestError>(UrlCynebexFactAPI + "/accounts/" + CynebexFactLoginDataProvider.AccountPid + "/invoices/export/ecr/check" +
                                                                    "?date_begin=" + parametres.DateDebut.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.CurrentCulture) +
                                                                    "&date_end=" + parametres.DateFin.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.CurrentCulture) +
                                                                    "&filter=" + (parametres.RecupererTout ? "all" : "not-exported"), headers, out errorResponse);
            if (br.IsSuccess && br.Value != null && errorResponse == null)
            {
                if (br.Value.CountEntries > 0)
                {

                    // At most one row is produced, summarising the whole range as an auxiliary
                    // journal; the first and last operation dates are parsed from yyyy-MM-dd
                    // strings with the invariant culture, and ParseExact throws on any other
                    // format.
                    resultats.Add(new ReceptionCynebexFactUI()
                    {
                        dateDebut = parametres.DateDebut,
                        dateFin = parametres.DateFin,
                        type = TypeFichierATraiterEchangeCynebex.JournalAuxilaire,
                        nombreElement = br.Value.CountEntries,
                        datePremiereOperation = DateTime.ParseExact(br.Value.DatePremiere, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture),
                        dateDerniereOperation = DateTime.ParseExact(br.Value.DateDerniere, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture),
                    });
                    ecrPid = br.Value.ExportPid;

                }
            }

            return resultats;
        }

        /// <summary>
        /// Permet de recuperer les données ECR d'Cynebex Fact
        /// </summary>
        private static BusinessResult<string> RecupererDonneesECR(string exportPid)
        {
            // Follows a paged response: each page's Results lines are appended one per line, and
            // Next holds the relative path of the following page; the loop stops when Next is
            // empty or a request fails.
            BusinessResult<string> brReturn = new BusinessResult<string>();
            StringBuilder resultats = new StringBuilder();
            Dictionary<string, string> headers = RecupererHeaders();
            RestError errorResponse;
            // The first path is relative like the Next values, so every request is the API base
            // URL followed by a path.
            string nextUrl = "/accounts/" + CynebexFactLoginDataProvider.AccountPid + "/invoices/export/ecr?export_pid=" + exportPid;
            while (!String.IsNullOrEmpty(nextUrl) && brReturn.IsSuccess)
            {
                BusinessResult<GetECRResponse> br = WebsserviceRESTJsonHelper.LancerRequeteGET<GetECRResponse, RestError>(UrlCynebexFactAPI + nextUrl, headers, out errorResponse);
                brReturn.Merge(br);
                if (brReturn.IsSuccess && br.Value != null && errorResponse == null)
                {
                    foreach (string resultat in br.Value.Results)
                    {
                        resultats.AppendLine(resultat);
                    }
                    nextUrl = br.Value.Next;
                }
            }
            // On failure Value still holds the lines gathered from earlier pages, but the caller
            // checks IsSuccess before using it.
            brReturn.Value = resultats.ToString();
            return brReturn;
        }

        /// <summary>
        /// Permet de valider l'integration des ecr pour qu'ils soient marqué comme exportés sur l'API
        /// </summary>
        private static BusinessResult ValiderIntegrationECR(string exportPid)
        {
            // The POST carries no body; the export pid in the query names the export to mark as
            // exported, and only the BusinessResult is returned, not the error body.
            Dictionary<string, string> headers = RecupererHeaders();
            RestError errorResponse;
            return WebsserviceRESTJsonHelper.LancerRequetePOST<RestError>(UrlCynebexFactAPI + "/accounts/" + CynebexFactLoginDataProvider.AccountPid + "/invoices/export/ecr/confirm?export_pid=" + exportPid, headers, out errorResponse);
        }

        /// <summary>
        /// Permet de vérifier si le login stocké est le même que celui du collaborateur, et de proposer de se connecter à Cynebex Fact si ce n'est pas le cas
        /// </summary>
        private static BusinessResult<bool> VerifierIdentification()
        {
            // A login stored for another collaborator is cleared first, so a token is never reused
            // across collaborators.
            BusinessResult<bool> br = new BusinessResult<bool>() { Value = false };
            if (!string.Equals(CynebexFactLoginDataProvider.CodeUtilisateur, EntreeComptaUIContext.DefaultContext.CodeCollaborateur))
                CynebexFactLoginDataProvider.Vider();
            // The identification dialog runs against the API; the provider state after the dialog
            // decides the result.
            if (!CynebexFactLoginDataProvider.EstIdentifie)
                CynebexFactIdentificationFormProxy.Instance.ShowDialog(UrlCynebexFactAPI);
            // Both conditions are needed because callers read Token.TokenCode right after a true
            // result.
            br.Value = CynebexFactLoginDataProvider.EstIdentifie && CynebexFactLoginDataProvider.Token != null;
            if (br.Value)
                br.Merge(CynebexFactLoginDataProvider.MettreAJourIdDossier(UrlCynebexFactAPI, ContextDossierCourant.DossierCourant.Code));

            return br;
        }

        /// <summary>
        /// Permet de mettre  le rapport en KO (en ajoutant les violations au commentaire du rapport) 
        /// </summary>
        private static void PasserRapportKO(TreatmentReport rapport, BusinessResult br)
        {
            // Writes each violation message of br, one per line, as the report comment, then
            // reloads the stored report, sets its end date and Error state and saves it again.
            TreatmentReportParameters rapportParameters = new TreatmentReportParameters();
            rapportParameters.TreatmentReports = new List<TreatmentReport>();
            rapportParameters.TreatmentReports.Add(rapport);
            StringBuilder sb = new StringBuilder();
            foreach (BusinessViolation bv in br.Violations)
                sb.AppendLine(bv.Message);

            rapportParameters.TreatmentReports[0].Comment = sb.ToString().ToCharArray();
            // Comments are sent on their own first; the state change below is applied to the
            // reloaded copy rather than to the local object.
            ServiceProviderHelper<ITreatmentReportService>.Instance.CompleteComments(rapportParameters);
            TreatmentReportResponse rapportResult = null;
            BusinessResult brChargement = new BusinessResult();
            using (StreamResponse sResponse = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(rapportParameters))
            {
                brChargement.Merge(sResponse.Br);
                if (brChargement.IsSuccess)
                {
                    DataContractSerializer dcs = new DataContractSerializer(typeof(TreatmentReportResponse));
                    // The loaded stream holds a TreatmentReportResponse serialised with
                    // DataContractSerializer.
                    rapportResult = (TreatmentReportResponse)dcs.ReadObject(sResponse.Stream);
                }
            }
            if (brChargement.IsSuccess && rapportResult != null && !EnumerableHelper.IsNullOrEmpty(rapportResult.TreatmentReports))
            {
                TreatmentReport rapportEnCours = rapportResult.TreatmentReports[0];
                if (rapportEnCours != null)
                {
                    rapportEnCours.EndDate = DateTime.Now;
                    rapportEnCours.TreatmentState = TreatmentState.Error;
                    if (!EnumerableHelper.IsNullOrEmpty(rapportParameters.TreatmentReports))
                        rapportParameters.TreatmentReports.Clear();
                    rapportParameters.TreatmentReports.Add(rapportEnCours);
                    using (StreamResponse sResponse = ServiceProviderHelper<ITreatmentReportService>.Instance.Save(rapportParameters))
                        br.Merge(sResponse.Br);
                }
            }
        }

        /// <summary>
        /// Permet d'integrer le fichier ECR comme si c'etait l'integration d'un fichier echange prestataire
        /// </summary>
        private static BusinessResult IntegrerFichierECR(string ecrPid, Guid idRapport)
        {
            // Downloads all pages, writes them as UTF-8 to a temp file and hands that file to the
            // provider-exchange integration under the report id.
            BusinessResult br = new BusinessResult();

            BusinessResult<string> brDonneesECR = RecupererDonneesECR(ecrPid);
            br.Merge(brDonneesECR);
            if (br.IsSuccess)
            {
                // Name is folder code, a dash, the local time and .ECR; a folder ABC received at
                // 14:05:09 gives ABC-ddMMyyyy_140509.ECR with the day's digits in place of
                // ddMMyyyy.
                string nomFichier = ContextDossierCourant.DossierCourant.Code + "-" + DateTime.Now.ToString("ddMMyyyy_HHmmss", System.Globalization.CultureInfo.CurrentCulture) + ".ECR";
                // GetTempPath ends with a directory separator, so plain concatenation gives a full
                // path.
                string cheminFichier = Path.GetTempPath() + nomFichier;
                using (StreamWriter writer = new StreamWriter(File.Create(cheminFichier), Encoding.UTF8))
                {
                    writer.Write(brDonneesECR.Value);
                }

                // When a copy path is configured, the same content is written there under the same
                // file name, joined with a backslash.
                if (!string.IsNullOrEmpty(ReceptionCopyPath))
                {
                    using (StreamWriter writer = new StreamWriter(File.Create(ReceptionCopyPath + "\\" + nomFichier), Encoding.UTF8))
                    {
                        writer.Write(brDonneesECR.Value);
                    }
                }

                // The ECR download is described as a provider exchange file so the existing
                // provider integration can process it.
                FichierEchangesPrest fichierAIntegrer = new FichierEchangesPrest()
                {
                    CheminFichier = cheminFichier,
                    DtCreation = DateTime.Now,
                    Supprimer = true,
                    Traiter = true,
                };
                // Passing the report id ties the integration to the report created by
                // LancerReception.
                OptionReceptionEchange optionReception = new OptionReceptionEchange()
                {
                    IdentifiantTraitement = idRapport,
                    TypeRapportAffiche = TypeRapportAffiche.RapportSynth,
                };

                // The manager is disposed after use, and caches are cleared inside the block once
                // the integration has run so cached data is reloaded afterwards.
                using (EchangePrestManager managerEchanges = new EchangePrestManager(idRapport, TypeAppelantEchange.ECR))
                {
                    br.Merge(managerEchanges.LancerIntegrationUnFichierEchangePrest(optionReception, fichierAIntegrer));
                    CacheHelper.ClearAllCache();
                }
            }
            return br;
        }

        /// <summary>
        /// Permet d'afficher un rapport
        /// </summary>
        private static void AfficherRapport(TreatmentReport rapport)
        {
            // Reloads the report from the service rather than showing the local object, so the
            // dialog shows the state and comments saved by the integration and by PasserRapportKO;
            // nothing is shown if loading fails or returns no report.
            BusinessResult br = new BusinessResult();
            TreatmentReportParameters parameters = new TreatmentReportParameters();
            parameters.TreatmentReports = new List<TreatmentReport>();
            parameters.TreatmentReports.Add(rapport);
            TreatmentReportResponse rapportResult = null;
            using (StreamResponse sResponse = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(parameters))
            {
                br.Merge(sResponse.Br);
                if (br.IsSuccess)
                {
                    DataContractSerializer dcs = new DataContractSerializer(typeof(TreatmentReportResponse));
                    rapportResult = (TreatmentReportResponse)dcs.ReadObject(sResponse.Stream);
                }
            }
            if (br.IsSuccess && rapportResult != null && !EnumerableHelper.IsNullOrEmpty(rapportResult.TreatmentReports))
            {
                TreatmentReport rapportEnCours = rapportResult.TreatmentReports[0];
                if (rapportEnCours != null)
                {
                    TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters()
                    {
                        TreatmentReport = rapportEnCours
                    });
                }

            }
        }

        /// <summary>
        /// Permet de vérifier que l'url en parametre est accessible
        /// </summary>
        private static bool VerifierAccesSite(string url, bool estWebservice = false)
        {
            // Sends a HEAD request with a 15 second timeout and counts only a 200 response as
            // reachable; a WebException, raised for timeouts, name resolution failures and error
            // status codes, gives false.
            HttpWebRequest httpWebRequest;
            if (estWebservice)
                httpWebRequest = WebsserviceRESTJsonHelper.PreparerRequete(url, CynebexFactLoginDataProvider.RecupererHeadersAdmin());
            else
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);

            httpWebRequest.Timeout = 15000;
            httpWebRequest.Method = "HEAD";
            try
            {
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    return httpWebResponse.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// Permet de recuperer les headers a fournir pour les accès au webservice
        /// </summary>
        private static Dictionary<string, string> RecupererHeaders()
        {
            // Built anew on each call so it carries the current token; Token must be set here,
            // which VerifierIdentification checks before any API request is made.
            return new Dictionary<string, string>
            {
                { "cache-control", "no-cache" },
                { "authorization", "Bearer " + CynebexFactLoginDataProvider.Token.TokenCode },
            };
        }

        #endregion

        #region Properties
        /// <summary>
        /// Created on first use with a null argument and reused for every later read.
        /// </summary>
        private static ObjectContext Contexte
        {
            get
            {
                if (_contexte == null)
                {
                    _contexte = new Lanlavik.ComponentModel.ObjectContext(null);
                }
                return _contexte;
            }
        }

        /// <summary>
        /// Resolved from the shared context on every read, keyed by the provider's Description,
        /// instead of being stored in a field.
        /// </summary>
        private static CynebexFactLoginDataProvider CynebexFactLoginDataProvider
        {
            get
            {
                return Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.CynebexFactManager_Ancien.Contexte.InstanceFor<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.CynebexFactLoginDataProvider>(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.CynebexFactLoginDataProvider.Description);
            }
        }

        /// <summary>
        /// Resolved the same way as the login provider, from the same shared context.
        /// </summary>
        private static ContextDossierCourant ContextDossierCourant
        {
            get
            {
                return Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.CynebexFactManager_Ancien.Contexte.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description);
            }
        }

        /// <summary>
        /// Renvoit une instance de la section Cynebex Fact du fichier cow.ini
        /// </summary>
        public static IniSection CynebexFactSection
        {
            get
            {
                // The ini file in the program folder is read only while the section is null; a
                // missing section leaves null and the URL properties fall back to the constants.
                if (_cynebexFactSection == null)
                {
                    IniSectionCollection sections = new IniDocument(ApplicationHelper.ProgramPath + @"\cow.ini").Sections;
                    if (sections != null)
                        _cynebexFactSection = sections["CYNEBEX FACT"];
                }
                return _cynebexFactSection;
            }
        }

        public static string UrlCynebexFact
        {
            get
            {
                // The ini value takes precedence, and an empty or missing one falls back to the
                // constant; once set, the value is kept for the rest of the process.
                if (string.IsNullOrEmpty(_urlCynebexFact))
                {
                    if (CynebexFactSection != null)
                    {
                        _urlCynebexFact = CynebexFactSection.GetValue("UrlCynebexFact");
                    }
                    if (string.IsNullOrEmpty(_urlCynebexFact))
                    {
                        _urlCynebexFact = URLBASE;
                    }
                }

                return _urlCynebexFact;
            }
        }

        public static string UrlCynebexFactAPI
        {
            get
            {
                // Same lookup as UrlCynebexFact, using the UrlCynebexFactAPI key and the API
                // constant.
                if (string.IsNullOrEmpty(_urlCynebexFactAPI))
                {
                    if (CynebexFactSection != null)
                    {
                        _urlCynebexFactAPI = CynebexFactSection.GetValue("UrlCynebexFactAPI");
                    }
                    if (string.IsNullOrEmpty(_urlCynebexFactAPI))
                    {
                        _urlCynebexFactAPI = URLBASEAPI;
                    }
                }

                return _urlCynebexFactAPI;
            }
        }

        public static string ReceptionCopyPath
        {
            get
            {
                // There is no fallback: an unset key leaves the path empty or null, no copy is
                // written, and the key is read again on each access while it stays empty.
                if (string.IsNullOrEmpty(_receptionCopyPath) && CynebexFactSection != null)
                {
                    _receptionCopyPath = CynebexFactSection.GetValue("ReceptionCopyPath");
                }
                return _receptionCopyPath;
            }
        }

        #endregion

        #region Commandes

        /// <summary>
        /// Bound to the opening command; the command parameter is ignored.
        /// </summary>
        private static void OuvrirCynebexFactCommandExecuted(object parameter)
        {
            LancerOuverture();
        }

        /// <summary>
        /// Returns true, so all availability checks happen inside LancerOuverture when the command
        /// runs.
        /// </summary>
        private static bool OuvrirCynebexFactCommandCanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// The command name and owner type identify the command for binding; execution calls
        /// LancerOuverture.
        /// </summary>
        public static DelegateCommand CreerDelegateCommandOuvrirCynebexFact(Type commandOwnerType)
        {
            return new DelegateCommand("OuvrirCynebexFactCommand", commandOwnerType, new Action<object>(OuvrirCynebexFactCommandExecuted), new Func<object, bool>(OuvrirCynebexFactCommandCanExecute));
        }

        /// <summary>
        /// Bound to the reception command; the command parameter is ignored.
        /// </summary>
        private static void RecevoirCynebexFactCommandExecuted(object parameter)
        {
            LancerReception();
        }

        /// <summary>
        /// Returns true, so folder, site and login checks happen inside LancerReception when the
        /// command runs.
        /// </summary>
        private static bool RecevoirCynebexFactCommandCanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Same construction as the opening command, under the RecevoirCynebexFactCommand name.
        /// </summary>
        public static DelegateCommand CreerDelegateCommandRecevoirCynebexFact(Type commandOwnerType)
        {
            return new DelegateCommand("RecevoirCynebexFactCommand", commandOwnerType, new Action<object>(RecevoirCynebexFactCommandExecuted), new Func<object, bool>(RecevoirCynebexFactCommandCanExecute));
        }


        #endregion
    }
}
