using System.Windows;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Rattache à un formulaire le gestionnaire des messages de sa barre d'état.
    /// </summary>
    public static class FormProgressSynchronizer
    {
        /// <summary>
        /// Identifie la propriété attachée StatusManager.
        /// </summary>
        public static readonly DependencyProperty StatusManagerProperty =
            DependencyProperty.RegisterAttached("StatusManager", typeof(StatusManager), typeof(FormProgressSynchronizer), new PropertyMetadata(null));

        public static StatusManager GetStatusManager(DependencyObject element)
        {
            return (StatusManager)element.GetValue(StatusManagerProperty);
        }

        public static void SetStatusManager(DependencyObject element, StatusManager value)
        {
            element.SetValue(StatusManagerProperty, value);
        }
    }
}
