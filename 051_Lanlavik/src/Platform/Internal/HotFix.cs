using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Lanlavik.Reflection;

namespace Lanlavik.Platform.Internal
{
    /// <summary>
    /// Checks that the library files required on the current OS are present at or above a minimum
    /// file version.
    /// </summary>
    public static class HotFix
    {
        /// <summary>
        /// Permet de vérifier rapidement s'il faut appliquer les HotFix commun à l'ensemble des applications
        /// </summary>
        /// <returns>Retourne true si aucun des fichiers considérés (dlls) ne rencontre de problème (fichier introuvable, version pas à jour), sinon false</returns>
        public static bool IsInstalled(List<HotFixDefinition> hotFixDefinitions)
        {
            bool result = true;
            IEnumerable<HotFixDefinition> targetDefinitions = null;

            try
            {
                // A definition applies when its OS list contains the current OS and its platform
                // matches or is Undefined. Where is lazy, so a definition with a null OS list
                // throws inside the foreach and is reported as not installed.
                targetDefinitions = hotFixDefinitions
                    .Where(def => (def.OS.Contains(OSHelper.OS) && (def.OSPlatform == OSHelper.Platform || def.OSPlatform == OSPlatformEnum.Undefined)));

                // An empty or fully filtered list returns true.
                foreach (HotFixDefinition definition in targetDefinitions)
                {
                    Version version = GetFileVersion(definition.FileName);
                    // A missing or unreadable file gives a null version and counts as not
                    // installed. The first failing file ends the scan.
                    if (version == null || version < definition.FileVersion)
                    {
                        result = false;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Permet de rechercher une version de dll à une localisation précise
        /// </summary>
        /// <param name="fileName">Le nom de la dll avec son path</param>
        /// <returns>L'instance de Version de la dll demandée</returns>
        private static Version GetFileVersion(string fileName)
        {
            Version result = null;
            try
            {
                Assembly assembly = new Loader().ReflectionOnlyLoad(fileName);
                if (assembly != null)
                {
                    IList<CustomAttributeData> customAttributes = CustomAttributeData.GetCustomAttributes(assembly);
                    // Attributes are read as CustomAttributeData, so none is instantiated. A
                    // missing AssemblyFileVersionAttribute or an unparsable string throws and ends
                    // as null. "1.2" compares below "1.2.0", because an absent component counts as
                    // -1.
                    result = new Version(customAttributes.First(attribute => attribute.Constructor.DeclaringType == typeof(AssemblyFileVersionAttribute)).ConstructorArguments.First().Value as string);
                }
            }
            catch
            {
                result = null;
            }
            
            return result;
        }
    }

    public class HotFixDefinition
    {
        public string FileName
        {
            get;
            set;
        }

        public Version FileVersion
        {
            get;
            set;
        }

        public List<OSEnum> OS
        {
            get;
            set;
        }

        public OSPlatformEnum OSPlatform
        {
            get;
            set;
        }
    }
}
