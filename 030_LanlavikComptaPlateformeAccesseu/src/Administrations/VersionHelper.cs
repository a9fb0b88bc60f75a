using System;
using System.Reflection;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Administrations
{
    /// <summary>
    /// Outils récuperer la version de dll
    /// </summary>
    public static class VersionHelper
    {
        /// <summary>
        /// Récupere la version de la dll courante
        /// </summary>
        /// <returns>La Version de la DLL courante</returns>
        public static String ObtenirVersionCourante()
        {
            var version = Assembly.GetExecutingAssembly().GetName().Version;
            return Convert.ToString(version.Major + "." + version.Minor + "." + version.Revision);
        }
    }
}
