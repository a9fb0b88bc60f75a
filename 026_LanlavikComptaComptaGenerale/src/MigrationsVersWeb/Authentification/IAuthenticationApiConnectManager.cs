/*
 * Extends the API connection contract with Sync, which takes an accounting file id and reports a
 * boolean outcome.
 */
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using Lanlavik.Data;
using System;
using System.Threading.Tasks;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Authentification
{
    public interface IAuthenticationApiConnectManager : IApiConnectManager
    {
        Task<BusinessResult<bool>> Sync(Guid accountingFileId);
    }
}
