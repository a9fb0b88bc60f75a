using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Windows.Input;
using System;
using Enumerations = Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Aides
{
    /// <summary>
    /// Classe domaine d'exécution de la commande suivante :
    /// - Ouverture du site de formation
    /// </summary>
    public static class LanceurSiteFormation
    {
        #region Methods

        public static DelegateCommand CreerDelegateCommandSiteFormation(Type commandOwnerType)
        {
            return new DelegateCommand("OuvrirSiteFormationCommand", commandOwnerType, OuvrirSiteFormationExecuted);
        }

        /// <summary>
        /// Méthode d'exécution de la commande d'ouverture du site de formation
        /// </summary>
        /// <param name="parameter"></param>
        private static void OuvrirSiteFormationExecuted(object parameter)
        {
            // The training site opens only in Multiple mode; in any other mode the command does
            // nothing.
            if (ApplicationHelper.ModeFonctionnement == Enumerations.ModeFonctionnementApplication.Multiple)
            {
                // The URL keeps its leading space as written.
                UrlHelper.OpenUrl(" https://formation.example/");
            }
        }

        #endregion Methods
    }
}
