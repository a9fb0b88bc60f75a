using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Lanlavik.Resources
{
    /// <summary>
    /// Assemblage de ressources enregistré auprès d'un <see cref="ResourceHelper"/> : son chemin,
    /// l'espace de noms de ses ressources et, s'il a pu être chargé, son chargeur de ressources.
    /// </summary>
    internal class ResourcesAssemblyHandler
    {
        internal readonly string _dllPath;
        internal readonly string _dllNameSpace;
        internal readonly AssemblyResourceLoader _loader;
        private readonly HashSet<string> _resourceNames = new HashSet<string>(StringComparer.Ordinal);

        internal ResourcesAssemblyHandler(string dllPath, string dllNameSpace)
        {
            _dllPath = dllPath;
            _dllNameSpace = dllNameSpace;

            Assembly assembly = LoadAssembly(dllPath);
            if (assembly != null)
            {
                _loader = new AssemblyResourceLoader(assembly);
                foreach (string name in assembly.GetManifestResourceNames())
                {
                    _resourceNames.Add(name);
                }
            }
        }

        /// <summary>
        /// Indique si l'assemblage contient la table de ressources <paramref name="baseName"/>.
        /// </summary>
        internal bool Contains(string baseName)
        {
            return _loader != null && _resourceNames.Contains(baseName + ".resources");
        }

        private static Assembly LoadAssembly(string dllPath)
        {
            if (String.IsNullOrEmpty(dllPath)) return null;

            string path = Path.IsPathRooted(dllPath) ? dllPath : Path.Combine(IO.PathUtils.GetCurrentAssemblyPath(), dllPath);
            try
            {
                if (File.Exists(path))
                {
                    return Assembly.LoadFrom(path);
                }
                return Assembly.Load(Path.GetFileNameWithoutExtension(dllPath));
            }
            catch (IOException)
            {
                return null;
            }
            catch (BadImageFormatException)
            {
                return null;
            }
        }
    }
}
