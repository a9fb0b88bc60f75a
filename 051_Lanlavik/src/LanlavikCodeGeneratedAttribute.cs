using System;

namespace Lanlavik
{
    /// <summary>
    /// Attribut qui marque une classe produite par le générateur de code, avec la version du générateur qui l'a produite.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    public sealed class LanlavikCodeGeneratedAttribute : Attribute
    {
        /// <summary>
        /// Marque une classe produite par le générateur de code
        /// </summary>
        /// <param name="version">Version du générateur</param>
        public LanlavikCodeGeneratedAttribute(int version)
        {
            this.Version = version;
        }

        /// <summary>
        /// Version du générateur qui a produit la classe
        /// </summary>
        public int Version { get; private set; }
    }
}
