using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Windows.Input;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Aides
{
    /// <summary>
    /// Classe domaine d'exécution de la commande suivante :
    /// - Ouverture de l'espace de découverte
    /// </summary>
    public static class LanceurEspaceDecouverte
    {
        #region Methods

        public static DelegateCommand CreerDelegateCommandEspaceDecouverte(Type commandOwnerType)
        {
            return new DelegateCommand("OuvrirEspaceDecouverteCommand", commandOwnerType, OuvrirEspaceDecouverteCommandExecuted);
        }

        /// <summary>
        /// Méthode d'exécution de la commande d'ouverture de l'espace d'aide en ligne à la page de découverte
        /// </summary>
        /// <param name="parameter"></param>
        private static void OuvrirEspaceDecouverteCommandExecuted(object parameter)
        {
            // Opens the same page in every operating mode.
            UrlHelper.OpenUrl("https://espace-client.example/node/15776");
        }

        #endregion Methods
    }
}
