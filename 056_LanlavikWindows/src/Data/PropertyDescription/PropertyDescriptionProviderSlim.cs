namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Light designation of a view property that a computed value monitors: by its name, or by the
    /// descriptor instance when one is given.
    /// </summary>
    public class PropertyDescriptionProviderSlim
    {
        private readonly string _name;
        private readonly InputPropertyDescriptor _descriptor;

        public PropertyDescriptionProviderSlim(string name)
        {
            _name = name;
        }

        public PropertyDescriptionProviderSlim(InputPropertyDescriptor descriptor)
        {
            _descriptor = descriptor;
            _name = descriptor != null ? descriptor.Name : null;
        }

        /// <summary>
        /// Name of the property; null for a descriptor that has no name.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Descriptor of the property; null when the property is designated by its name only.
        /// </summary>
        public InputPropertyDescriptor Descriptor
        {
            get { return _descriptor; }
        }

        public static implicit operator PropertyDescriptionProviderSlim(InputPropertyDescriptor descriptor)
        {
            return descriptor == null ? null : new PropertyDescriptionProviderSlim(descriptor);
        }
    }
}
