// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.WebAPI.Client), an outside
// library that no package registry serves: the address and headers of the fixed-asset API.
using Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI;

namespace Lanlavik.Compta.FixedAssets.WebAPI.Client.Settings
{
    /// <summary>
    /// Adresse et en-têtes de l'API des immobilisations.
    /// </summary>
    public class FixedAssetsWebApiClientSettings : WebApiClientSettings
    {
    }
}
