using System;

namespace Lanlavik.ComponentModel.Internal
{
    /// <summary>
    /// Base des descriptions d'objet : une portée (<see cref="ObjectScope"/>) et la manière de créer
    /// l'objet quand le contexte ne l'a pas encore dans sa portée.
    /// </summary>
    /// <typeparam name="TObject">Type de l'objet décrit.</typeparam>
    public abstract class ObjectDescriptionBase<TObject> : IObjectDescription<TObject>, IObjectFactory
        where TObject : class
    {
        private readonly ObjectScope _scope;
        private readonly string _name;
        private IObjectDescription _translateDescription;

        protected ObjectDescriptionBase(ObjectScope scope)
        {
            _scope = scope;
        }

        /// <summary>
        /// Description nommée, de portée locale sauf si une classe dérivée en décide autrement.
        /// </summary>
        protected ObjectDescriptionBase(string name)
            : this(ObjectScope.Local)
        {
            _name = name;
        }

        /// <summary>
        /// Portée de l'objet décrit.
        /// </summary>
        public virtual ObjectScope Scope
        {
            get { return _scope; }
        }

        /// <summary>
        /// Type de l'objet décrit.
        /// </summary>
        public Type DescriptedType
        {
            get { return typeof(TObject); }
        }

        /// <summary>
        /// Description qui remplace celle-ci lors de la résolution.
        /// </summary>
        public IObjectDescription TranlateDescription
        {
            get { return _translateDescription; }
            set { _translateDescription = value; }
        }

        public virtual Type OwnerType
        {
            get { return null; }
        }

        public virtual string Name
        {
            get { return _name ?? typeof(TObject).Name; }
        }

        /// <summary>
        /// Fournisseur qui crée l'objet en cours de création (null hors création).
        /// </summary>
        protected IObjectProvider ObjectProvider { get; private set; }

        /// <summary>
        /// Crée l'objet décrit.
        /// </summary>
        protected abstract TObject CreateInstance();

        /// <summary>
        /// Crée l'objet décrit pour le fournisseur <paramref name="objectProvider"/>.
        /// </summary>
        protected virtual TObject CreateInstance(IObjectProvider objectProvider)
        {
            return CreateInstance();
        }

        object IObjectFactory.CreateInstance(IObjectProvider objectProvider)
        {
            IObjectProvider previous = ObjectProvider;
            ObjectProvider = objectProvider;
            try
            {
                TObject instance = CreateInstance(objectProvider);
                IDescriptableObject descriptable = instance as IDescriptableObject;
                if (descriptable != null)
                {
                    descriptable.SetAssociatedDescription(this);
                }
                return instance;
            }
            finally
            {
                ObjectProvider = previous;
            }
        }
    }
}
