/*
 * Sends authenticated JSON requests to the platform Web API and turns every outcome into a
 * BusinessResult instead of throwing. Each Execute method builds the final URI, then a new
 * HttpClient whose handler chain adds a Content-SHA256 header before the inner HmacSigningHandler
 * signs and sends the request. Bodies are serialized into JSON stream content, and responses come
 * back as a StreamReader, as a deserialized value or as a file written to disk. Failed status
 * codes and caught exceptions both end up in ManageException or in the ManageErrorFromResponse
 * overloads, which map them to COBusinessErrorKinds entries. The calls block on task results, so
 * every public method is synchronous.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses.ChiffreSHA256;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses.Hmac;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses.Jwt;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses.Parametres;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Newtonsoft.Json;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses
{
    /// <summary>
    /// Holds no per-request state: each call creates and disposes its own HttpClient, content and
    /// request, so one instance can serve successive calls.
    /// </summary>
    public class PlateformeWebApiHelper
    {
        /// <summary>
        /// Read on every BuildHttpClient call, so each new client takes the address the provider
        /// returns at that moment.
        /// </summary>
        private readonly IFournisseurAdressePlateforme _fournisseurAdressePlateforme;

        public PlateformeWebApiHelper(IFournisseurAdressePlateforme fournisseurAdressePlateforme)
        {
            _fournisseurAdressePlateforme = fournisseurAdressePlateforme;
        }

        /// <summary>
        /// Méthode qui permet de sérialiser un objet JSON avec l'utilisation d'un stream dans l'autre.</summary>
        /// <param name="value"> - Objet de départ qui doit être sérialisé</param>
        /// <param name="stream"> - Stream end entrée qui doit être remplie des informations sérialisées</param>
        private static void SerializeJsonIntoStream(object value, Stream stream)
        {
            // The StreamWriter is opened with leaveOpen set to true, so disposing the JSON writer
            // leaves the caller's stream open for the rewind and for StreamContent.
            // UTF8Encoding(false) writes no byte order mark ahead of the JSON.
            using (JsonTextWriter jsonTextWriter = new JsonTextWriter(new StreamWriter(stream, new UTF8Encoding(false), 1024, true)) { Formatting = Formatting.None })
            {
                JsonSerializer serializer = new JsonSerializer();
                serializer.Serialize(jsonTextWriter, value);
                // Flushes the buffered JSON into the stream before the writer is disposed, so the
                // caller sees the full payload when it seeks back to position zero.
                jsonTextWriter.Flush();
            }
        }

        /// <summary>
        /// Méthode permettant de construire un HttpContent sérialisé en JSON à partir d'un  objet  </summary>
        /// <returns> - Content pour requête HTTP qui a été sérialisée en JSON </returns>
        /// <param name="content"> - objet à partir duquel on crée le content</param> 
        private static HttpContent CreateHttpContent<TIn>(TIn content, bool isJsonPatch)
        {
            // Stays null for a null body or an EmptyBody, so the request goes out with no content
            // and RequestContentSHA256Handler skips the hash step.
            HttpContent httpContent = null;

            if (content != null)
            {
                // EmptyBody is the marker that the GET, DELETE and body-less POST and PUT wrappers
                // pass, so those requests carry no body at all.
                if (!(content is EmptyBody))
                {
                    Stream ms = new MemoryStream();
                    // A JSON Patch string is written as raw text. Any other value, including a
                    // string sent with isJsonPatch false, goes through the JSON serializer, so the
                    // string "abc" would be sent as "\"abc\"" with its quotes.
                    if (isJsonPatch && content is string)
                    {
                        string s = content as string;
                        // leaveOpen is true here as well, so the memory stream survives the
                        // writer's disposal and can be handed to StreamContent.
                        StreamWriter writer = new StreamWriter(ms, new UTF8Encoding(false), 1024, true);
                        using (writer)
                        {
                            writer.Write(s);
                            writer.Flush();
                        }
                        // Rewinds to the start, because StreamContent reads from the stream's
                        // current position and would otherwise send nothing.
                        ms.Seek(0, SeekOrigin.Begin);
                        httpContent = new StreamContent(ms);
                        httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json-patch+json");
                    }
                    else
                    {
                        // The memory stream becomes owned by the StreamContent, so it is released
                        // when the using block in ExecuteRequest disposes the content.
                        SerializeJsonIntoStream(content, ms);
                        ms.Seek(0, SeekOrigin.Begin);
                        httpContent = new StreamContent(ms);
                        httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    }
                }
            }

            // Returns null when there is no body to send, otherwise a stream content with the JSON
            // or JSON Patch content type already set.
            return httpContent;
        }

        /// <summary>
        /// Retourne un HttpClient avec les headers passés en paramètre</summary>
        /// <param name="headers"> - Dictionary des headers à ajouter au client</param>
        /// <param name="witContenthHMac"> - True pour ajouter la signature du contenu dans la méthode HMAC source false sinon</param>
        /// <returns> - HttpClient initialisé avec les headers</returns>
        private HttpClient BuildHttpClient(Dictionary<string, string> headers, string callerId, byte[] secret, bool witContenthHMac = true)
        {
            // RequestContentSHA256Handler is the outer handler, so it hashes the body and adds the
            // Content-SHA256 header before the inner HmacSigningHandler adds CallerId, Date and
            // Authorization and sends the request over the network.
            HttpClient httpClient = new HttpClient(new RequestContentSHA256Handler(witContenthHMac)
            { InnerHandler = new HmacSigningHandler(new HmacSignatureCalculator(), new LinearRepresentationBuilder(), callerId, secret) })
            { BaseAddress = new Uri(_fournisseurAdressePlateforme.Adresse) };
            {
                // Clears any default Accept values, so the only Accept value left is the one added
                // next.
                httpClient.DefaultRequestHeaders.Accept.Clear();
            }

            // Send data as Json

            {
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            }

            // A null dictionary means no extra headers. Each entry becomes a default header sent
            // on every request made through this client.
            if (headers != null)
            {
                foreach (KeyValuePair<string, string> kvp in headers)
                {
                    // DefaultRequestHeaders.Add rejects a duplicate key only in the sense that it
                    // appends values, and it throws for header names that belong on content; any
                    // such exception is caught by the callers' catch blocks.
                    httpClient.DefaultRequestHeaders.Add(kvp.Key, kvp.Value);
                }
            }

            return httpClient;
        }

        /// <summary>
        /// Turns an exception into exactly one error on br, after unwrapping the wrappers that
        /// blocking calls and HttpClient add. A null exception adds nothing.
        /// </summary>
        public static void ManageException(Exception e, BusinessResult br)
        {
            if (e != null)
            {
                // Writes a verbose trace at every level of the recursion, so an AggregateException
                // wrapping an HttpRequestException wrapping a WebException produces three trace
                // entries.
                Lanlavik.Diagnostics.Trace.Write(e, TraceLevel.Verbose, ExceptionUserImpact.Silent);

                // Blocking with .Result wraps failures in AggregateException; only its first inner
                // exception is followed. Example: AggregateException -> HttpRequestException ->
                // WebException ends in ManageWebException.
                if (e is AggregateException)
                {
                    var ex = (e as AggregateException).InnerException;
                    if (ex != null)
                    {
                        ManageException(ex, br);
                        return;
                    }
                }
                else if (e is HttpRequestException)
                {
                    // HttpClient usually carries the transport failure, such as a WebException, as
                    // the inner exception, so that inner cause is examined first.
                    var ex = (e as HttpRequestException).InnerException;
                    if (ex != null)
                    {
                        ManageException(ex, br);
                        return;
                    }

                    // Reached only when the HttpRequestException has no inner cause, so its own
                    // message is the best description available.
                    br.AddError(
                         COBusinessErrorKinds.Echanges.Plateforme.OtherError,
                         e.Message);
                    return;
                }
                else if (e is WebException)
                {
                    // WebException carries either an HTTP response or a transport status, and
                    // ManageWebException handles both cases.
                    ManageWebException(e as WebException, br);
                    return;
                }

                // Covers every other exception type, for example an IOException while opening a
                // file or a JSON error, with a generic error built from its message.
                br.AddError(
                    COBusinessErrorKinds.Echanges.Plateforme.OtherError,
                    e.Message);
            }
        }

        /// <summary>
        /// Handles a WebException: if there is a response, its status code is mapped; if not, the
        /// failure is classified by its transport status.
        /// </summary>
        private static void ManageWebException(WebException ex, BusinessResult brToFill)
        {
            if (ex.Response != null)
            {
                // The cast assumes an HTTP response. The helper is given no HttpResponseMessage,
                // so a 404 or 400 here is reported from the status and reason only.
                if (!ManageErrorFromResponse((HttpWebResponse)ex.Response, brToFill))
                {
                    // For status codes not handled by the mapping, such as 502, the error details
                    // are read from the response body stream instead.
                    ErreurPlateformeHelper.AnalyseErreurDepuisStream(ex.Response.GetResponseStream(), brToFill);
                }
            }
            else
            {
                // ConnectFailure gets its own error kind, so callers can tell an unreachable
                // platform apart from other transport errors such as a timeout.
                if (ex.Status == WebExceptionStatus.ConnectFailure)
                {
                    brToFill.AddError(
                        COBusinessErrorKinds.Echanges.Plateforme.ConnectFailure,
                        ex.Message);
                }
                else
                {
                    brToFill.AddError(
                        COBusinessErrorKinds.Echanges.Plateforme.OtherError,
                        ex.Message);
                }
            }
        }

        /// <summary>
        /// Adapts an HttpWebResponse to the shared mapping, passing a null response so that no
        /// content stream is read.
        /// </summary>
        private static bool ManageErrorFromResponse(HttpWebResponse response, BusinessResult brToFill)
        {
            return ManageErrorFromResponse(response.StatusCode, response.StatusDescription, null, brToFill);
        }

        /// <summary>
        /// Maps a failed HttpResponseMessage onto brToFill and always adds at least one error.
        /// </summary>
        private static void ManageErrorFromResponse(HttpResponseMessage response, BusinessResult brToFill)
        {
            if (!ManageErrorFromResponse(response.StatusCode, response.ReasonPhrase, response, brToFill))
            {
                // Status codes that the mapping does not handle, such as 502 or 503, fall back to
                // a generic error carrying the reason phrase.
                brToFill.AddError(
                     COBusinessErrorKinds.Echanges.Plateforme.OtherError,
                    response.ReasonPhrase);

                // The trace line records the status code, the reason phrase and the request URI,
                // which the BusinessResult error does not hold.
                Lanlavik.Diagnostics.Trace.Write(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "Accesseur plateforme: {0}  StatusCode: {1} RequestUri: {2} ",
                        response.StatusCode,
                        response.ReasonPhrase,
                        response.RequestMessage.RequestUri),
                    TraceLevel.Verbose);
            }
        }

        /// <summary>
        /// Méthode pour initialiser le BusinessResult en fonction de la réponse HTTP
        /// Renvoi True s'il se passe quelque chose sur la réponse</summary>
        /// <param name="statusCode"> - Code erreur HTTP</param>
        /// <param name="resonPhrase"> - Analyse de l'erreur</param>
        /// <param name="response"> - Objet réponse de la query Http</param>
        /// <param name="brToFill"> - BusinessResult à remplir en fonction de la réponse HTTP</param>
        /// <returns> - Renvoi True s'il se passe quelque chose sur la réponse</returns>
        private static bool ManageErrorFromResponse(HttpStatusCode statusCode, string resonPhrase, HttpResponseMessage response, BusinessResult brToFill)
        {
            // Returns true when the status is one of 401, 404, 500, 400, 409 or 403, and in each
            // of those cases it has added an error. For any other code it returns false and
            // touches nothing.
            bool erreurTraitee = false;
            if (statusCode == HttpStatusCode.Unauthorized)
            {
                // The reason phrase is used to distinguish an HMAC rejection, a maintenance block
                // and a JWT rejection.
                ManageUnauthorizedError(resonPhrase, brToFill);
                erreurTraitee = true;
            }
            else if (statusCode == HttpStatusCode.NotFound)
            {
                // Null when called from the WebException path, where there is no body to read, so
                // the plain NotFound error is used.
                if (response != null)
                {
                    // Blocks on the content stream. If the body yields a recognised platform error
                    // it is used; otherwise a NotFound error with the reason phrase is added.
                    if (!ErreurPlateformeHelper.AnalyseErreurDepuisStream(response.Content.ReadAsStreamAsync().Result, brToFill))
                    {
                        brToFill.AddError(
                            COBusinessErrorKinds.Echanges.Plateforme.NotFoundError,
                             resonPhrase);
                    }
                }
                else
                {
                    brToFill.AddError(
                        COBusinessErrorKinds.Echanges.Plateforme.NotFoundError,
                        resonPhrase);
                }

                erreurTraitee = true;
            }
            else if (statusCode == HttpStatusCode.InternalServerError)
            {
                brToFill.AddError(
                    COBusinessErrorKinds.Echanges.Plateforme.InternalServerError,
                    resonPhrase);

                erreurTraitee = true;
            }
            else if (statusCode == HttpStatusCode.BadRequest || statusCode == HttpStatusCode.Conflict)
            {
                // The third argument passed to AnalyseErreurDepuisStream is specific to the 400
                // and 409 path; its result is not used here, and success is judged by brToFill
                // instead.
                if (response != null)
                {
                    ErreurPlateformeHelper.AnalyseErreurDepuisStream(response.Content.ReadAsStreamAsync().Result, brToFill, true);
                }

                // Si l'analyse depuis le stream n'ajoute rien au tableau d'erreur, on gère le résultat en erreur
                if (brToFill.IsSuccess)
                {
                    brToFill.AddError(
                        COBusinessErrorKinds.Echanges.Plateforme.BadRequest,
                        resonPhrase);
                }

                erreurTraitee = true;
            }
            else if (statusCode == HttpStatusCode.Forbidden)
            {
                brToFill.AddError(
                    COBusinessErrorKinds.Echanges.Plateforme.Forbidden,
                    resonPhrase);

                erreurTraitee = true;
            }

            // False lets each caller apply its own fallback: a generic error for
            // HttpResponseMessage, or body parsing for a WebException.
            return erreurTraitee;
        }

        /// <summary>
        /// Méthode qui gère les erreurs Unauthorized afin de déterminer si l'exception provient de l'hmac ou du jwt</summary>
        /// <param name="reasonPhrase"> - Analyse de l'erreur</param>
        /// <param name="brToFill"> - BusinessResult à remplir en fonction de la réponse HTTP</param>
        private static void ManageUnauthorizedError(string reasonPhrase, BusinessResult brToFill)
        {
            // string.Equals here is an ordinal, case-sensitive comparison, so only the exact
            // phrase PI_0001 selects the HMAC error; a null phrase falls through to the JWT
            // branch.
            if (string.Equals(reasonPhrase, "PI_0001")) // PI_0001 = HMAC
            {
                brToFill.AddError(
                   COBusinessErrorKinds.Echanges.Plateforme.UnauthorizedHMAC,
                   ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.Erreurs.PI.ErreurAuth", reasonPhrase));
            }
            else if (string.Equals(reasonPhrase, "PI_0003")) // PI_0003 = MAINTENANCE
            {
                brToFill.AddError(
                   COBusinessErrorKinds.Echanges.Plateforme.BlocageMaintenance,
                   ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.Erreurs.PI.Maintenance"));
            }
            else // Sinon JWT
            {
                // Any other 401, including an empty or null reason phrase, is reported as a JWT
                // authorization error, with the phrase inserted in the message.
                brToFill.AddError(
                   COBusinessErrorKinds.Echanges.Plateforme.UnauthorizedJwt,
                   ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.Erreurs.PI.ErreurGenerique", reasonPhrase));
            }
        }

        /// <summary>
        /// Construit l'uri avec les paramètres passés
        /// Appelé en externe pour transformer une uri templaté</summary>
        /// <param name="uriBase"> - URI de base pour la requête</param>
        /// <param name="parametres"> - paramètres à mettre dans l'URI</param>
        /// <returns> - URI avec les paramètres initialisés</returns>
        public static string ConstruireUriAvecParametres(string uriBase, Dictionary<string, string> parametres)
        {
            // Appends the parameters as a query string exactly as given, with no encoding.
            // Example: "api/dossiers" with {annee: 2023, type: A} becomes
            // "api/dossiers?annee=2023&type=A". A null or empty dictionary leaves the URI
            // unchanged.
            StringBuilder stringBuilder = new StringBuilder(uriBase);

            if (parametres != null)
            {
                string prefix = "?";
                foreach (KeyValuePair<string, string> param in parametres)
                {
                    stringBuilder.Append(prefix);
                    stringBuilder.Append(param.Key);
                    stringBuilder.Append("=");
                    stringBuilder.Append(param.Value);

                    // The first pair gets "?" and every later pair gets "&"; the order follows the
                    // dictionary's enumeration order.
                    prefix = "&";
                }
            }

            return stringBuilder.ToString();
        }

        #region Execute

        // OutDTO
        public BusinessResult<TOut> ExecuteGet<TOut>(string uri, string callerId, byte[] secret, Dictionary<string, string> parametresUri = null, Dictionary<string, string> headers = null)
        {
            // Sends an EmptyBody, so the GET carries no content and no Content-SHA256 header, and
            // the JSON response is deserialized into TOut.
            return ExecuteRequest<EmptyBody, TOut>(HttpMethod.Get, uri, callerId, secret, new EmptyBody(), parametresUri, headers);
        }

        /// <summary>
        /// Returns the raw response reader instead of a typed value, and the caller must close it.
        /// </summary>
        public BusinessResult<StreamReader> ExecuteGet(string uri, string callerId, byte[] secret, Dictionary<string, string> parametresUri = null, Dictionary<string, string> headers = null)
        {
            return ExecuteRequest<EmptyBody>(HttpMethod.Get, uri, callerId, secret, new EmptyBody(), parametresUri, headers);
        }

        /// <summary>
        /// EmptyOut as the result type tells ExecuteRequest to skip deserialization, so only the
        /// success or the errors are returned.
        /// </summary>
        public BusinessResult ExecutePost(string uri, string callerId, byte[] secret, Dictionary<string, string> parametresUri = null, Dictionary<string, string> headers = null)
        {
            return ExecuteRequest<EmptyBody, EmptyOut>(HttpMethod.Post, uri, callerId, secret, new EmptyBody(), parametresUri, headers);
        }

        public BusinessResult<TOut> ExecutePost<TOut>(string uri, string callerId, byte[] secret, Dictionary<string, string> parametresUri = null, Dictionary<string, string> headers = null)
        {
            return ExecuteRequest<EmptyBody, TOut>(HttpMethod.Post, uri, callerId, secret, new EmptyBody(), parametresUri, headers);
        }

        // Corps de requête
        public BusinessResult<TOut> ExecutePost<TIn, TOut>(string uri, TIn body, string callerId, byte[] secret, Dictionary<string, string> parametresUri = null, Dictionary<string, string> headers = null)
        {
            // The body is serialized to JSON and hashed into the Content-SHA256 header before the
            // request is signed.
            return ExecuteRequest<TIn, TOut>(HttpMethod.Post, uri, callerId, secret, body, parametresUri, headers);
        }

        public BusinessResult ExecutePut(string uri, string callerId, byte[] secret, Dictionary<string, string> parametresUri = null, Dictionary<string, string> headers = null)
        {
            return ExecuteRequest<EmptyBody, EmptyOut>(HttpMethod.Put, uri, callerId, secret, new EmptyBody(), parametresUri, headers);
        }

        public BusinessResult<TOut> ExecutePut<TOut>(string uri, string callerId, byte[] secret, Dictionary<string, string> parametresUri = null, Dictionary<string, string> headers = null)
        {
            return ExecuteRequest<EmptyBody, TOut>(HttpMethod.Put, uri, callerId, secret, new EmptyBody(), parametresUri, headers);
        }

        public BusinessResult ExecutePut<TIn>(string uri, TIn body, string callerId, byte[] secret, Dictionary<string, string> parametresUri = null, Dictionary<string, string> headers = null)
        {
            return ExecuteRequest<TIn, EmptyOut>(HttpMethod.Put, uri, callerId, secret, body, parametresUri, headers);
        }

        public BusinessResult<TOut> ExecutePut<TIn, TOut>(string uri, TIn body, string callerId, byte[] secret, Dictionary<string, string> parametresUri = null, Dictionary<string, string> headers = null)
        {
            return ExecuteRequest<TIn, TOut>(HttpMethod.Put, uri, callerId, secret, body, parametresUri, headers);
        }

        public BusinessResult ExecutePatch<TIn>(string uri, TIn body, string callerId, byte[] secret, Dictionary<string, string> parametresUri = null, Dictionary<string, string> headers = null, bool isJsonPatch = false)
        {
            // PATCH is built from its method name. With isJsonPatch set and a string body, the
            // string is sent unchanged as application/json-patch+json.
            return ExecuteRequest<TIn, EmptyOut>(new HttpMethod("PATCH"), uri, callerId, secret, body, parametresUri, headers, isJsonPatch);
        }

        public BusinessResult ExecuteDelete(string uri, string callerId, byte[] secret, Dictionary<string, string> parametresUri = null, Dictionary<string, string> headers = null)
        {
            return ExecuteRequest<EmptyBody, EmptyOut>(HttpMethod.Delete, uri, callerId, secret, new EmptyBody(), parametresUri, headers);
        }

        /// <summary>
        /// Returns requested data typed accordingly to <typeparamref name="TOut"/>.<br />
        /// Closes the HttpResponse no matter what type it is.
        /// </summary>
        /// <param name="parametresUri"> - Dictionary qui mappent l'URITemplate</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Need to handle any kind of exception and return custom type")]
        public BusinessResult<TOut> ExecuteRequest<TIn, TOut>(HttpMethod methode, string uri, string callerId, byte[] secret, TIn body, Dictionary<string, string> parametresUri = null, Dictionary<string, string> headers = null, bool isJsonPatch = false)
        {
            // A fresh result per call, so errors from the raw request are the only ones merged
            // into it.
            BusinessResult<TOut> br = new BusinessResult<TOut>();
            var responseBrJson = ExecuteRequest(methode, uri, callerId, secret, body, parametresUri, headers, isJsonPatch);
            // Copies the errors of the raw call, so a failed request returns those errors with
            // Value left at its default.
            br.Merge(responseBrJson);

            try
            {
                // Deserializes only on success. For example, a 404 leaves Value null, and with no
                // reader there is nothing to read.
                if (responseBrJson.IsSuccess && responseBrJson.Value != null)
                {
                    // EmptyOut callers do not need the body, so it is not read; the reader is
                    // still closed in the finally block.
                    if (typeof(TOut) != typeof(EmptyOut))
                    {
                        TOut result = JsonConvert.DeserializeObject<TOut>(responseBrJson.Value.ReadToEnd());
                        br.Value = result;
                    }
                }
            }
            finally
            {
                // Closes the reader in every case, including when JsonConvert throws, so the
                // caller never owns this stream. Any such JSON exception still propagates to the
                // caller.
                if (responseBrJson.Value != null)
                {
                    responseBrJson.Value.Close();
                }
            }

            return br;
        }

        /// <summary>
        /// Returns a StreaReader that can be used to read response data.<br />
        /// It is the caller responsibility to close this StreamReader.
        /// </summary>
        /// <param name="parametresUri"> - Dictionary qui mappent l'URITemplate</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Need to handle any kind of exception and return custom type")]
        public BusinessResult<StreamReader> ExecuteRequest<TIn>(HttpMethod methode, string uri, string callerId, byte[] secret, TIn body, Dictionary<string, string> parametresUri = null, Dictionary<string, string> headers = null, bool isJsonPatch = false)
        {
            BusinessResult<StreamReader> br = new BusinessResult<StreamReader>();

            // The URI stays relative. HttpClient resolves it against the BaseAddress that
            // BuildHttpClient set from the address provider.
            string uriFinal = string.Empty;
            if (parametresUri != null)
            {
                uriFinal = ConstruireUriAvecParametres(uri, parametresUri);
            }
            else
            {
                uriFinal = uri;
            }

            try
            {
                // The client, content and request are all disposed at the end of the call.
                // SendAsync without a completion option buffers the whole response body, so the
                // returned reader stays readable afterwards.
                using (HttpClient httpClient = BuildHttpClient(headers, callerId, secret))
                {
                    // A null content is allowed in a using statement and simply means a request
                    // without a body.
                    using (HttpContent httpContent = CreateHttpContent(body, isJsonPatch))
                    {
                        using (HttpRequestMessage httpReqMsg = new HttpRequestMessage(methode, uriFinal))
                        {
                            httpReqMsg.Content = httpContent;
                            // Blocks until the response is fully received. Transport failures come
                            // out as an AggregateException, which ManageException unwraps.
                            HttpResponseMessage httpResponse = httpClient.SendAsync(httpReqMsg).Result;
                            if (!httpResponse.IsSuccessStatusCode)
                            {
                                ManageErrorFromResponse(httpResponse, br);
                            }
                            else
                            {
                                // On success the body is wrapped in a reader; closing it is the
                                // responsibility of the caller or of the typed overload.
                                br.Value = new StreamReader(httpResponse.Content.ReadAsStreamAsync().Result);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, from sending, header validation or serialization, becomes an
                // error on br, so this method does not throw.
                ManageException(e, br);
            }

            return br;
        }

        public BusinessResult ExecuteDownloadFile(string url, string pathToDownload, INotificationProgression notification, long tailleFichierAttendu, string callerId, byte[] secret, Dictionary<string, string> parametresUri = null, Dictionary<string, string> headers = null)
        {
            // Blocks on the async download. Exceptions raised inside its try block are converted
            // to errors, so Result returns the BusinessResult.
            return ExecuteDownloadFileAsync(url, pathToDownload, notification, tailleFichierAttendu, callerId, secret, parametresUri, headers).Result;
        }

        private async Task<BusinessResult> ExecuteDownloadFileAsync(string url, string pathToDownload, INotificationProgression notification, long tailleFichierAttendu, string callerId, byte[] secret, Dictionary<string, string> parametresUri = null, Dictionary<string, string> headers = null)
        {
            // Errors from the file preparation and from the download all accumulate on this one
            // result.
            BusinessResult br = new BusinessResult();

            string uriFinal = string.Empty;
            if (parametresUri != null)
            {
                uriFinal = ConstruireUriAvecParametres(url, parametresUri);
            }
            else
            {
                uriFinal = url;
            }

            // On supprime le fichier de destination s'il existe deja
            br.Merge(FichierHelper.DeleteFile(pathToDownload));
            // Stops before any network call if the old file cannot be deleted, so a stale file is
            // never mixed with new data.
            if (!br.IsSuccess)
            {
                return br;
            }

            string directory = Path.GetDirectoryName(pathToDownload);
            // Creates the target directory first, because the FileStream below cannot create
            // missing folders.
            br.Merge(FichierHelper.CreateDirectory(directory));
            if (!br.IsSuccess)
            {
                return br;
            }

            try
            {
                using (var client = BuildHttpClient(headers, callerId, secret))
                {
                    // The timeout is a number of minutes from the platform settings and covers a
                    // long transfer. For example, a setting of 30 gives a 30 minute TimeSpan.
                    client.Timeout = new TimeSpan(0, FournisseurParametersPFI.GetTimeoutEchangesFichiersPFI(), 0);
                    if (notification != null)
                    {
                        // Starts the progress notification on a scale of 100, matching the
                        // percentages reported in the loop.
                        notification.OnStart(100);
                    }

                    // ResponseHeadersRead returns as soon as the headers arrive, so the body is
                    // streamed to disk instead of being buffered in memory.
                    using (var response = client.GetAsync(uriFinal, HttpCompletionOption.ResponseHeadersRead).Result)
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            ManageErrorFromResponse(response, br);
                        }
                        else
                        {
                            using (var contentStream = await response.Content.ReadAsStreamAsync())
                            {
                                using (var fileStream = new FileStream(pathToDownload, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None, 8192, true)) // 8192 -> set to default value: https://learn.microsoft.com/en-us/dotnet/api/system.io.filestream.-ctor?view=net-8.0#system-io-filestream-ctor(system-string-system-io-filemode-system-io-fileaccess-system-io-fileshare-system-int32-system-boolean)
                                {
                                    // Holds the running byte count for the percentage, and the
                                    // number of chunks written, which is used to pace the
                                    // notifications.
                                    long totalReadOctets = 0;
                                    long nbreTestsLecture = 0;
                                    byte[] buffer = new byte[8192]; // 8192 -> set to default value: https://learn.microsoft.com/en-us/dotnet/api/system.io.filestream.-ctor?view=net-8.0#system-io-filestream-ctor(system-string-system-io-filemode-system-io-fileaccess-system-io-fileshare-system-int32-system-boolean)
                                    bool keepReading = true;

                                    do
                                    {
                                        // Each read is run on the thread pool and waited for. The
                                        // call returns between 1 and 8192 bytes, or 0 at the end
                                        // of the stream.
                                        var secondTask = Task.Run(() => contentStream.ReadAsync(buffer, 0, buffer.Length));
                                        secondTask.Wait();
                                        int read = secondTask.Result;

                                        // A zero-byte read is the only exit from the loop, and it
                                        // means the whole body has been received.
                                        if (read == 0)
                                        {
                                            keepReading = false;
                                        }
                                        else
                                        {
                                            // Writes only the bytes just read, since the final
                                            // chunk is usually shorter than the buffer.
                                            var t = Task.Run(() => fileStream.WriteAsync(buffer, 0, read));
                                            t.Wait();
                                            totalReadOctets += read;
                                            nbreTestsLecture++;
                                            // Reports progress every 200 chunks, at most 200 ×
                                            // 8192 = 1,638,400 bytes, instead of after every
                                            // write.
                                            if ((nbreTestsLecture % 200) == 0)
                                            {
                                                // Integer percentage from the expected size: for
                                                // example, 1,638,400 bytes read out of 16,384,000
                                                // expected gives 10.
                                                int pourcentage = Convert.ToInt32((totalReadOctets * 100) / tailleFichierAttendu);
                                                if (notification != null)
                                                {
                                                    notification.OnProgress(pourcentage);
                                                }
                                            }
                                        }
                                    }
                                    while (keepReading);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Network, timeout and disk errors become errors on br. The partly written file is
                // left in place.
                ManageException(e, br);
            }

            return br;
        }

        public BusinessResult ExecuteUploadFile(string url, string file, INotificationProgression notificationProgression, string callerId, byte[] secret, Dictionary<string, string> headers = null)
        {
            BusinessResult br = new BusinessResult();

            // An empty or null URL is reported as error kind 1 without creating a client.
            if (!string.IsNullOrEmpty(url))
            {
                try
                {
                    // Passing false stops RequestContentSHA256Handler from reading the whole file
                    // into a byte array to hash it. The request is still HMAC-signed by the inner
                    // handler.
                    using (var client = BuildHttpClient(headers, callerId, secret, false))
                    {
                        client.Timeout = new TimeSpan(0, FournisseurParametersPFI.GetTimeoutEchangesFichiersPFI(), 0);
                        // Opening the file can throw, for example when it is missing, and the
                        // catch below turns that into an OtherError.
                        using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                        {
                            // The file stream is sent as the POST body, with the notification
                            // object passed to the content for progress reporting.
                            var content = new ProgressableStreamContent(stream, notificationProgression);
                            var response = client.PostAsync(url, content).Result;

                            // A successful upload adds nothing to br; only failure statuses are
                            // mapped to errors.
                            if (!response.IsSuccessStatusCode)
                            {
                                ManageErrorFromResponse(response, br);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    ManageException(e, br);
                }
            }
            else
            {
                // Error kind 1 with a fixed message, used only when no URL is given.
                br.AddError(
                        1,
                        "url non renseignée");
            }

            return br;
        }

        #endregion
    }
}
