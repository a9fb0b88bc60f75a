using System.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Commandes du ruban des écrans de saisie et de modification des emprunts.
    /// </summary>
    public static class SaisieEmpruntModuleAssistant
    {
        /// <summary>
        /// Choix du module à ouvrir depuis le ruban (le paramètre de la commande désigne le module) : la commande est
        /// traitée par les liaisons de commande (CommandBinding) de l'écran qui l'accueille.
        /// </summary>
        public static readonly RoutedCommand ChoisirTypeEmpruntAConsulterCommand = new RoutedCommand("ChoisirTypeEmpruntAConsulterCommand", typeof(SaisieEmpruntModuleAssistant));
    }
}
