/*
 * Wraps an HttpClient to call a JSON web API and reports each outcome as a BusinessResult instead
 * of through exceptions. Construction adds the configured headers and a User-Agent to the client's
 * default headers, so every later request carries them. The Post, Get, Put and Delete methods send
 * the request, and most then pass the response to TraiterHttpReponse. That method records an error
 * for an unexpected status code and converts a 200 or 201 body through ConvertirReponse. Overloads
 * that take a dictionary first append a query string with CompleterUrl, and Dispose releases the
 * client, including one supplied by the caller.
 */
namespace Lanlavik.Compta.ComptaGenerale.MigrationVersWeb.Connecteur
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Data;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Text;
    using System.Threading.Tasks;
    using Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI;

    public class ConnecteurComptaWeb : IConnecteurComptaWeb, System.IDisposable
    {
        /// <summary>
        /// Creates its own HttpClient, which Dispose later releases.
        /// </summary>
        public ConnecteurComptaWeb(WebApiClientSettings configuration)
        {
            _httpClient = new System.Net.Http.HttpClient();
            InitializeHttpClient(configuration);
        }

        /// <summary>
        /// Configures the supplied client's default headers in place, so anyone else holding the
        /// same client also sends them. Dispose disposes this client too, so the caller gives up
        /// ownership of it.
        /// </summary>
        public ConnecteurComptaWeb(WebApiClientSettings configuration, HttpClient client)
        {
            _httpClient = client;
            InitializeHttpClient(configuration);
        }

        /// <summary>
        /// Must run once per client: a second call would add every configured header and the
        /// User-Agent value again.
        /// </summary>
        void InitializeHttpClient(WebApiClientSettings configuration)
        {
            // DefaultRequestHeaders.Add throws InvalidOperationException for content header names
            // such as Content-Type, so such entries cannot be set through the configuration.
            foreach (var header in configuration.Headers)
            {
                _httpClient.DefaultRequestHeaders.Add(header.Key, header.Value);
            }

            // Builds "ConnecteurComptaWeb/<formatted version> (LANLAVIK)". ParseAdd throws if the
            // combined text is not a valid user-agent value.
            _httpClient.DefaultRequestHeaders.UserAgent.ParseAdd($"{APPLI_POUR_USER_AGENT}/{Lanlavik.Compta.Common.COVersionHelper.ObtenirVersionTortaliaFormatee()} {COMMENT_POUR_USER_AGENT}");
        }

        /// <summary>
        /// Sends content as a UTF-8 JSON body. Both 200 and 201 count as success, and for either
        /// one the body is converted into Value.
        /// </summary>
        public async Task<BusinessResult<T>> PostAsync<T>(string url, string content)
        {
            var brRetour = new BusinessResult<T>();
            try
            {
                var contenuHttp = new StringContent(content, Encoding.UTF8, "application/json");

                var reponseHttp = await _httpClient.PostAsync(url, contenuHttp).ConfigureAwait(false);
                await TraiterHttpReponse(reponseHttp, brRetour, new List<HttpStatusCode>() { HttpStatusCode.OK, HttpStatusCode.Created }, url);
            }
            catch (HttpRequestException ex)
            {
                // Only HttpRequestException becomes an error in the result. Other exceptions reach
                // the caller, such as a Json.NET conversion failure or the TaskCanceledException
                // that HttpClient raises on timeout.
                brRetour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert,
                    "MigrationsVersWeb.ApiConnectManager.ErreurWebExceptionUrl",
                    ex.Message, url);
            }

            return brRetour;
        }

        /// <summary>
        /// Any status other than 200 adds an error. Value stays default(T) unless the status is
        /// 201, whose body is still converted.
        /// </summary>
        public async Task<BusinessResult<T>> GetAsync<T>(string url)
        {
            var brRetour = new BusinessResult<T>();
            try
            {
                var response = await _httpClient.GetAsync(url).ConfigureAwait(false);
                await TraiterHttpReponse(response, brRetour, new List<HttpStatusCode>() { HttpStatusCode.OK }, url);
            }
            catch (HttpRequestException ex)
            {
                brRetour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert, "MigrationsVersWeb.ApiConnectManager.ErreurWebExceptionUrl", ex.Message, url);
            }

            return brRetour;
        }

        /// <summary>
        /// Appends the encoded parameters before delegating; for example, "comptes" with {"code":
        /// "a b"} is requested as "comptes?code=a+b".
        /// </summary>
        public async Task<BusinessResult<T>> GetAsync<T>(string url, Dictionary<string, string> queryParams)
        {
            url = await CompleterUrl(url, queryParams);

            return await GetAsync<T>(url).ConfigureAwait(false);
        }

        /// <summary>
        /// Unlike the non-generic overload, reads the 200 body into Value.
        /// </summary>
        public async Task<BusinessResult<T>> PutAsync<T>(string url, string content)
        {
            var brRetour = new BusinessResult<T>();
            try
            {
                var contenuHttp = new StringContent(content, Encoding.UTF8, "application/json");

                var reponseHttp = await _httpClient.PutAsync(url, contenuHttp).ConfigureAwait(false);
                await TraiterHttpReponse(reponseHttp, brRetour, new List<HttpStatusCode>() { HttpStatusCode.OK }, url);
            }
            catch (HttpRequestException ex)
            {
                brRetour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert,
                    "MigrationsVersWeb.ApiConnectManager.ErreurWebExceptionUrl",
                    ex.Message, url);
            }

            return brRetour;
        }

        /// <summary>
        /// Checks only for 200 and never reads the body, so a body the API returns cannot cause a
        /// conversion error here.
        /// </summary>
        public async Task<BusinessResult> PutAsync(string url, string content)
        {
            var brRetour = new BusinessResult();
            try
            {
                var contenuHttp = new StringContent(content, Encoding.UTF8, "application/json");

                var reponseHttp = await _httpClient.PutAsync(url, contenuHttp).ConfigureAwait(false);
                if (reponseHttp.StatusCode != HttpStatusCode.OK)
                {
                    brRetour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert, "MigrationsVersWeb.ApiConnectManager.ErreurStatusCode", url, reponseHttp.StatusCode);
                }
            }
            catch (HttpRequestException ex)
            {
                brRetour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert, "MigrationsVersWeb.ApiConnectManager.ErreurWebExceptionUrl", ex.Message, url);
            }

            return brRetour;
        }

        /// <summary>
        /// Only 200 is accepted, so a 204 No Content reply is recorded as an error.
        /// </summary>
        public async Task<BusinessResult<T>> DeleteAsync<T>(string url)
        {
            var brRetour = new BusinessResult<T>();
            try
            {
                var reponseHttp = await _httpClient.DeleteAsync(url).ConfigureAwait(false);
                await TraiterHttpReponse(reponseHttp, brRetour, new List<HttpStatusCode>() { HttpStatusCode.OK }, url);
            }
            catch (HttpRequestException ex)
            {
                brRetour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert, "MigrationsVersWeb.ApiConnectManager.ErreurWebExceptionUrl", ex.Message, url);
            }

            return brRetour;
        }

        public async Task<BusinessResult<List<T>>> GetAsyncList<T>(string url)
        {
            var brRetour = new BusinessResult<List<T>>();
            // Starts with an empty list so callers get a non-null Value even after a status or
            // transport error.
            brRetour.Value = new List<T>();
            try
            {
                var response = await _httpClient.GetAsync(url).ConfigureAwait(false);
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    brRetour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert, "MigrationsVersWeb.ApiConnectManager.ErreurStatusCode", url, response.StatusCode);
                    // Returns before the body is read, so an error body is never parsed as a list.
                    return brRetour;
                }

                // The body must be a JSON array. It is parsed as a sequence and then copied into a
                // List.
                var enceintes = JsonConvert.DeserializeObject<IEnumerable<T>>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));

                brRetour.Value = enceintes.ToList();
            }
            catch (HttpRequestException ex)
            {
                brRetour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert, "MigrationsVersWeb.ApiConnectManager.ErreurWebExceptionUrl", ex.Message, url);
            }

            return brRetour;
        }

        public async Task<BusinessResult<List<T>>> GetAsyncList<T>(string url, Dictionary<string, string> queryParams)
        {
            url = await CompleterUrl(url, queryParams);

            return await GetAsyncList<T>(url).ConfigureAwait(false);
        }

        /// <summary>
        /// Accepts 204 without an error. In that case Value stays default(T), because only 200 and
        /// 201 bodies are read.
        /// </summary>
        public async Task<BusinessResult<T>> GetAsyncContentOrNot<T>(string url)
        {
            var brRetour = new BusinessResult<T>();
            try
            {
                var response = await _httpClient.GetAsync(url).ConfigureAwait(false);
                await TraiterHttpReponse(response, brRetour, new List<HttpStatusCode>() { HttpStatusCode.OK, HttpStatusCode.NoContent }, url);
            }
            catch (HttpRequestException ex)
            {
                brRetour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert, "MigrationsVersWeb.ApiConnectManager.ErreurWebExceptionUrl", ex.Message, url);
            }

            return brRetour;
        }

        public async Task<BusinessResult<T>> GetAsyncContentOrNot<T>(string url, Dictionary<string, string> queryParams)
        {
            url = await CompleterUrl(url, queryParams);

            return await GetAsyncContentOrNot<T>(url).ConfigureAwait(false);
        }

        /// <summary>
        /// When T is string, the raw body is returned unparsed, so a JSON string body keeps its
        /// surrounding quotes. Every other type goes through Json.NET.
        /// </summary>
        T ConvertirReponse<T>(string reponse)
        {
            if (typeof(T) == typeof(string))
            {
                return (T)(object)reponse;
            }

            return JsonConvert.DeserializeObject<T>(reponse);
        }

        /// <summary>
        /// queryParams must be non-null because Count is read directly, and an empty dictionary
        /// returns url unchanged. The separator is '&amp;' when url already contains '?', otherwise
        /// '?'. FormUrlEncodedContent escapes keys and values and joins the pairs with '&amp;', so
        /// "a?x=1" with {"b": "c d"} gives "a?x=1&amp;b=c+d".
        /// </summary>
        private async Task<string> CompleterUrl(string url, Dictionary<string, string> queryParams)
        {
            var newUrl = new StringBuilder(url);
            if (queryParams.Count > 0)
            {
                var paramStart = url.Contains("?") ? "&" : "?";
                newUrl.Append(paramStart);

                var formContent = new FormUrlEncodedContent(queryParams);
                var newQueryParams = await formContent.ReadAsStringAsync();
                newUrl.Append(newQueryParams);
            }
            return newUrl.ToString();
        }

        /// <summary>
        /// Two independent checks run here. The allowed-status list decides whether an error is
        /// added, while the body is read only for 200 or 201. As a result, a 201 on a GET adds an
        /// error yet still fills Value, and an allowed 204 leaves Value at default(T).
        /// </summary>
        private async Task TraiterHttpReponse<T>(HttpResponseMessage response, BusinessResult<T> brRetour, List<HttpStatusCode> statusCodes, string url)
        {
            if (!statusCodes.Contains(response.StatusCode))
            {
                brRetour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert,
                    "MigrationsVersWeb.ApiConnectManager.ErreurStatusCode",
                    url, response.StatusCode);
            }

            if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Created)
            {
                if (response.Content != null)
                {
                    var contenu = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var obj = ConvertirReponse<T>(contenu);
                    brRetour.Value = obj;
                }
            }
        }

        #region IDisposable Support
        /// <summary>
        /// Virtual so that a subclass can release its own resources and then call this method. With
        /// disposing false nothing is released, since the only resource held is the managed client.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _httpClient?.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // No finalizer is declared in this class; the call stops a subclass finalizer from
            // running after explicit disposal.
            System.GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Shared by every request, with default headers set once at construction.
        /// </summary>
        private readonly System.Net.Http.HttpClient _httpClient;

        /// <summary>
        /// Joined with the formatted version and COMMENT_POUR_USER_AGENT into the User-Agent value.
        /// Any change must keep that combined text acceptable to ParseAdd.
        /// </summary>
        public static readonly string APPLI_POUR_USER_AGENT = "ConnecteurComptaWeb";
        public static readonly string COMMENT_POUR_USER_AGENT = "(LANLAVIK)";
    }
}
