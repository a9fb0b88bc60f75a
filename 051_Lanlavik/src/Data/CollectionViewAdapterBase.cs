namespace Lanlavik.Data
{
    /// <summary>
    /// Base des adaptateurs qui présentent un objet (un module, une liste) comme une vue de collection.
    /// </summary>
    public abstract class CollectionViewAdapterBase
    {
        /// <summary>
        /// Adaptateur de l'objet <paramref name="owner"/>.
        /// </summary>
        protected CollectionViewAdapterBase(object owner)
        {
            Owner = owner;
        }

        /// <summary>
        /// Objet présenté comme une vue de collection.
        /// </summary>
        public object Owner { get; private set; }
    }
}
