using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Informations concernant un changement de valeur dans une propriété
    /// </summary>
    /// <remarks>
    /// cf : PropertyChangedEvent
    /// </remarks>
    public class PropertyChangeInfo
    {
        #region Fields
        private readonly IUpdatablePropertyDescriptor _propertyDescriptor;
        private readonly string _propertyName;
        private readonly object _currentValue;
        private readonly object _oldValue;
        #endregion

        #region Constructors

        /// <summary>
        /// Chains to the name-based constructor, so it reads propertyDescriptor.Name first; a null
        /// descriptor throws NullReferenceException before any field is set.
        /// </summary>
        internal PropertyChangeInfo(IUpdatablePropertyDescriptor propertyDescriptor, object oldValue, object currentValue)
            : this(propertyDescriptor.Name, oldValue, currentValue)
        {
            // Assigned after the chained constructor has set the name and values, so the stored
            // name always matches this descriptor's name.
            _propertyDescriptor = propertyDescriptor;
        }
        /// <summary>
        /// Leaves the descriptor null; callers that only know the name use this.
        /// </summary>
        internal PropertyChangeInfo(string propertyName, object oldValue, object currentValue)
        {
            _propertyName = propertyName;
            _oldValue = oldValue;
            _currentValue = currentValue;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Descripteur de la propriété participant aux données
        /// </summary>
        public IUpdatablePropertyDescriptor PropertyDescriptor
        {
            // Null when the instance was built from a name alone; check before use.
            get { return _propertyDescriptor; }
        }

        /// <summary>
        /// Nom de la propriété
        /// </summary>
        public string PropertyName
        {
            get { return _propertyName; }
        }

        /// <summary>
        /// Valeur actuelle
        /// </summary>
        public object CurrentValue
        {
            get { return _currentValue; }
        }

        /// <summary>
        /// Ancienne valeur
        /// </summary>
        public object OldValue
        {
            get { return _oldValue; }
        }
        #endregion
    }
}
