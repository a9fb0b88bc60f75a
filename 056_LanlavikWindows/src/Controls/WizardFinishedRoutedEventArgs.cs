using System.Windows;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Paramètres de l'événement Finished d'un assistant : indique si l'assistant s'est terminé par une annulation.
    /// </summary>
    public class WizardFinishedRoutedEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// Initialise une nouvelle instance de WizardFinishedRoutedEventArgs.
        /// </summary>
        /// <param name="routedEvent">L'événement routé.</param>
        public WizardFinishedRoutedEventArgs(RoutedEvent routedEvent)
            : base(routedEvent)
        {
        }

        /// <summary>
        /// Obtient ou définit si l'assistant a été terminé par une annulation.
        /// </summary>
        public bool IsCanceled { get; set; }
    }
}
