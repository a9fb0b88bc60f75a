using System;
using System.Collections.Generic;

namespace Lanlavik.Progiciel.Windows.Host
{
    /// <summary>
    /// Prépare l'ouverture d'une page web de l'application dans un <see cref="WebInteropForm"/> : titre, adresse du
    /// site, sous-page, paramètres remis à la page et blocage de la fermeture tant que la page a des modifications
    /// en cours.
    /// </summary>
    public class WebInteropPageBuilder
    {
        private readonly string _titre;
        private readonly string _urlBase;
        private string _sousPage;
        private Dictionary<string, string> _parametres;
        private bool _bloquerFermeture;
        private string _messageFermeture;

        /// <summary>
        /// Page de titre donné, sur le site d'adresse donnée (sans adresse, la sous-page est l'adresse de la page).
        /// </summary>
        internal WebInteropPageBuilder(string titre, string urlBase)
        {
            _titre = titre;
            _urlBase = urlBase;
        }

        /// <summary>
        /// Paramètres remis à la page dans son contexte d'interopérabilité.
        /// </summary>
        public WebInteropPageBuilder UseParams(Dictionary<string, string> parametres)
        {
            _parametres = parametres;
            return this;
        }

        /// <summary>
        /// Sous-page à afficher, relative à l'adresse du site.
        /// </summary>
        public WebInteropPageBuilder UseSubPage(string sousPage)
        {
            _sousPage = sousPage;
            return this;
        }

        /// <summary>
        /// Bloque la fermeture du formulaire tant que la page a des modifications en cours ; le message (ou, sans
        /// message, celui par défaut de la page) est alors affiché à l'utilisateur.
        /// </summary>
        public WebInteropPageBuilder DisableFormClosingOnPendingChange(string message)
        {
            _bloquerFermeture = true;
            _messageFermeture = message;
            return this;
        }

        /// <summary>
        /// Ouvre la page dans un nouveau formulaire, affiché sans être modal ; retourne ce formulaire.
        /// </summary>
        public WebInteropForm Show()
        {
            var form = new WebInteropForm { Title = _titre };
            form.PreparerPage(ConstruireAdresse(_urlBase, _sousPage), _parametres, _bloquerFermeture, _messageFermeture);
            form.Show();
            return form;
        }

        /// <summary>
        /// Adresse de la sous-page sur le site : une sous-page absolue, ou sans site, est gardée telle quelle.
        /// </summary>
        internal static string ConstruireAdresse(string urlBase, string sousPage)
        {
            if (string.IsNullOrEmpty(urlBase) || Uri.IsWellFormedUriString(sousPage ?? string.Empty, UriKind.Absolute))
            {
                return sousPage;
            }

            if (string.IsNullOrEmpty(sousPage))
            {
                return urlBase;
            }

            return urlBase.TrimEnd('/') + "/" + sousPage.TrimStart('/');
        }
    }
}
