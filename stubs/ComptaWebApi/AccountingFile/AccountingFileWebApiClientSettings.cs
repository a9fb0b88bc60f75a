// Stand-in for the accounting-file web API client (Lanlavik.Compta.AccountingFile.WebAPI.Client), an
// outside library that no package registry serves: the address and headers of the accounting-file
// API.
using Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI;

namespace Lanlavik.Compta.AccountingFile.WebAPI.Client.Settings
{
    /// <summary>
    /// Adresse et en-têtes de l'API des dossiers comptables.
    /// </summary>
    public class AccountingFileWebApiClientSettings : WebApiClientSettings
    {
    }
}
