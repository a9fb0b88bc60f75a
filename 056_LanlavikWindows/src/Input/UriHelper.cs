namespace Lanlavik.Windows.Input
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    using Lanlavik.Windows.Host;

    /// <summary>
    /// Reconnaissance et ouverture des adresses web saisies dans les textes.
    /// <para>Une adresse "balisée" est écrite entre chevrons, comme le recommande la RFC 3986 pour les adresses citées
    /// dans un texte : <c>&lt;http://www.exemple.fr&gt;</c>.</para>
    /// </summary>
    public static class UriHelper
    {
        private static readonly Regex _motsEtUrisBalisees = new Regex(@"<[^<>\s]+>|\S+", RegexOptions.CultureInvariant);

        private static readonly string[] _schemasReconnus = { Uri.UriSchemeHttp, Uri.UriSchemeHttps, Uri.UriSchemeFtp, Uri.UriSchemeMailto };

        /// <summary>
        /// Indique si le texte est une adresse web : une adresse absolue http, https, ftp ou mailto, ou une adresse
        /// commençant par "www.".
        /// </summary>
        public static bool EstUri(string texte)
        {
            return ObtenirUri(texte) != null;
        }

        /// <summary>
        /// Indique si le texte est une adresse web balisée (entre chevrons).
        /// </summary>
        public static bool EstUriBalisee(string texte)
        {
            return texte != null && texte.Length > 2 && texte[0] == '<' && texte[texte.Length - 1] == '>'
                && EstUri(texte.Substring(1, texte.Length - 2));
        }

        /// <summary>
        /// Retourne l'adresse contenue dans une adresse balisée, ou le texte lui-même.
        /// </summary>
        public static string ExtraireUri(string texte)
        {
            return EstUriBalisee(texte) ? texte.Substring(1, texte.Length - 2) : texte;
        }

        /// <summary>
        /// Découpe le texte en mots (séparés par des blancs), les adresses balisées formant chacune un mot.
        /// </summary>
        public static IEnumerable<string> ObtenirMotsEtUrisBalisees(string texte)
        {
            if (string.IsNullOrEmpty(texte))
            {
                yield break;
            }

            foreach (Match match in _motsEtUrisBalisees.Matches(texte))
            {
                yield return match.Value;
            }
        }

        /// <summary>
        /// Ouvre l'adresse dans le navigateur par défaut ; une adresse "www." est ouverte en http.
        /// </summary>
        /// <exception cref="ArgumentException">Le texte n'est pas une adresse web.</exception>
        public static void OuvrirNavigateur(string texte)
        {
            Uri uri = ObtenirUri(texte);
            if (uri == null)
            {
                throw new ArgumentException(string.Format("'{0}' n'est pas une adresse web.", texte), "texte");
            }

            BrowserLauncher.OpenUriWithDefaultBrowser(uri);
        }

        private static Uri ObtenirUri(string texte)
        {
            if (string.IsNullOrWhiteSpace(texte))
            {
                return null;
            }

            string adresse = texte.Trim();
            if (adresse.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
            {
                adresse = Uri.UriSchemeHttp + Uri.SchemeDelimiter + adresse;
            }

            Uri uri;
            if (Uri.TryCreate(adresse, UriKind.Absolute, out uri) && Array.IndexOf(_schemasReconnus, uri.Scheme) >= 0)
            {
                return uri;
            }

            return null;
        }
    }
}
