using System;
using System.Configuration;
using System.IO;

namespace Lanlavik.Runtime.InteropServices
{
    /// <summary>
    /// Bibliothèque native des gestionnaires de fenêtres : son nom (réglage « NativeFormManagers.DllName »
    /// de la configuration de l'application) et sa présence auprès de l'application.
    /// </summary>
    public static class NativeFormManagers
    {
        private const string DllNameSetting = "NativeFormManagers.DllName";
        private const string DefaultDllName = "NativeFormManagers.dll";

        /// <summary>
        /// Nom de la bibliothèque native.
        /// </summary>
        public static string DllName
        {
            get
            {
                string name = ConfigurationManager.AppSettings[DllNameSetting];
                return string.IsNullOrEmpty(name) ? DefaultDllName : name;
            }
        }

        /// <summary>
        /// Indique si la bibliothèque native est installée avec l'application.
        /// </summary>
        public static bool Active
        {
            get { return File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DllName)); }
        }
    }
}
