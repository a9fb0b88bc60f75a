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

        /// <summary>
        /// Appelée avant l'ajout d'un élément : refusé quand l'objet présenté est en lecture seule.
        /// </summary>
        protected void BeforeAddNew()
        {
            CheckNotReadOnly("AddNew");
        }

        /// <summary>
        /// Appelée avant la suppression d'un élément : refusée quand l'objet présenté est en lecture seule.
        /// </summary>
        protected void BeforeRemove()
        {
            CheckNotReadOnly("Remove");
        }

        private void CheckNotReadOnly(string operation)
        {
            OwnedEditableObjectBase owner = Owner as OwnedEditableObjectBase;
            if (owner != null && owner.IsReadOnly)
            {
                throw new System.InvalidOperationException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}' is not allowed on a read-only view.", operation));
            }
        }
    }
}
