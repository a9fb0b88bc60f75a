namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Conteneur d'élément dont les sous-éléments sont chargés à la demande.
    /// </summary>
    public interface IItemContainerSubItemsLoadable
    {
        /// <summary>
        /// Charge les sous-éléments de façon asynchrone.
        /// </summary>
        void AsyncLoadSubItems(bool expand);
    }
}
