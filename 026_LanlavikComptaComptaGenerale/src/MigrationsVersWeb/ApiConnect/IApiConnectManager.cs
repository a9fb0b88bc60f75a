/*
 * Connection contract for the web API. Connexion reports a boolean outcome, and the current auth
 * token, refresh token and authentication context are exposed.
 */
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Authentification;
using Lanlavik.Data;
using System.Threading.Tasks;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect
{
    public interface IApiConnectManager
    {
        string AuthToken { get; }
        string RefreshToken { get; }
        Task<BusinessResult<bool>> Connexion();
        Task Deconnexion();
        AuthentificationContext Context();
    }
}
