using System;

namespace Lanlavik.Data.Package
{
    /// <summary>
    /// Constantes du format des descriptions de conteneur.
    /// </summary>
    public static class ContainerRootHelper
    {
        /// <summary>
        /// Version du format de description écrit par cette version de l'application.
        /// </summary>
        public static readonly Version CurrentVersion = new Version(1, 0);
    }
}
