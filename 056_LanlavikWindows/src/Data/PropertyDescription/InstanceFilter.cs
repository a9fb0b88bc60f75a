namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Names a kind of view instances that a command acts on (for example the instances of the
    /// current business case).
    /// </summary>
    public class InstanceFilter
    {
        private readonly string _name;

        public InstanceFilter(string name)
        {
            _name = name;
        }

        /// <summary>
        /// Name of the kind of instances.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
