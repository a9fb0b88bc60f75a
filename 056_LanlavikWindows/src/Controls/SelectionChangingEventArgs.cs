using System;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Arguments de l'évènement <see cref="ExtendedTabControl.SelectionChanging"/> : l'onglet quitté,
    /// l'onglet visé et la possibilité d'annuler le changement.
    /// </summary>
    public class SelectionChangingEventArgs : EventArgs
    {
        /// <summary>
        /// Initialise les arguments avec l'onglet courant et l'onglet visé.
        /// </summary>
        public SelectionChangingEventArgs(ExtendedTabItem currentTabItem, ExtendedTabItem targetTabItem)
        {
            CurrentTabItem = currentTabItem;
            TargetTabItem = targetTabItem;
        }

        /// <summary>
        /// Onglet sélectionné avant le changement.
        /// </summary>
        public ExtendedTabItem CurrentTabItem { get; private set; }

        /// <summary>
        /// Onglet qui va être sélectionné.
        /// </summary>
        public ExtendedTabItem TargetTabItem { get; private set; }

        /// <summary>
        /// Indique si le changement de sélection doit être annulé.
        /// </summary>
        public bool Cancel { get; set; }
    }
}
