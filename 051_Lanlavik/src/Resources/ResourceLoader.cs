using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Lanlavik.Resources
{
    /// <summary>
    /// Chargeurs des ressources des assemblages de ressources, un par assemblage, désigné par son
    /// chemin (relatif au répertoire de l'application).
    /// </summary>
    public sealed class ResourceLoader
    {
        private static readonly ResourceLoader _instance = new ResourceLoader();

        private readonly Dictionary<string, AssemblyResourceLoader> _loadersByPath = new Dictionary<string, AssemblyResourceLoader>(StringComparer.OrdinalIgnoreCase);

        private ResourceLoader()
        {
        }

        /// <summary>
        /// Instance unique.
        /// </summary>
        public static ResourceLoader Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Chargeur des ressources de l'assemblage <paramref name="dllPath"/>, chargé au premier
        /// accès.
        /// </summary>
        public AssemblyResourceLoader this[string dllPath]
        {
            get
            {
                Requires.NotNullOrEmpty(dllPath, "dllPath");

                lock (_loadersByPath)
                {
                    AssemblyResourceLoader loader;
                    if (!_loadersByPath.TryGetValue(dllPath, out loader))
                    {
                        string path = Path.IsPathRooted(dllPath) ? dllPath : Path.Combine(IO.PathUtils.GetCurrentAssemblyPath(), dllPath);
                        loader = new AssemblyResourceLoader(Assembly.LoadFrom(path));
                        _loadersByPath.Add(dllPath, loader);
                    }
                    return loader;
                }
            }
        }
    }
}
