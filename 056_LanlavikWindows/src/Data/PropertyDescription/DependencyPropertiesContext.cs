namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// What the executor of a computed view value receives: the view (late bound, the executor
    /// reads the members of its own view), the container of the entity properties to refresh, the
    /// property being computed, and the result to set.
    /// </summary>
    /// <typeparam name="TPropertyValue">The type of the computed value.</typeparam>
    public class DependencyPropertiesContext<TPropertyValue>
    {
        private readonly object _view;
        private readonly object _entityPropertiesContainer;
        private readonly InputPropertyDescriptor _sourceProperty;

        public DependencyPropertiesContext(object view, object entityPropertiesContainer, InputPropertyDescriptor sourceProperty)
        {
            _view = view;
            _entityPropertiesContainer = entityPropertiesContainer;
            _sourceProperty = sourceProperty;
        }

        /// <summary>
        /// The view whose value is computed.
        /// </summary>
        public dynamic View
        {
            get { return _view; }
        }

        /// <summary>
        /// The object that holds the entity properties bound to the inputs.
        /// </summary>
        public dynamic EntityPropertiesContainer
        {
            get { return _entityPropertiesContainer; }
        }

        /// <summary>
        /// The property whose value is computed.
        /// </summary>
        public InputPropertyDescriptor SourceProperty
        {
            get { return _sourceProperty; }
        }

        /// <summary>
        /// The computed value.
        /// </summary>
        public TPropertyValue Result { get; set; }
    }
}
