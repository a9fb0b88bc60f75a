namespace Lanlavik
{
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// Exécution des commandes routées depuis le code.
    /// </summary>
    public static class RoutedCommandHelper
    {
        /// <summary>
        /// Exécute la commande sur l'élément qui a le focus clavier, seulement si elle peut l'être.
        /// </summary>
        /// <param name="command">La commande routée</param>
        /// <returns>True si la commande a été exécutée</returns>
        public static bool ExecuteIfCan(this RoutedCommand command)
        {
            IInputElement cible = Keyboard.FocusedElement;
            if (command == null || !command.CanExecute(null, cible))
            {
                return false;
            }

            command.Execute(null, cible);
            return true;
        }
    }
}
