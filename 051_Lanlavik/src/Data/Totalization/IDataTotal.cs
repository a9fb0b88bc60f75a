namespace Lanlavik.Data.Totalization
{
    /// <summary>
    /// Totaux tenus à jour au fil des ajouts, retraits et modifications des données totalisées.
    /// </summary>
    public interface IDataTotal
    {
        void NotifyDataAdded(object data);

        void NotifyDataRemoved(object data);

        /// <summary>
        /// La valeur au chemin donné de la donnée est passée de l'ancienne à la nouvelle.
        /// </summary>
        void NotifyDataModified(object data, string propertyPath, object oldValue, object newValue);
    }
}
