using System.Collections.Specialized;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Notifie les changements d'une collection dont les éléments sont regroupés.
    /// </summary>
    public interface INotifyGroupedCollectionChanged
    {
        /// <summary>
        /// Survient lorsque la collection regroupée change.
        /// </summary>
        event NotifyCollectionChangedEventHandler GroupedCollectionChanged;
    }
}
