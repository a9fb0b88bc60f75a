using System.Reflection;

namespace Lanlavik.Reflection
{
    /// <summary>
    /// Chargement d'assemblages pour en lire les métadonnées sans exécuter leur code.
    /// </summary>
    public class Loader
    {
        /// <summary>
        /// Charge le fichier d'assemblage <paramref name="fileName"/> en lecture seule des métadonnées.
        /// </summary>
        public Assembly ReflectionOnlyLoad(string fileName)
        {
            return Assembly.ReflectionOnlyLoadFrom(fileName);
        }
    }
}
