using System.IO;
using System.Reflection;
using System.Resources;
using System.Collections.Generic;

namespace Lanlavik.Resources
{
    /// <summary>
    /// Base d'une classe permettant de charger des ressources locaux.
    /// </summary>
    public class AssemblyResourceLoader
    {
        private Dictionary<string,ResourceManager> _resourceManagersByName;

        internal Assembly _resAssembly;

        internal AssemblyResourceLoader(Assembly resAssembly)
        {
            _resourceManagersByName = new Dictionary<string, ResourceManager>();
            _resAssembly = resAssembly;
        }

        /// <summary>
        /// Méthode permettant d'accéder aux différents <see cref="ResourceManager"/>
        /// </summary>
        /// <param name="baseName"></param>
        /// <returns></returns>
        public ResourceManager this[string baseName]
        {
            get {
                ResourceManager resourceManager;

                if (!_resourceManagersByName.TryGetValue(baseName, out resourceManager))
                {
                    resourceManager = new ResourceManager(baseName, _resAssembly);
                    _resourceManagersByName.Add(baseName, resourceManager);
                }

                return resourceManager;
            }
        }

        /// <summary>
        /// Méthode permettant d'accéder une ressource dans l'assembly 
        /// </summary>
        /// <param name="resName">Nom de la ressource </param>
        /// <returns>Stream de la ressource si existe sinon null</returns>
        public Stream GetAssemblyResourceStream(string resName)
        {
            return _resAssembly.GetManifestResourceStream(resName);
        }
    }
}
