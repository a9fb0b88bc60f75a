using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Utilitaires de construction des requêtes vers les webapi.
    /// </summary>
    public static class RequeteWebApiHelper
    {
        /// <summary>
        /// Combine l'url du serveur et un chemin relatif en une seule url, avec un seul séparateur entre les deux.
        /// </summary>
        /// <param name="urlSite">Url du serveur.</param>
        /// <param name="cheminRelatif">Chemin relatif (avec ses paramètres éventuels).</param>
        /// <returns>L'url complète.</returns>
        public static string CombineUriToString(string urlSite, string cheminRelatif)
        {
            if (string.IsNullOrEmpty(urlSite))
            {
                return cheminRelatif;
            }

            if (string.IsNullOrEmpty(cheminRelatif))
            {
                return urlSite;
            }

            return urlSite.TrimEnd('/') + "/" + cheminRelatif.TrimStart('/');
        }
    }
}
