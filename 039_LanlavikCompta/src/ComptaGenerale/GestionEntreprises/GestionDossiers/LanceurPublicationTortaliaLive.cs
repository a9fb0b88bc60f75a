using Lanlavik.Windows;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    /// Exposes only the command factory; the handler stays private and is reached through the
    /// command.
    /// </summary>
    public static class LanceurPublicationTortaliaLive
    {
        /// <summary>
        /// Exécution de la commande.
        /// </summary>
        /// <param name="parameter">Paramètre contenant l'entité concernée par l'exécution de la commande</param>
        private static void OuvrirPublicationTortaliaLiveCommandExecuted(object parameter)
        {
            // Uses the shared proxy instance instead of creating a form each time.
            UIFormProxy formGestionPublicationTortaliaLive = UIFormProxy<PublicationTortaliaLiveFormProxy>.Instance;
            // Modal: execution blocks until the dialog closes, and the parameter is never used.
            formGestionPublicationTortaliaLive.ShowDialog();
        }

        /// <summary>
        /// Méthode permettant la création de la commande d'ouverture de l'ecran de publication Tortalia Live.
        /// </summary>
        /// <param name="commandOwnerType">Description du propriétaire de la commande</param>
        /// <returns>Retourne la commande Ouvrir publication Tortalia Live</returns> 
        public static DelegateCommand CreerDelegateCommandOuvrirPublicationTortaliaLive(System.Type commandOwnerType)
        {
            // The command name and owner type identify the command to the framework; the handler
            // takes no account of the parameter.
            return new DelegateCommand("OuvrirPublicationTortaliaLiveCommand", commandOwnerType, OuvrirPublicationTortaliaLiveCommandExecuted);
        }
    }
}
