/*
 * Calls the authentication web API with JSON bodies. Each public method builds a request object
 * from its identifiers, picks a fixed relative path and passes both to Post or Put. Those send the
 * request with the settings' extra headers to the URI the settings derive from the path, then
 * parse the JSON reply into an AuthenticateResponse. Creating a domain and authenticating use
 * POST, while updating uses PUT on the same path as creation. The only shared state is the
 * settings object given at construction, which is read on every call.
 */
using Lanlavik.Compta.Authenticate.Api.WebApiClient.Services;
using Lanlavik.Compta.Authenticate.Api.WebApiClient.Settings;
using Co.Authentication.Domain.Requests;
using Co.Authentication.Domain.Responses;
using Newtonsoft.Json;
using System.Net;
using System.Net.Http;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Authentification
{
    public class AuthenticationWebApiClient : IAuthenticationWebApiClient
    {
        /// <summary>
        /// Supplies both the extra headers and the mapping from relative path to full URI for every
        /// request.
        /// </summary>
        protected readonly AuthenticateWebApiClientSettings settings;

        public AuthenticationWebApiClient(AuthenticateWebApiClientSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Serializes data to JSON, sends it as the body of a POST and deserializes the reply text
        /// into U; each call uses its own new WebClient.
        /// </summary>
        protected virtual U Post<T, U>(string path, T data)
        {
            WebClient webClient = new WebClient();
            webClient.Encoding = Encoding.UTF8;
            webClient.Headers.Add("Content-Type", "application/json");
            foreach (var couple in settings.Headers)
            {
                webClient.Headers.Add(couple.Key, couple.Value);
            }
            // UploadString with no method argument sends a POST and returns the response body as a
            // string.
            string dataReponseJson = webClient.UploadString(settings.ProvideUri(path), JsonConvert.SerializeObject(data));
            U reponse = JsonConvert.DeserializeObject<U>(dataReponseJson);
            webClient.Dispose();

            return reponse;
        }
        protected virtual U Put<T, U>(string path, T data)
        {
            WebClient webClient = new WebClient();
            webClient.Encoding = Encoding.UTF8;
            webClient.Headers.Add("Content-Type", "application/json");
            foreach (var couple in settings.Headers)
            {
                webClient.Headers.Add(couple.Key, couple.Value);
            }
            // Same sequence as Post, except the method name overrides the default so the body goes
            // out as a PUT.
            string dataReponseJson = webClient.UploadString(settings.ProvideUri(path), HttpMethod.Put.Method, JsonConvert.SerializeObject(data));
            U reponse = JsonConvert.DeserializeObject<U>(dataReponseJson);
            webClient.Dispose();

            return reponse;
        }

        public AuthenticateResponse CreateDomain(string domainId, string clientId)
        {
            string path = "is-co/api/internal/authentication/v1/authentication/domain";
            InitializeRequestEncoded requestData = new InitializeRequestEncoded()
            {
                DomainId = domainId,
                ClientId = clientId,
            };
		    return this.Post<InitializeRequestEncoded, AuthenticateResponse>(path, requestData);
        }

        /// <summary>
        /// Targets the same path as CreateDomain but sends PUT, and adds the accounting file id to
        /// the two domain identifiers.
        /// </summary>
        public AuthenticateResponse UpdateDomain(string domainId, string clientId, string accountingFileId)
        {
            string path = "is-co/api/internal/authentication/v1/authentication/domain";
            AuthenticateRequestEncoded requestData = new AuthenticateRequestEncoded()
            {
                DomainId = domainId,
                ClientId = clientId,
                AccountingFileId = accountingFileId,
            };
            return this.Put<AuthenticateRequestEncoded, AuthenticateResponse>(path, requestData);
        }

        /// <summary>
        /// Uses the longer path ending in authenticate and the same request type as UpdateDomain.
        /// </summary>
        public AuthenticateResponse Authenticate(string domainId, string clientId, string accountingFileId)
        {
            string path = "is-co/api/internal/authentication/v1/authentication/domain/authenticate";
            AuthenticateRequestEncoded requestData = new AuthenticateRequestEncoded()
            {
                DomainId = domainId,
                ClientId = clientId,
                AccountingFileId = accountingFileId,
            };
            return this.Post<AuthenticateRequestEncoded, AuthenticateResponse>(path, requestData);
        }
    }
}
