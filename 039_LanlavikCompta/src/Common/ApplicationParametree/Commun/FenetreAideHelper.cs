using Lanlavik.IO;
using Lanlavik.Resources;
using Lanlavik.Windows;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Threading;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public static class FenetreAideHelper
    {

        #region VARIABLE

        /// <summary>
        /// Chemin de la DLL de ressource localisée
        /// </summary>
        private static string _dllPath = "CO.Res.Localized.Dll";

        /// <summary>
        /// NameSpace de la DLL de ressource localisée
        /// </summary>
        private static string _dllNameSpace = "CO.Res.Localized";

        /// <summary>
        /// Chemin de la DLL de ressource localisée
        /// </summary>
        private static string _assemblyFullName = null;

        /// <summary>
        /// Chargeur de ressources
        /// </summary>
        private static AssemblyResourceLoader _loader;

        /// <summary>
        /// Assembly contenant les ressources
        /// </summary>
        private static Assembly _assembly;

        /// <summary>
        /// liste des ressources présentes dans la dll
        /// </summary>
        private static HashSet<String> _manifestResourceNames;

        #endregion

        #region METHODES


        /// <summary>
        /// Afficher l'aide associée à l'id demandé
        /// </summary>
        /// <param name="messageId">ID de l'aide</param>
        public static void AfficherAide(string messageId)
        {
            // Resolved before the window is created. The text can be null.
            string message = GetRTFString(messageId);
            FenetreAideForm fenetreAide = new FenetreAideForm();
            fenetreAide.Initialiser(message);
            // ShowDialog is posted at Input priority, so AfficherAide returns to its caller right
            // away.
            fenetreAide.Dispatcher.BeginInvoke((Action)(() =>
            {
                fenetreAide.ShowDialog();
            }), DispatcherPriority.Input);
        }

        #endregion

        #region CONSTRUCTEURS


        /// <summary>
        /// Initialises the <see cref="FenetreAideHelper"/> class.
        /// </summary>
        static FenetreAideHelper()
        {
            // The resource DLL is looked up next to the current assembly. If the file is missing,
            // LoadFrom throws, and the type initializer fails for every later use of this class.
            _assemblyFullName = Path.Combine(PathUtils.GetCurrentAssemblyPath(), _dllPath);
            _loader = ResourceLoader.Instance[_dllPath];

            // Accède à la ressource par le biais de Assembly.
            _assembly = Assembly.LoadFrom(_assemblyFullName);
            _manifestResourceNames = new HashSet<String>();
            // A des fins d'optimisation, récupère toutes les ressources présentes dans la DLL afin de ne récupérer que la ressource concernées par la suite
            foreach (string name in _assembly.GetManifestResourceNames())
            {
                // Names are stored in upper case, so the lookup below ignores case.
                _manifestResourceNames.Add(name.ToUpperInvariant());
            }
        }


        /// <summary>
        /// Recupère la valeur du texte rtf
        /// </summary>
        /// <param name="id">l'id du text demandé</param>
        /// <returns>le texte rtf recuperé</returns>
        public static String GetRTFString(String id)
        {
            // Example: the id "Aide.Ecran" gives the scope "CO.Res.Localized.Aide" and the key
            // "Ecran".
            string resourceScope = _dllNameSpace + "." + Path.GetFileNameWithoutExtension(id);
            string fichierResourcesName = resourceScope.ToUpperInvariant() + ".RESOURCES";
            // The null or empty check on id runs after Path.GetFileNameWithoutExtension(id) has
            // already used it. An unknown scope returns null instead of throwing.
            if (_manifestResourceNames.Contains(fichierResourcesName) && !String.IsNullOrEmpty(id))
            {
                int lastIndex = id.LastIndexOf('.');

                // Charge le ressources dans le bon scope
                return _loader[resourceScope].GetString(lastIndex == -1 ? id : id.Substring(lastIndex + 1, id.Length - lastIndex - 1));
            }
            return null;
        }
        #endregion
    }
}
