namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Partie interne d'une liste qui gère la sélection de ses éléments.
    /// </summary>
    public interface ISelectableListInternal : ISelectableList
    {
        /// <summary>
        /// Indique si les changements de sélection de la liste peuvent être écoutés.
        /// </summary>
        bool CanListenToSelectionChangedEvent { get; }
    }
}
