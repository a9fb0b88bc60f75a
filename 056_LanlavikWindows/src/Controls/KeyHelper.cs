using System.Windows.Input;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Méthodes utilitaires sur les frappes clavier.
    /// </summary>
    internal static class KeyHelper
    {
        /// <summary>
        /// Indique si la frappe est une touche système : touche Alt, combinaison avec Alt, ou touche
        /// de modification seule.
        /// </summary>
        internal static bool IsSystemKeyStroke(KeyEventArgs e)
        {
            if (e.Key == Key.System || (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt)
            {
                return true;
            }

            switch (e.Key)
            {
                case Key.LeftAlt:
                case Key.RightAlt:
                case Key.LeftCtrl:
                case Key.RightCtrl:
                case Key.LeftShift:
                case Key.RightShift:
                case Key.LWin:
                case Key.RWin:
                    return true;
                default:
                    return false;
            }
        }
    }
}
