namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Objet sélectionnable dans une liste.
    /// </summary>
    public interface ISelectableObject
    {
        /// <summary>
        /// Indique si l'objet est sélectionné.
        /// </summary>
        bool IsSelected { get; set; }

        /// <summary>
        /// Signale que la sélection de l'objet a changé.
        /// </summary>
        void IsSelectedChange();
    }
}
