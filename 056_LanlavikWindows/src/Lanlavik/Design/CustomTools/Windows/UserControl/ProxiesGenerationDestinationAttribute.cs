using System;

namespace Lanlavik.Design.CustomTools.Windows.UserControl
{
    /// <summary>
    /// Assembly level attribute that defines the assembly where the proxies were generated.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false)]
    public sealed class ProxiesGenerationDestinationAttribute : Attribute
    {
        /// <summary>
        /// Set once by the constructor and never changed. AllowMultiple defaults to false, so an
        /// assembly carries at most one such attribute.
        /// </summary>
        private readonly string _proxiesAssemblyName;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProxiesGenerationDestinationAttribute"/> class.
        /// </summary>
        public ProxiesGenerationDestinationAttribute(string proxiesAssemblyName)
        {
            _proxiesAssemblyName = proxiesAssemblyName;
        }

        /// <summary>
        /// Gets the name of the assembly where the proxies were generated.
        /// </summary>
        public string ProxiesAssemblyName { get { return _proxiesAssemblyName; } }
    }
}
