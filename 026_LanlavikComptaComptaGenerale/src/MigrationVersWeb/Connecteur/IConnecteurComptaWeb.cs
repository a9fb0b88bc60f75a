/*
 * Declares an asynchronous web connector contract. Each method takes a url string and returns a
 * Task wrapping a BusinessResult, typed by T where a response body is expected. PUT and POST take
 * their payload as a ready-made string, so callers serialize before calling.
 */
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Authentification;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ConfigHttp;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Subventions;
using System.Threading.Tasks;

namespace Lanlavik.Compta.ComptaGenerale.MigrationVersWeb.Connecteur
{
    public interface IConnecteurComptaWeb
    {
        Task<BusinessResult<T>> PutAsync<T>(string url, string content);
        /// <summary>
        /// This non-generic overload returns a plain BusinessResult, for callers that need only
        /// success or failure and no response body.
        /// </summary>
        Task<BusinessResult> PutAsync(string url, string content);
        Task<BusinessResult<T>> DeleteAsync<T>(string url);
        Task<BusinessResult<System.Collections.Generic.List<T>>> GetAsyncList<T>(string url);
        /// <summary>
        /// Same as the previous overload, with an added dictionary of query parameters keyed by
        /// name.
        /// </summary>
        Task<BusinessResult<System.Collections.Generic.List<T>>> GetAsyncList<T>(string url, System.Collections.Generic.Dictionary<string, string> queryParams);
        Task<BusinessResult<T>> GetAsyncContentOrNot<T>(string url);
        Task<BusinessResult<T>> GetAsyncContentOrNot<T>(string url, System.Collections.Generic.Dictionary<string, string> queryParams);
        Task<BusinessResult<T>> PostAsync<T>(string url, string content);
        Task<BusinessResult<T>> GetAsync<T>(string url);
        Task<BusinessResult<T>> GetAsync<T>(string url, System.Collections.Generic.Dictionary<string, string> queryParams);
    }
}
