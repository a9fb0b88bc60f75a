// Stand-in for the suite's web API client framework (Lanlavik.Compta.Framework.WebAPI), an outside
// library that no package registry serves: the HTTP client that the typed clients (fixed assets,
// accounting files) build on. It sends JSON requests to the address of its settings, with their
// headers, and reads JSON answers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Lanlavik.Compta.Framework.Concepts.Logging;
using Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI;
using Lanlavik.Compta.Framework.Domain.ObjectValues;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Lanlavik.Compta.Framework.WebAPI.Client
{
    /// <summary>
    /// Client HTTP d'une API web : requêtes et réponses en JSON (noms en camelCase).
    /// </summary>
    public abstract class WebApiClientBase : IDisposable
    {
        private static readonly JsonSerializerSettings _jsonSettings = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            NullValueHandling = NullValueHandling.Ignore
        };

        private readonly HttpClient _httpClient;

        protected WebApiClientBase(WebApiClientSettings settings, ILoggerService logger)
        {
            Settings = settings ?? throw new ArgumentNullException(nameof(settings));
            Logger = logger;
            _httpClient = new HttpClient();
            foreach (var header in settings.Headers ?? new Dictionary<string, string>())
            {
                _httpClient.DefaultRequestHeaders.TryAddWithoutValidation(header.Key, header.Value);
            }
        }

        public WebApiClientSettings Settings { get; }

        protected ILoggerService Logger { get; }

        /// <summary>
        /// Envoie la requête et lit la réponse ; un statut d'échec lève une <see cref="WebApiClientException"/>.
        /// </summary>
        protected async Task<TResponse> SendAsync<TResponse>(HttpMethod method, string path, object body)
        {
            using (HttpResponseMessage response = await EnvoyerAsync(method, path, body).ConfigureAwait(false))
            {
                string contenu = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    throw CreerErreur(response.StatusCode, path, contenu);
                }

                if (string.IsNullOrWhiteSpace(contenu) || response.StatusCode == HttpStatusCode.NoContent)
                {
                    return default(TResponse);
                }

                return JsonConvert.DeserializeObject<TResponse>(contenu, _jsonSettings);
            }
        }

        /// <summary>
        /// Envoie la requête ; un statut d'échec donne un résultat en erreur portant le texte de la réponse.
        /// </summary>
        protected async Task<TaskResult> SendForResultAsync(HttpMethod method, string path, object body)
        {
            var result = new TaskResult();
            using (HttpResponseMessage response = await EnvoyerAsync(method, path, body).ConfigureAwait(false))
            {
                if (!response.IsSuccessStatusCode)
                {
                    string contenu = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    result.AddError(((int)response.StatusCode).ToString(System.Globalization.CultureInfo.InvariantCulture),
                        string.IsNullOrWhiteSpace(contenu) ? string.Format("{0} {1} : {2}", method, path, response.StatusCode) : contenu);
                }
            }
            return result;
        }

        /// <summary>
        /// Chemin complété de ses paramètres de requête.
        /// </summary>
        protected static string AvecParametres(string path, IDictionary<string, string> parametres)
        {
            if (parametres == null || parametres.Count == 0)
            {
                return path;
            }

            string requete = string.Join("&", parametres.Where(p => p.Value != null).Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
            return path + (path.Contains("?") ? "&" : "?") + requete;
        }

        /// <summary>
        /// Erreur levée pour une réponse en échec.
        /// </summary>
        protected virtual Exception CreerErreur(HttpStatusCode statut, string path, string contenu)
        {
            return new WebApiClientException(statut, path, contenu);
        }

        private async Task<HttpResponseMessage> EnvoyerAsync(HttpMethod method, string path, object body)
        {
            Uri uri = Settings.ProvideUri(path);
            var request = new HttpRequestMessage(method, uri);
            if (body != null)
            {
                request.Content = new StringContent(JsonConvert.SerializeObject(body, _jsonSettings), Encoding.UTF8, "application/json");
            }

            Logger?.LogHttpRequest(new HttpRequestLogging { HttpMethod = method.Method, HttpPath = uri.AbsolutePath });
            HttpResponseMessage response = await _httpClient.SendAsync(request).ConfigureAwait(false);
            Logger?.LogHttpResponse(new HttpResponseLogging { HttpPath = uri.AbsolutePath, HttpStatusCode = response.StatusCode });
            return response;
        }

        public void Dispose()
        {
            _httpClient.Dispose();
        }
    }
}
