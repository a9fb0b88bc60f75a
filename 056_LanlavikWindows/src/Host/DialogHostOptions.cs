using System.Windows;

namespace Lanlavik.Windows.Host
{
    /// <summary>
    /// Options d'affichage posées sur la fenêtre hôte d'un formulaire.
    /// </summary>
    public static class DialogHostOptions
    {
        /// <summary>
        /// Indique si le bouton de fermeture de la fenêtre hôte est masqué.
        /// </summary>
        public static readonly DependencyProperty HideCloseButtonProperty =
            DependencyProperty.RegisterAttached("HideCloseButton", typeof(bool), typeof(DialogHostOptions), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Retourne si le bouton de fermeture de la fenêtre est masqué.
        /// </summary>
        public static bool GetHideCloseButton(DependencyObject obj)
        {
            return (bool)obj.GetValue(HideCloseButtonProperty);
        }

        /// <summary>
        /// Masque ou affiche le bouton de fermeture de la fenêtre.
        /// </summary>
        public static void SetHideCloseButton(DependencyObject obj, bool value)
        {
            obj.SetValue(HideCloseButtonProperty, value);
        }
    }
}
