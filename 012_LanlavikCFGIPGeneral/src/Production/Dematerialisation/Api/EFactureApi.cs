/*
 * Client for a remote e-invoicing HTTP API. It authenticates, declares and uploads invoice files,
 * ends or aborts a transfer, manages customer directory entries and reads job and subscription
 * details. Each call gets an HttpClient from the factory (RefreshToken builds its own), prepares
 * it with InitializeClient and sends one request. On success it deserializes the JSON body into
 * the returned value. Otherwise it deserializes the error body and merges the errors produced by
 * the error handler into the BusinessResult. The transfer id returned by InitializeUpload is what
 * Upload, FinalizeUpload and AbortUpload put into their paths, and all calls but Authorize need
 * the token it returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.Http;
using Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture;
using EFactureFile = Lanlavik.EInvoicing.Entities.EFacture.EFactureFile;
using Lanlavik.CFGIP.General.Production.Dematerialisation.EFacture.Json;
using Lanlavik.EInvoicing.Entities.API;
using Lanlavik.Data;
using Newtonsoft.Json;

namespace Lanlavik.CFGIP.General.Production.Dematerialisation.Api
{
    /// <summary>
    /// Classe de communication avec l'API de dématérialisation e-facture Cecurity
    /// </summary>
    public class EFactureApi : IEFactureApi, IDisposable
    {
        #region Chemins et méthodes de l'api
        /// <summary>
        /// The paths are relative and have no leading slash, so Uri resolution appends them to the
        /// base address path. A leading slash would replace the base path segment.
        /// </summary>
        private const string AUTHORIZE_PATH = "public/v2/accounts/authenticate";
        private const string REFRESH_PATH = "public/v2/accounts/refresh";
        private const string INITIALIZE_UPLOAD_PATH = "public/v2/jobs/upload/begin";
        /// <summary>
        /// The {0} and {1} placeholders in these paths are filled with string.Format at the call
        /// sites.
        /// </summary>
        private const string UPLOAD_PATH = "public/v2/jobs/upload/{0}"; //TransfertId
        private const string FINALIZE_UPLOAD_PATH = "public/v2/jobs/upload/{0}/end"; //TransfertId
        private const string ABORT_UPLOAD_PATH = "public/v2/jobs/upload/{0}/abort"; //TransfertId
        private const string POST_NEW_DIRECTORY_ENTRY_PATH = "public/v2/subscriptions/{0}/directory/entries/"; //subscriptionId
        private const string PATCH_UPDATE_DIRECTORY_ENTRY_PATH = "public/v2/subscriptions/{0}/directory/entries/{1}"; //subscriptionId, entryId
        /// <summary>
        /// The filter is inserted exactly as GetDirectoryEntry builds it, e.g. identifier[eq]12345.
        /// </summary>
        private const string GET_DIRECTORY_ENTRY_PATH = "public/v2/subscriptions/{0}/directory/entries?filter={1}"; //subscriptionId, filter ex:   /directory/entries?filter=identifier[eq]<identifiant>
        private const string GET_JOB_PATH = "public/v2/jobs/{0}"; //JobId
        private const string GET_SUBSCIPTIONINFO_PATH = "public/v2/subscriptions/{0}"; //subscriptionId
        #endregion

        #region Bodys des requêtes
        private const string AUTHORIZE_BODY = "{{ 'login': '{0}', 'password':'{1}' }}";
        #endregion

        #region Noms des métadonnées
        /// <summary>
        /// Names used for the Metadata items that InitializeUpload attaches to each described file.
        /// </summary>
        private const string _referenceId = "referenceId";
        private const string _annexType = "annexType";
        private const string _docNumber = "docNumber";
        private const string _description = "description";
        #endregion

        /// <summary>
        /// Owned by the instance and released in Dispose(bool). No request reads its token.
        /// </summary>
        private readonly CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Set once disposal has run, so a repeated Dispose call does nothing.
        /// </summary>
        private bool disposedValue;
        /// <summary>
        /// Turns deserialized error bodies into BusinessResult errors for every failing call.
        /// </summary>
        private readonly IGestionErreurCecurity _gestionErreurCecurity;

        /// <summary>
        /// Supplies a client for each call. Each method disposes that client through a using
        /// declaration.
        /// </summary>
        private readonly IHttpClientFactory httpClientFactory;

        /// <summary>
        /// Production base address. The field is readonly, but the constructor can still replace it
        /// in test mode.
        /// </summary>
        private readonly string base_address = "https://app.cecurity.com/public.api/";

        /// <summary>
        /// Chains to the main constructor with the default error handler and the default client
        /// factory.
        /// </summary>
        public EFactureApi(bool estModeTest = false) : this(new GestionErreurCecurity(), estModeTest)
        {
        }

        public EFactureApi(IGestionErreurCecurity gestionErreurCecurity, bool estModeTest = false) : this(gestionErreurCecurity, new HttpClientFactory(), estModeTest)
        {
        }
        /// <summary>
        /// Main constructor. Tests can inject both the error handler and the client factory here.
        /// </summary>
        public EFactureApi(IGestionErreurCecurity gestionErreurCecurity, IHttpClientFactory httpclientFactory, bool estModeTest = false)
        {
            this._cancellationTokenSource = new CancellationTokenSource();
            // The 20000 ms start at construction and are not restarted per request. Requests take
            // their own 20000 ms deadline from DonnerJetonAppel instead of this token.
            this._cancellationTokenSource.CancelAfter(20000);
            this._gestionErreurCecurity = gestionErreurCecurity;
            // Test mode points every later request at the sandbox base address instead.
            if (estModeTest)
                this.base_address = "https://appsandbox.cecurity.com/public.api/";
            this.httpClientFactory = httpclientFactory;
        }

        /// <summary>
        /// Clears all default headers first, so nothing left on a reused client carries over. When
        /// needsToken is false no Authorization header is set and the token argument is ignored.
        /// </summary>
        private void InitializeClient(HttpClient client, string token, bool needsToken = false)
        {
            client.BaseAddress = new Uri(this.base_address);
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            if (needsToken)
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        }

        /// <summary>
        /// Creates a new source on each call, cancelling 20000 ms after creation. The deadline
        /// therefore covers the single request that receives it. When it expires, the awaited send
        /// is cancelled and throws rather than returning a result.
        /// </summary>
        private static CancellationToken DonnerJetonAppel()
        {
            return new CancellationTokenSource(20000).Token;
        }

        /// <summary>
        /// 1ère étape: récupération du Token d'authentification
        /// </summary>
        /// <param name="login"></param>
        /// <param name="password"></param>
        /// <param name="apiKey"></param>
        /// <returns></returns>
        public async Task<BusinessResult<string>> Authorize(string login, string password, string apiKey)
        {
            // Sends the credentials with the API key to get the access token used by the other
            // calls.
            var httpClient = this.httpClientFactory.DonnerHttpClient();
            using var client = httpClient;
            BusinessResult<string> brResult = new BusinessResult<string>();
            this.InitializeClient(client, string.Empty, false);

            // Added after InitializeClient because that method clears the default headers and
            // would remove this one.
            client.DefaultRequestHeaders.Add("X-ApiKey", apiKey);

            // The body is serialized from an anonymous object, giving {"login":"…","password":"…"}
            // with JSON escaping applied to both values.
            using (var content = new StringContent(JsonConvert.SerializeObject(new { login, password }), Encoding.UTF8, "application/json"))
            {
                using (HttpResponseMessage result = await client.PostAsync(AUTHORIZE_PATH, content, DonnerJetonAppel()))
                {
                    // On success the result Value is the token. On failure Value stays null and
                    // errors are added.
                    if (result.IsSuccessStatusCode)
                    {
                        AuthorizeResponse reponse = JsonConvert.DeserializeObject<AuthorizeResponse>(result.Content.ReadAsStringAsync().Result);
                        brResult.Value = reponse.Token;
                    }
                    else
                    {
                        EInvoicingError erreurs = JsonConvert.DeserializeObject<EInvoicingError>(result.Content.ReadAsStringAsync().Result);
                        brResult.Merge(this._gestionErreurCecurity.TransformerApiErrorEnBusinessResult(erreurs));
                    }
                }
            }

            return brResult;
        }

        /// <summary>
        /// Rafraichissement du Token
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public async Task<BusinessResult<string>> RefreshToken(string token)
        {
            using HttpClient client = new HttpClient();
            // Sends the current token as bearer and reads a new one from the same response shape
            // that Authorize uses.
            BusinessResult<string> brResult = new BusinessResult<string>();
            this.InitializeClient(client, token, true);

            using (HttpResponseMessage result = await client.GetAsync(REFRESH_PATH, DonnerJetonAppel()))
            {
                // The body is read before the status is checked, because either branch needs it.
                string response = result.Content.ReadAsStringAsync().Result;
                if (result.IsSuccessStatusCode)
                {
                    AuthorizeResponse reponse = JsonConvert.DeserializeObject<AuthorizeResponse>(response);
                    brResult.Value = reponse.Token;
                }
                else
                {
                    EInvoicingError erreurs = JsonConvert.DeserializeObject<EInvoicingError>(result.Content.ReadAsStringAsync().Result);
                    brResult.Merge(this._gestionErreurCecurity.TransformerApiErrorEnBusinessResult(erreurs));
                }
                return brResult;
            }
        }

        /// <summary>
        /// 2ème étape: Initialisation de l'upload 
        /// </summary>
        /// <param name="files"></param>
        /// <param name="solutionName"></param>
        /// <param name="solutionReference"></param>
        /// <param name="countryCode"></param>
        /// <param name="identifierType"></param>
        /// <param name="token"></param>
        /// <returns>Retourne la reference du transfert attribuée par Cecurity</returns>
        public async Task<BusinessResult<string>> InitializeUpload(List<EFactureFile> files, string solutionName, string solutionReference, string countryCode, string identifierType, string token)
        {
            // Describes each file with its name, its type and optional metadata. The remote side
            // answers with the transfer id.
            UploadFilesInitialization filesInitialization = new UploadFilesInitialization
            {
                SolutionName = solutionName,
                SolutionReference = solutionReference,
                CountryCode = countryCode,
                IdentifierType = identifierType,
                UploadFiles = new List<FileDescription>()
            };

            // A null list is skipped, and the request is still sent with an empty UploadFiles
            // list.
            files?.ForEach(file =>
            {
                FileDescription fileDescription = new FileDescription
                {
                    FileName = file.FileName,
                    FileType = file.FileType
                };
                // ReferenceId and AnnexType are always sent when metadata exists, while DocNumber
                // and Description are added only when non-null. For example, a file with DocNumber
                // set and no Description gets three items.
                if (file.MetaData != null)
                {
                    fileDescription.Metadata = new List<Metadata>
                    {
                        new Metadata {Name = _referenceId, Value = file.MetaData.ReferenceId},
                        new Metadata {Name = _annexType, Value = EnumHelper.GetDataValue(file.MetaData.AnnexType)}
                    };
                    if (file.MetaData.DocNumber != null)
                        fileDescription.Metadata.Add(new Metadata
                        {
                            Name = _docNumber,
                            Value = file.MetaData.DocNumber
                        });
                    if (file.MetaData.Description != null)
                        fileDescription.Metadata.Add(new Metadata
                        {
                            Name = _description,
                            Value = file.MetaData.Description
                        });
                }

                filesInitialization.UploadFiles.Add(fileDescription);
            });

            // The client is only taken once the payload is built, so building the payload never
            // holds a client.
            var httpClient = this.httpClientFactory.DonnerHttpClient();
            using var client = httpClient;
            BusinessResult<string> brResult = new BusinessResult<string>();
            this.InitializeClient(client, token, true);

            using (HttpResponseMessage result = await client.PostAsync(INITIALIZE_UPLOAD_PATH, new StringContent(JsonConvert.SerializeObject(filesInitialization), Encoding.UTF8, "application/json"), DonnerJetonAppel()))
            {
                string response = result.Content.ReadAsStringAsync().Result;
                if (result.IsSuccessStatusCode)
                {
                    // The returned Id is the transfer id needed by Upload, FinalizeUpload and
                    // AbortUpload.
                    IdentificationResponse reponse = JsonConvert.DeserializeObject<IdentificationResponse>(response);
                    brResult.Value = reponse.Id;
                }
                else
                {
                    EInvoicingError erreurs = JsonConvert.DeserializeObject<EInvoicingError>(response);
                    brResult.Merge(this._gestionErreurCecurity.TransformerApiErrorEnBusinessResult(erreurs));
                }
                return brResult;
            }
        }

        /// <summary>
        /// 3ème étape: Execution de l'upload (possible en plusieurs fois)
        /// </summary>
        /// <param name="files"></param>
        /// <param name="transferId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public async Task<BusinessResult<bool>> Upload(Dictionary<string, byte[]> files, string transferId, string token)
        {
            // Posts file contents for a transfer. The dictionary key is the file name and the
            // value is its bytes. Calling this several times with the same transfer id splits the
            // upload.
            var httpClient = this.httpClientFactory.DonnerHttpClient();
            using var client = httpClient;
            BusinessResult<bool> brResult = new BusinessResult<bool>();
            this.InitializeClient(client, token, true);

            // The multipart boundary is a fixed prefix plus the current local time in invariant
            // format.
            using (MultipartFormDataContent contentToSend = new MultipartFormDataContent("Upload----" + DateTime.Now.ToString(CultureInfo.InvariantCulture)))
            {
                // Each entry becomes one part whose name is the key up to the first dot. For
                // example, F001.pdf gives the name F001 and the file name F001.pdf, and a key
                // without a dot is used whole. An empty dictionary still posts an empty multipart
                // body.
                foreach (KeyValuePair<string, byte[]> file in files)
                    contentToSend.Add(new StreamContent(new MemoryStream(file.Value)), file.Key.Split('.')[0], file.Key);

                using (HttpResponseMessage result = await client.PostAsync(string.Format(UPLOAD_PATH, transferId), contentToSend, DonnerJetonAppel()))
                {
                    string response = result.Content.ReadAsStringAsync().Result;
                    // Value is true only on success. A failure leaves it false and adds errors.
                    if (result.IsSuccessStatusCode)
                        brResult.Value = true;
                    else
                    {
                        EInvoicingError erreurs = JsonConvert.DeserializeObject<EInvoicingError>(response);
                        brResult.Merge(this._gestionErreurCecurity.TransformerApiErrorEnBusinessResult(erreurs));
                    }
                    return brResult;
                }
            }
        }

        /// <summary>
        /// 4a: ajout d'un tiers dans un abonnement
        /// </summary>
        /// <param name="token"></param>
        /// <param name="subscriptionId"></param>
        /// <param name="directoryEntry"></param>
        /// <returns></returns>
        public async Task<BusinessResult<string>> AddDirectoryEntry(string token, string subscriptionId, DirectoryEntry directoryEntry)
        {
            // Creates a customer entry in the given subscription directory and returns the id the
            // remote side assigns.
            var httpClient = this.httpClientFactory.DonnerHttpClient();
            using var client = httpClient;
            BusinessResult<string> brResult = new BusinessResult<string>();
            this.InitializeClient(client, token, true);
            // Serialized with indentation. Only whitespace differs from compact output, so the
            // JSON content is the same.
            string body = JsonConvert.SerializeObject(directoryEntry, Formatting.Indented);

            using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
            {
                using (HttpResponseMessage result = await client.PostAsync(string.Format(POST_NEW_DIRECTORY_ENTRY_PATH, subscriptionId), content, DonnerJetonAppel()))
                {
                    string response = result.Content.ReadAsStringAsync().Result;
                    // The body is read as a JSON string literal, so a response of "abc" in quotes
                    // gives abc.
                    if (result.IsSuccessStatusCode)
                        brResult.Value = JsonConvert.DeserializeObject<string>(response);
                    else
                    {
                        EInvoicingError erreurs = JsonConvert.DeserializeObject<EInvoicingError>(response);
                        brResult.Merge(this._gestionErreurCecurity.TransformerApiErrorEnBusinessResult(erreurs));
                    }
                }
            }

            return brResult;
        }

        /// <summary>
        /// Mise à jour des informations d'un tiers dans la solution CECURITY
        /// </summary>
        /// <param name="token"></param>
        /// <param name="subscriptionId"></param>
        /// <param name="directoryEntry"></param>
        /// <param name="entryId"></param>
        /// <returns></returns>
        public async Task<BusinessResult> UpdateDirectoryEntry(string token, string subscriptionId, DirectoryEntry directoryEntry, string entryId)
        {
            // Updates an existing entry, addressed by subscription id and entry id. Success yields
            // no value, only an error-free result.
            var httpClient = this.httpClientFactory.DonnerHttpClient();
            using var client = httpClient;
            BusinessResult brResult = new BusinessResult();
            this.InitializeClient(client, token, true);
            string body = JsonConvert.SerializeObject(directoryEntry, Formatting.Indented);

            // The content is handed to the request message, and disposing the message disposes it
            // too.
            StringContent content = new StringContent(body, Encoding.UTF8, "application/json");
            // Built as an HttpRequestMessage with a PATCH method and sent through SendAsync, so it
            // still receives the per-call deadline.
            using (HttpRequestMessage message = new HttpRequestMessage(new HttpMethod("PATCH"), string.Format(PATCH_UPDATE_DIRECTORY_ENTRY_PATH, subscriptionId, entryId)))
            {
                // L'objet contenant toutes les données à transmettre
                message.Content = content;
                // On récupère la réponse de l'API
                using (HttpResponseMessage result = await client.SendAsync(message, DonnerJetonAppel()))
                {
                    // Only a failure is acted on, and nothing is read from a successful response.
                    if (!result.IsSuccessStatusCode)
                    {
                        EInvoicingError erreurs = JsonConvert.DeserializeObject<EInvoicingError>(result.Content.ReadAsStringAsync().Result);
                        brResult.Merge(this._gestionErreurCecurity.TransformerApiErrorEnBusinessResult(erreurs));
                    }
                }
            }
            return brResult;
        }

        /// <summary>
        /// Récupérer les informations du tiers
        /// </summary>
        /// <param name="token"></param>
        /// <param name="subscriptionId"></param>
        /// <param name="directoryEntry">Entrée du dictionnaire chez Cecurity</param>
        /// <param name="identifier">identifier, CustomerCode, etc ...</param>
        /// <returns></returns>
        public async Task<BusinessResult<DirectoryEntry>> GetDirectoryEntry(string token, string subscriptionId, DirectoryEntry directoryEntry, DirectoryEntryIdentifier identifier)
        {
            // Looks up entries by one field of directoryEntry, chosen by identifier, and expects
            // at most one match.
            var httpClient = this.httpClientFactory.DonnerHttpClient();
            using var client = httpClient;
            BusinessResult<DirectoryEntry> brResult = new BusinessResult<DirectoryEntry>();
            this.InitializeClient(client, token, true);
            string entry = "";

            // For example, Identifier with value 123 gives identifier[eq]123 and CustomerCode with
            // value C01 gives customerCode[eq]C01. Any other enum value leaves the filter empty.
            switch (identifier)
            {
                case DirectoryEntryIdentifier.Identifier:
                    entry = "identifier[eq]" + directoryEntry.Identifier;
                    break;
                case DirectoryEntryIdentifier.CustomerCode:
                    entry = "customerCode[eq]" + directoryEntry.CustomerCode;
                    break;
                default:
                    break;
            }

            using (HttpResponseMessage result = await client.GetAsync(string.Format(GET_DIRECTORY_ENTRY_PATH, subscriptionId, entry), DonnerJetonAppel()))
            {
                string response = result.Content.ReadAsStringAsync().Result;
                if (result.IsSuccessStatusCode)
                {
                    CecurityList<DirectoryEntry> reponse =
                        JsonConvert.DeserializeObject<CecurityList<DirectoryEntry>>(response);
                    // A null or empty Data list leaves Value null and adds no error, so no match
                    // is not a failure.
                    if (reponse?.Data != null && reponse.Data.Count != 0)
                    {
                        // Several matches count as a duplicate. The value that was searched is
                        // passed with the error, and no entry is returned.
                        if (reponse.Data.Count > 1)
                        {
                            brResult.AddError(BusinessErrorKindsCFGIP.ApiDematerialisation, ApplicationResources.Instance.GetString("CFGIP.General.Production.Dematerialisation.ErreursApi.ClientsDoublonCecurity"), identifier == DirectoryEntryIdentifier.Identifier ? directoryEntry.Identifier : directoryEntry.CustomerCode);
                        }
                        else
                            brResult.Value = reponse.Data[0];

                    }
                }
                else
                {
                    EInvoicingError erreurs = JsonConvert.DeserializeObject<EInvoicingError>(response);
                    brResult.Merge(this._gestionErreurCecurity.TransformerApiErrorEnBusinessResult(erreurs));
                }
            }

            return brResult;
        }

        /// <summary>
        /// 4b: finalisation de l'upload
        /// </summary>
        /// <param name="transferId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public async Task<BusinessResult<string>> FinalizeUpload(string transferId, string token)
        {
            // Closes the transfer with a GET on its end path. The returned Id is read from an
            // IdentificationResponse.
            var httpClient = this.httpClientFactory.DonnerHttpClient();
            using var client = httpClient;
            BusinessResult<string> brResult = new BusinessResult<string>();
            this.InitializeClient(client, token, true);

            using (HttpResponseMessage result = await client.GetAsync(string.Format(CultureInfo.InvariantCulture, FINALIZE_UPLOAD_PATH, transferId), DonnerJetonAppel()))
            {
                string response = result.Content.ReadAsStringAsync().Result;
                if (result.IsSuccessStatusCode)
                {
                    IdentificationResponse reponse = JsonConvert.DeserializeObject<IdentificationResponse>(response);
                    brResult.Value = reponse.Id;
                }
                else
                {
                    EInvoicingError erreurs = JsonConvert.DeserializeObject<EInvoicingError>(response);
                    brResult.Merge(this._gestionErreurCecurity.TransformerApiErrorEnBusinessResult(erreurs));
                }
                return brResult;
            }
        }

        /// <summary>
        /// 4: annulation de l'upload
        /// </summary>
        /// <param name="transferId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public async Task<BusinessResult<bool>> AbortUpload(string transferId, string token)
        {
            // Cancels the transfer with a GET on its abort path. Value is true only when the call
            // succeeds.
            var httpClient = this.httpClientFactory.DonnerHttpClient();
            using var client = httpClient;
            BusinessResult<bool> brResult = new BusinessResult<bool>();
            this.InitializeClient(client, token, true);

            using (HttpResponseMessage result = await client.GetAsync(string.Format(CultureInfo.InvariantCulture, ABORT_UPLOAD_PATH, transferId), DonnerJetonAppel()))
            {
                string response = result.Content.ReadAsStringAsync().Result;
                if (result.IsSuccessStatusCode)
                    brResult.Value = true;
                else
                {
                    EInvoicingError erreurs = JsonConvert.DeserializeObject<EInvoicingError>(response);
                    brResult.Merge(this._gestionErreurCecurity.TransformerApiErrorEnBusinessResult(erreurs));
                }
                return brResult;
            }
        }

        /// <summary>
        /// 5: Summary information
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public async Task<BusinessResult<JobInformation>> GetJobInformation(string jobId, string token)
        {
            // Reads the status of a job by its id.
            var httpClient = this.httpClientFactory.DonnerHttpClient();
            using var client = httpClient;
            BusinessResult<JobInformation> brResult = new BusinessResult<JobInformation>();
            this.InitializeClient(client, token, true);

            // No per-call cancellation token is passed here, unlike most other requests, so only
            // the client's own timeout limits this call.
            using (HttpResponseMessage result = await client.GetAsync(string.Format(CultureInfo.InvariantCulture, GET_JOB_PATH, jobId)))
            {
                string response = result.Content.ReadAsStringAsync().Result;
                if (result.IsSuccessStatusCode)
                {
                    JobInformation reponse = JsonConvert.DeserializeObject<JobInformation>(response);
                    brResult.Value = reponse;
                }
                else
                {
                    EInvoicingError erreurs = JsonConvert.DeserializeObject<EInvoicingError>(response);
                    brResult.Merge(this._gestionErreurCecurity.TransformerApiErrorEnBusinessResult(erreurs));
                }
                return brResult;
            }
        }

        /// <summary>
        /// Get subscription identification
        /// </summary>
        /// <param name="token"></param>
        /// <param name="subscriptionId"></param>
        /// <returns></returns>
        public async Task<BusinessResult<SubscriptionInformation>> GetSubscriptionInfo(string token, Guid subscriptionId)
        {
            // Reads the details of a subscription, which is given as a Guid.
            var httpClient = this.httpClientFactory.DonnerHttpClient();
            using var client = httpClient;
            BusinessResult<SubscriptionInformation> brResult = new BusinessResult<SubscriptionInformation>();
            this.InitializeClient(client, token, true);
            // The Guid is formatted by ToString() with hyphens and no braces, and it is sent
            // without the per-call cancellation token.
            using (HttpResponseMessage result = await client.GetAsync(string.Format(CultureInfo.InvariantCulture, GET_SUBSCIPTIONINFO_PATH, subscriptionId.ToString())))
            {
                string response = result.Content.ReadAsStringAsync().Result;
                if (result.IsSuccessStatusCode)
                {
                    SubscriptionInformation reponse = JsonConvert.DeserializeObject<SubscriptionInformation>(response);
                    brResult.Value = reponse;
                }
                else
                {
                    EInvoicingError erreurs = JsonConvert.DeserializeObject<EInvoicingError>(result.Content.ReadAsStringAsync().Result);
                    brResult.Merge(this._gestionErreurCecurity.TransformerApiErrorEnBusinessResult(erreurs));
                }
                return brResult;
            }
        }

        #region Implémentation de IDisposable

        /// <summary>
        /// Standard dispose pattern. Managed resources are released only when disposing is true,
        /// which is the case when called from Dispose().
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    // Only the instance token source is released here. Clients from the factory
                    // are disposed by each call.
                    if (this._cancellationTokenSource != null)
                        this._cancellationTokenSource.Dispose();
                }

                this.disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Ne changez pas ce code. Placez le code de nettoyage dans la méthode 'Dispose(bool disposing)'
            this.Dispose(true);
            // Tells the GC to skip finalization for this instance. This matters only if a derived
            // type declares a finalizer.
            System.GC.SuppressFinalize(this);
        }

        #endregion
        }
}
