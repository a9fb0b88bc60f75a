using Lanlavik.ComponentModel.Internal;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Base des objets créés par un <see cref="ObjectContext"/> qui fournissent à leur tour des objets
    /// par leur propre contexte, rattaché à celui qui les a créés.
    /// </summary>
    public abstract class DescriptableObjectContextOwnerBase : IObjectProviderOwner, IDescriptableObject
    {
        private ObjectContext _context;
        private IObjectDescription _associatedDescription;

        /// <summary>
        /// Contexte de l'objet.
        /// </summary>
        public ObjectContext Context
        {
            get
            {
                if (_context == null)
                {
                    _context = new ObjectContext(this);
                }
                return _context;
            }
        }

        /// <summary>
        /// Description qui a créé l'objet.
        /// </summary>
        public IObjectDescription AssociatedDescription
        {
            get { return _associatedDescription; }
        }

        public void SetAssociatedDescription(IObjectDescription associatedDescription)
        {
            _associatedDescription = associatedDescription;
        }

        /// <summary>
        /// Objet décrit par <paramref name="description"/>, dans la portée qu'elle indique.
        /// </summary>
        public TDescriptableObject InstanceFor<TDescriptableObject>(IObjectDescription<TDescriptableObject> description)
            where TDescriptableObject : class
        {
            return Context.InstanceFor(description);
        }

        /// <summary>
        /// Objet de type <typeparamref name="TDescriptableObject"/>, décrit par la description que son type publie.
        /// </summary>
        public TDescriptableObject InstanceFor<TDescriptableObject>()
            where TDescriptableObject : class
        {
            return Context.InstanceFor(ObjectProviderExtensions.DescriptionOf<TDescriptableObject>());
        }

        /// <summary>
        /// Fait résoudre <paramref name="refDescription"/> par <paramref name="bindedDescription"/>.
        /// </summary>
        public void TranslateFor(IObjectDescription refDescription, IObjectDescription bindedDescription)
        {
            Context.TranslateFor(refDescription, bindedDescription);
        }
    }
}
