using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Lanlavik.Progiciel.Windows.Host
{
    /// <summary>
    /// Ouverture des pages web de l'application : dans un <see cref="WebInteropForm"/>, ou dans le navigateur du poste.
    /// </summary>
    public static class WebPageHelper
    {
        /// <summary>
        /// Prépare une page de titre donné, sur le site d'adresse donnée (sans adresse, la sous-page est l'adresse
        /// de la page).
        /// </summary>
        public static WebInteropPageBuilder GetWebInteropPageBuilder(string titre, string urlBase = null)
        {
            return new WebInteropPageBuilder(titre, urlBase);
        }

        /// <summary>
        /// Ouvre la sous-page avec ses paramètres ; retourne le formulaire qui l'affiche.
        /// </summary>
        public static WebInteropForm ShowPage(string sousPage, Dictionary<string, string> parametres, string titre)
        {
            return GetWebInteropPageBuilder(titre).UseParams(parametres).UseSubPage(sousPage).Show();
        }

        /// <summary>
        /// Ouvre la sous-page du site d'adresse donnée avec ses paramètres ; retourne le formulaire qui l'affiche.
        /// </summary>
        public static WebInteropForm ShowPage(string urlBase, string sousPage, Dictionary<string, string> parametres, string titre)
        {
            return GetWebInteropPageBuilder(titre, urlBase).UseParams(parametres).UseSubPage(sousPage).Show();
        }

        /// <summary>
        /// Ouvre la sous-page du site dans le navigateur du poste, ses paramètres passés dans l'adresse (le navigateur
        /// affiche le titre de la page elle-même).
        /// </summary>
        public static void ShowPageExternal(string urlBase, string sousPage, Dictionary<string, string> parametres, string titre = null)
        {
            string adresse = WebInteropPageBuilder.ConstruireAdresse(urlBase, sousPage);
            if (parametres != null && parametres.Count > 0)
            {
                string requete = string.Join("&", parametres.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? string.Empty)));
                adresse += (adresse.Contains("?") ? "&" : "?") + requete;
            }

            Process.Start(new ProcessStartInfo { FileName = adresse, UseShellExecute = true });
        }
    }
}
