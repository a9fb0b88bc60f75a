namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Lowest common denominator between build and run-time options.
    /// </summary>
    public class UIModuleOption
    {
        /// <summary>
        /// The name of the option.
        /// </summary>
        private readonly string _name;
        /// <summary>
        /// Specifies if the option is immutable.
        /// </summary>
        private readonly bool _isImmutable;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="name">
        /// The option's name.
        /// </param>
        /// <param name="isImmutable">
        /// Specifies if the option is immutable.
        /// </param>
        public UIModuleOption(string name, bool isImmutable)
        {
            // The name is stored as given, so null or duplicate names are not rejected here.
            _name = name;
            // Both fields are readonly, so an option never changes after construction; only its
            // membership in a list can change.
            _isImmutable = isImmutable;
        }

        /// <summary>
        /// Name of the option.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Specifies if the option is immutable.
        /// </summary>
        public bool IsImmutable
        {
            get { return _isImmutable; }
        }
    }
}
