namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Élément qui transmet ses liens de données à ses enfants.
    /// </summary>
    public interface IDataLinkTransmitter
    {
        /// <summary>
        /// Indique si les données sont chargées quand l'élément devient visible.
        /// </summary>
        bool LoadOnVisible { get; set; }
    }
}
