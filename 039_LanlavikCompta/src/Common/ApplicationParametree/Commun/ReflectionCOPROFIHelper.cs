using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
    /// Classe helper fonction de réflexion, pour les module vers form, permettrant de récupérer une instance sur une classe contenant le form d'un module
    /// </summary>
    public static class ReflectionCOPROFIHelper
    {
        /// <summary>
        /// Matches a full type name ending in "Module" and keeps everything before that suffix.
        /// </summary>
        private const string _expressionModule = "(?<all>.*\\w+)Module$";
        /// <summary>
        /// Turns that prefix into the matching form name; for example "A.B.ClientModule" becomes
        /// "A.B.ClientForm".
        /// </summary>
        private const string _expressionReplaceForm = "${all}Form";

        /// <summary>
        /// Retourne l'instance sur la classe passée en paramètre
        /// </summary>
        /// <param name="assemblyPath">Le nom de l'assembly du form</param>
        /// <param name="nomForm">Le nom complet de la classe dont on souhaite obtenir l'instance</param>
        /// <returns>L'instance sur la classe passée en paramètre dans nomForm, ou null en cas d'erreur</returns>
        public static object ObtenirInstanceType(string assemblyPath, string nomForm)
        {
            // Uses the parameterless constructor.
            return ObtenirInstanceType(assemblyPath, nomForm, Type.EmptyTypes);
        }

        /// <summary>
        /// Retourne l'instance sur la classe passée en paramètre
        /// </summary>
        /// <param name="assemblyPath">Le nom de l'assembly du form</param>
        /// <param name="nomForm">Le nom complet de la classe dont on souhaite obtenir l'instance</param>
        /// <param name="typeConstructeur">La liste des types dans l'ordre des éléments dans l'objet parametreConstructeur</param>
        /// <param name="parametreConstructeur">Liste des paramètres correspondant au constructeur utilisé sur la classe déclarée dans le param nomForm</param>
        /// <returns>L'instance sur la classe passée en paramètre dans nomForm, ou null en cas d'erreur</returns>
        public static object ObtenirInstanceType(string assemblyPath, string nomForm, Type[] typeConstructeur, params object[] parametreConstructeur)
        {
            // The ".dll" extension is added when missing, so callers may pass the bare assembly
            // name.
            if (!assemblyPath.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
            {
                assemblyPath += ".dll";
            }

            {
   
                // A relative path resolves against the current directory; a missing file gives
                // null rather than an exception.
                if(File.Exists(assemblyPath))
                {
   
                    Assembly ass = System.Reflection.Assembly.LoadFrom(assemblyPath);

                    if (ass != null)
                    {
                        Type typeForm = ass.GetType(nomForm);
   
                        if (typeForm != null)
                        {
                            // The constructor must match typeConstructeur exactly and in order;
                            // parametreConstructeur must follow the same order.
                            ConstructorInfo ctrInfo = typeForm.GetConstructor(typeConstructeur);

                            if (ctrInfo != null)
                            {
   
                                // Exceptions thrown by the constructor are not caught and reach
                                // the caller.
                                return ctrInfo.Invoke(parametreConstructeur);
                            }
                        }
   
                    }

                }
            }

            return null;
		}

        /// <summary>
        /// Charge un assembly et retourne la listes des Form sur les lesquels sont lancé les modules implémentants l'interface donnée en paramètre générique
        /// </summary>
        /// <typeparam name="T">Interface référence pour la recherche - le module doit l'implémenter</typeparam>
        /// <param name="assemblyName">Nom du l'Assembly à explorer</param>
        /// <returns>Une liste avec les qualifiers correspondant aux forms sur les modules - liste vide si aucun trouvé ou exception</returns>
        public static List<string> ObtenirListeNomFormPourModuleImplementantT<T>(string assemblyName)
        {
            // Returns an empty list when the file is missing or nothing matches. Load and
            // type-reading errors are not caught.
            var result = new List<string>();

            string nomAssembly = assemblyName;

            if (!nomAssembly.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
            {
                nomAssembly += ".dll";
            }

            if (File.Exists(nomAssembly))
            {
                Assembly assembly = Assembly.LoadFrom(nomAssembly);

                if (assembly != null)
                {
                    var baseType = typeof(T);

                    // Keeps only classes that implement or derive from T, excluding T itself.
                    foreach (Type t in assembly.GetTypes().Where(t => t != baseType && t.IsClass && baseType.IsAssignableFrom(t)))
                    {
                        // A name without the "Module" suffix is left unchanged; it is added only
                        // when that type itself exists.
                        string tname = Regex.Replace(t.FullName, _expressionModule, _expressionReplaceForm, RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout);

                        // A form name is kept only when the assembly really defines that type.
                        if (assembly.GetType(tname) != null)
                        {
                            result.Add(tname);
                        }
                    }
                }
            }

            return result;
            
        }
    }
}
