using Lanlavik.ComponentModel;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe statique foisonnant les points d'entrées de lancement d'un écran de SE.
    /// </summary>
	public static class LanceurSaisieEcriture
    {
        /// <summary>
        /// Retourne la commande d'ouverture de l'écran de SE par défaut.
        /// </summary>
		public static DelegateCommand CreerDelegateCommandOuvrirSaisieEcritureDefaut(System.Type commandOwnerType)
        {
            // Both delegates below build a fresh ObjectContext on every call.
            return new DelegateCommand("OuvrirSaisieEcritureDefautCommand", commandOwnerType, OuvrirSaisieEcritureDefautCommandExecuted, OuvrirSaisieEcritureDefautCommandCanExecute);
        }

        /// <summary>
        /// Gère le lancement de l'écran de SE (directement ou dépendant des paramètres)
        /// </summary>
        private static void OuvrirSaisieEcritureDefautCommandExecuted(object parameter)
        {
            SaisieEcrituresFormManager.OuvrirSaisieParDefaut(new ObjectContext());
        }

        private static bool OuvrirSaisieEcritureDefautCommandCanExecute(object parameter)
        {
            // Reads Value directly from the result, so CanExecute reflects whatever the manager
            // returns for a new context.
            return SaisieEcrituresFormManager.EstSaisieParDefautAutorisee(new ObjectContext()).Value;
        }
	}
}
