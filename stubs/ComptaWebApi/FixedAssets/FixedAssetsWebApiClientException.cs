// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.WebAPI.Client), an outside
// library that no package registry serves: the error of a call that the fixed-asset API refused.
using System.Net;
using Lanlavik.Compta.Framework.WebAPI.Client;

namespace Lanlavik.Compta.FixedAssets.WebAPI.Client.Exceptions
{
    /// <summary>
    /// Réponse en échec de l'API des immobilisations.
    /// </summary>
    public class FixedAssetsWebApiClientException : WebApiClientException
    {
        public FixedAssetsWebApiClientException(HttpStatusCode statusCode, string path, string content)
            : base(statusCode, path, content)
        {
        }
    }
}
