using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Lanlavik.Data;
using Lanlavik.Diagnostics;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Outils de tests en mode Test and Setup 
    /// </summary>
    public static class ReflexionTestHelper
    {
        /// <summary>
        /// Loads every CO*.dll in this assembly's folder. The sequence is lazy, so the assemblies
        /// are loaded again through LoadFrom each time it is enumerated.
        /// </summary>
        public static IEnumerable<Assembly> GetCOAssemblies()
        {
            var dll = new FileInfo(Assembly.GetExecutingAssembly().Location);
            return dll.Directory.EnumerateFiles("CO*.dll").Select(item => Assembly.LoadFrom(item.FullName));
        }
        public static List<Assembly> GetTestAssemblies()
        {
            List<Assembly> result = new List<Assembly>();

            foreach (Assembly assembly in GetCOAssemblies())
            {
                // This is a case-sensitive substring match on "Test" in the assembly name.
                if (assembly.GetName().Name.Contains("Test"))
                {
                    result.Add(assembly);
                }
            }

            return result;
        }

        public static List<Type> GetTestClassTypes()
        {
            List<Type> result = new List<Type>();

            // On parcours nos assemblies de test
            foreach (var assembly in GetTestAssemblies())
            {
                Trace.WriteLine("Assembly de test : " + assembly.FullName);

                // If any type fails to load, the whole assembly is skipped, not only the failing
                // types.
                try
                {
                    // On parcourt les types déclarés dans l'assembly
                    foreach (var type in assembly.GetTypes())
                    {
                        // On regarde si le type courant a des attributes
                        var attributes = type.GetCustomAttributesData();
                        // Attributes are matched by type name only, so no reference to the test
                        // framework is needed.
                        if (attributes != null)
                        {
                            // On test qu'un des attributes est le TestClassAttribute
                            if (attributes.Any(item => item.AttributeType.Name.Equals("TestClassAttribute")))
                            {
                                result.Add(type);
                            }
                        }
                    }
                }
                catch (ReflectionTypeLoadException ex)
                {
                    Trace.WriteLine(ex.Message);
                    Trace.WriteLine(ex.Types.ToString());
                }
            }

            return result;
        }

        /// <summary>
        /// A null list means every test class. Names are compared to Type.Name without the
        /// namespace. The result is sorted by method name.
        /// </summary>
        public static List<MethodInfo> GetTestClassMethodes(List<string> testClassNames)
        {
            List<MethodInfo> result;

            List<Type> classTypes = null;
            if (testClassNames != null)
            {
                classTypes = GetTestClassTypes().Where(item => testClassNames.Contains(item.Name)).ToList();
            }

            result = GetTestClassMethodes(classTypes);

            if (result != null)
            {
                result = result.OrderBy(item => item.Name).ToList();
            }

            return result;

        }

        /// <summary>
        /// A null list means scanning all test classes. GetMethods returns public methods,
        /// including inherited ones.
        /// </summary>
        public static List<MethodInfo> GetTestClassMethodes(List<Type> testClassTypes)
        {
            var result = new List<MethodInfo>();

            if (testClassTypes == null)
            {
                testClassTypes = GetTestClassTypes();
            }

            // On parcourt les classes de test
            foreach (var testClassType in testClassTypes)
            {
                // On parcourt les méthodes déclarées dans la classe
                foreach (var method in testClassType.GetMethods())
                {
                    // On regarde si la méthode courante a des attributes
                    var attributes = method.GetCustomAttributesData();
                    if (attributes != null)
                    {
                        // On test qu'un des attributes est le TestMethodAttribute
                        if (attributes.Any(item => item.AttributeType.Name.Equals("TestMethodAttribute")))
                        {
                            result.Add(method);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Value une propriete de l'entité par reflection
        /// </summary>
        /// <param name="entity">Entity à modifier</param>
        /// <param name="propertyName">Nom de la propriété (peut être composé par pièce jointe.note.iddocument)</param>
        /// <param name="value">Valeur</param>
        /// <returns>Retourne vrai si la valeur a été initialisée, sinon faux</returns>
        public static bool SetValue(object entity, string propertyName, object value)
        {
            // The path is dot-separated. Returns false for a null entity, an unknown property, or
            // a read-only last property. A null propertyName throws.
            if (entity == null)
            {
                return false;
            }

            bool result = false;

            string[] splitTest = propertyName.Split('.');
            string currentProperty = splitTest[0];

            PropertyInfo propertyInfo = entity.GetType().GetProperty(currentProperty);
            if (propertyInfo == null)
            {
                return false;
            }

            if (splitTest.Count() == 1)
            {
                if (propertyInfo.CanWrite)
                {
                    result = true;
                    propertyInfo.SetValue(entity, value);
                }
            }
            else
            {
                object child = propertyInfo.GetValue(entity, null);
                if (child == null)
                {
                    // Activator.CreateInstance throws if the type is abstract or has no public
                    // parameterless constructor.
                    child = Activator.CreateInstance(propertyInfo.PropertyType);
                    // si la propriété n'est pas initialisée, l'instancier
                    if (child != null)
                    {
                        propertyInfo.SetValue(entity, child, null);
                    }
                }
                // Continues with the rest after the first dot: "A.B.C" goes on with "B.C" on the
                // value of A.
                result = SetValue(child, propertyName.Substring(propertyName.IndexOf('.') + 1), value);
            }

            return result;
        }

        /// <summary>
        /// Récupère la valeur d'une propriété d'un object.
        /// </summary>
        /// <param name="entity">Objet</param>
        /// <param name="propertyName">Nom de la propriété (si propriétées imbriqués, "LaPropriete.ProprieteImbriquee" sans les guillements)</param>
        /// <returns>Valeur de la propriété</returns>
        public static object GetValue(object entity, string propertyName)
        {
            object result = null;

            // Returns null for an empty name, a null entity, an unknown property, or a null value
            // anywhere along the path.
            if (!propertyName.IsNullOrEmpty() && entity != null)
            {
                string[] arrayProperty = propertyName.Split('.');

                PropertyInfo propertyInfo = entity.GetType().GetProperty(arrayProperty[0]);

                if (propertyInfo != null)
                {
                    result = propertyInfo.GetValue(entity);

                    if (arrayProperty.Count() > 1)
                    {
                        result = GetValue(result, propertyName.Substring(propertyName.IndexOf('.') + 1));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the PropertyInfo of the last segment, resolved on the runtime type of each
        /// value. A null intermediate value yields null.
        /// </summary>
        public static PropertyInfo GetPropertyInfo<TEntity>(TEntity entity, string propertyName)
        {
            PropertyInfo result = null;

            if (!propertyName.IsNullOrEmpty() && entity != null)
            {
                string[] arrayProperty = propertyName.Split('.');

                result = entity.GetType().GetProperty(arrayProperty[0]);

                if (result != null && arrayProperty.Count() > 1)
                {
                    result = GetPropertyInfo(result.GetValue(entity), propertyName.Substring(propertyName.IndexOf('.') + 1));
                }
            }

            return result;
        }

        /// <summary>
        /// Récupère les noms de propriétés en tenant compte de la récursivité
        /// </summary>
        public static List<string> GetProperties(Type type)
        {
            // Flattens the type into leaf names with dotted paths; strings count as leaves. A
            // property whose type is already on the current path, directly or through a cycle, is skipped.
            return GetProperties(type, new HashSet<Type>());
        }

        private static List<string> GetProperties(Type type, HashSet<Type> path)
        {
            List<string> result = new List<string>();
            if (!path.Add(type))
            {
                return result;
            }
            PropertyInfo[] infos = type.GetProperties();
            foreach (var propertyInfo in infos)
            {
                if (!propertyInfo.PropertyType.IsClass || propertyInfo.PropertyType == typeof(string))
                {
                    result.Add(propertyInfo.Name);
                }
                else
                {
                    result.AddRange(GetProperties(propertyInfo.PropertyType, path).Select(item => propertyInfo.Name + "." + item));
                }
            }

            path.Remove(type);
            return result;
        }
    }
}
