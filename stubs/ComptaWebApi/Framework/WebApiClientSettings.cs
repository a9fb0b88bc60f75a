// Stand-in for the suite's web API client framework (Lanlavik.Compta.Framework.Configuration), an
// outside library that no package registry serves: the address of a web API (scheme, host, port,
// path template, version) and the headers sent with each request.
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Framework.Configuration.Domain.Settings.WebAPI
{
    /// <summary>
    /// Adresse et en-têtes d'une API web. Le gabarit de chemin accepte les marqueurs {access}, {area},
    /// {domain} et {version} ; l'adresse de base se termine toujours par '/'.
    /// </summary>
    public class WebApiClientSettings
    {
        /// <summary>Gabarit de chemin utilisé quand aucun n'est donné.</summary>
        public const string PathTemplateParDefaut = "{area}/api/v{version}/";

        public string Scheme { get; set; } = Uri.UriSchemeHttps;

        public string Host { get; set; }

        public int Port { get; set; } = 443;

        public string Access { get; set; }

        public string Area { get; set; }

        public string Domain { get; set; }

        public string PathTemplate { get; set; }

        public int Version { get; set; } = 1;

        public Dictionary<string, string> Headers { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Adresse de base de l'API : schéma, hôte, port et chemin du gabarit.
        /// </summary>
        public string ProvideBaseUrl()
        {
            if (string.IsNullOrEmpty(Host))
            {
                throw new InvalidOperationException("L'adresse de l'API web n'est pas paramétrée (hôte absent).");
            }

            string chemin = (string.IsNullOrEmpty(PathTemplate) ? PathTemplateParDefaut : PathTemplate)
                .Replace("{access}", Access ?? string.Empty)
                .Replace("{area}", Area ?? string.Empty)
                .Replace("{domain}", Domain ?? string.Empty)
                .Replace("{version}", Version.ToString(System.Globalization.CultureInfo.InvariantCulture))
                .Replace("//", "/")
                .TrimStart('/');
            if (!chemin.EndsWith("/", StringComparison.Ordinal))
            {
                chemin += "/";
            }

            return new UriBuilder(Scheme, Host, Port).Uri.GetLeftPart(UriPartial.Authority) + "/" + chemin;
        }

        /// <summary>
        /// Adresse d'une ressource de l'API, relative à l'adresse de base.
        /// </summary>
        public Uri ProvideUri(string path)
        {
            return new Uri(new Uri(ProvideBaseUrl()), (path ?? string.Empty).TrimStart('/'));
        }
    }
}
