using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Windows.Input;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Aides
{
    /// <summary>
    /// Classe domaine d'exécution de la commande suivante :
    /// - Ouverture de l'espace client
    /// </summary>
    public static class LanceurEspaceClient
    {
        #region Methods

        public static DelegateCommand CreerDelegateCommandEspaceClient(Type commandOwnerType)
        {
            return new DelegateCommand("OuvrirEspaceClientCommand", commandOwnerType, OuvrirEspaceClientExecuted);
        }

        /// <summary>
        /// Méthode d'exécution de la commande d'ouverture de l'espace client
        /// </summary>
        /// <param name="parameter"></param>
        private static void OuvrirEspaceClientExecuted(object parameter)
        {
            // FAH mode opens a specific customer-area page; every other mode opens the general
            // client site.
            if (ApplicationHelper.EstModeFAH)
            {
                UrlHelper.OpenUrl("https://espace-client.example/node/15846/");
            }
            else
            {
                UrlHelper.OpenUrl("http://clients.example");
            }
        }

        #endregion Methods
    }
}
