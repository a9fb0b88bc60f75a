using Lanlavik.ComponentModel.Internal;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Base des objets créés par une description d'objet, qui retiennent cette description.
    /// </summary>
    public abstract class DescriptableObjectBase : IDescriptableObject
    {
        private IObjectDescription _associatedDescription;

        protected DescriptableObjectBase()
        {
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
    }
}
