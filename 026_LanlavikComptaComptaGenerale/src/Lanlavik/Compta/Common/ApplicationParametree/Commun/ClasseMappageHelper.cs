using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.Contexte;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe permettant de faciliter l'utilisation les classes mapées.
    /// </summary>
    public static class ClasseMappageHelper
    {
        #region Fields

        /// <summary>
        /// Cache pour la description des types.
        /// Le cache n'est jamais vidé, car cette description est supposée être la même tout au long de l'exécution.
        /// </summary>
        static ConcurrentDictionary<Type, PropertyInfo[]> _descriptionType = new ConcurrentDictionary<Type, PropertyInfo[]>();

        /// <summary>
        /// Cache pour les PropertyInfo des classes mappées.
        /// Le cache n'est jamais vidé, car cette description est supposée être la même tout au long de l'exécution.
        /// </summary>
        static ConcurrentDictionary<Guid, PropertyInfo> _propertyInfoClasseMappee = new ConcurrentDictionary<Guid, PropertyInfo>();

        /// <summary>
        /// Le mapping name des types.
        /// Le cache n'est jamais vidé, car cette description est supposée être la même tout au long de l'exécution.
        /// </summary>
        static ConcurrentDictionary<MemberInfo, string> _mappingNameDictionary = new ConcurrentDictionary<MemberInfo, string>();

        /// <summary>
        /// Le dictionnaire de la propriété isMapped des classes.
        /// Le cache n'est jamais vidé, car cette description est supposée ne pas changer.
        /// </summary>
        static ConcurrentDictionary<MemberInfo, bool> _isMappedClasseDictionary = new ConcurrentDictionary<MemberInfo, bool>();

        /// <summary>
        /// Le dictionnaire de la queryability des membres.
        /// Le cache n'est jamais vidé, car cette description est supposée ne pas changer.
        /// </summary>
        static ConcurrentDictionary<MemberInfo, bool> _isQueryableDictionary = new ConcurrentDictionary<MemberInfo, bool>();

        /// <summary>
        /// Nom de la classe représentant DPEntreprise
        /// </summary>
        static string _nomDPEntreprise;

        /// <summary>
        /// Nom de la classe représentant DonneeParamCTXApplication
        /// </summary>
        static string _nomContexteApplication;

        /// <summary>
        /// Nom de la classe représentant DonneeParamCTXComptaMetier
        /// </summary>
        static string _nomContexteComptaMetier;

        /// <summary>
        /// Nom de la classe représentant DonneeParamCTXEdition
        /// </summary>
        static string _nomContexteEdition;
        #endregion Fields

        #region Properties (4)

        /// <summary>
        /// Nom de la classe DPEntreprise
        /// </summary>
        public static string NomDPEntreprise
        {
            // The name is resolved lazily and cached; a null or empty mapping name is not cached,
            // so the attribute lookup repeats on every call until a non-empty name is found.
            get
            {
                // Unsynchronised check-then-set: concurrent first callers may each compute the
                // name, which is harmless because every caller computes the same value.
                if(string.IsNullOrEmpty(_nomDPEntreprise))
                {
                    _nomDPEntreprise = GetMappingName(typeof (DPEntreprise));
                }
                return _nomDPEntreprise;
            }
        }

        /// <summary>
        /// Nom de la classe DonneeParamCTXApplication
        /// </summary>
        public static string NomContexteApplication
        {
            get
            {
                if (string.IsNullOrEmpty(_nomContexteApplication))
                {
                    _nomContexteApplication = GetMappingName(typeof(DonneeParamCTXApplicationRequete));
                }
                return _nomContexteApplication;
            }
        }

        /// <summary>
        /// Nom de la classe DonneeParamCTXComptaMetier
        /// </summary>
        public static string NomContexteComptaMetier
        {
            get
            {
                if (string.IsNullOrEmpty(_nomContexteComptaMetier))
                {
                    _nomContexteComptaMetier = GetMappingName(typeof(DonneeParamCTXComptaMetierRequete));
                }
                return _nomContexteComptaMetier;
            }
        }

        /// <summary>
        /// Nom de la classe DonneeParamCTXEdition
        /// </summary>
        public static string NomContexteEdition
        {
            get
            {
                if (string.IsNullOrEmpty(_nomContexteEdition))
                {
                    _nomContexteEdition = GetMappingName(typeof(DonneeParamCTXEditionNonRequete));
                }
                return _nomContexteEdition;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Retourne la liste des instances de la classe spécifiée à partir de la liste des instances fournies et de tous leurs enfants.
        /// </summary>
        /// <param name="listInstance"> la liste des instances</param>
        /// <param name="className">le nom de la classe</param>
        /// <returns>la liste des instances de la classe</returns>
        public static IEnumerable<object> GetListInstance(IEnumerable<object> listInstance, string className)
        {
            // The set keeps each instance once, so shared children and reference cycles do not
            // produce duplicates or endless recursion during flattening.
            HashSet<object>listInstanceAplat = new HashSet<object>();
            GetListInstanceAPlat(listInstance,listInstanceAplat);
            // Filtering happens after flattening, so matches can come from any depth of the object
            // graph, not just from the top-level list.
            return GetListInstanceByClassName(listInstanceAplat, className);
        }

        /// <summary>
        /// Retourne la liste des instances de la classe spécifiée à partir de la liste des instances fournies.
        /// </summary>
        /// <param name="listInstance"> la liste des instances</param>
        /// <param name="className">le nom de la classe</param>
        /// <returns>la liste des instances de la classe</returns>
        public static IEnumerable<object> GetListInstanceByClassName(IEnumerable<object> listInstance, string className)
        {
            List<object> result = new List<object>();

            if (listInstance != null)
            {
                foreach (object instance in listInstance.Where(inst => inst != null))
                {
                    // An instance whose type carries no mapping name yields null here and is
                    // skipped by the whitespace check, whatever className is.
                    string instanceId = GetMappingName(instance.GetType());
                    // The class name comparison ignores case, unlike the property name lookup in
                    // GetPropertyInfo, which is ordinal and case-sensitive.
                    if (!string.IsNullOrWhiteSpace(instanceId) && string.Compare(instanceId, className, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        result.Add(instance);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Adds every non-null instance reachable through mapped children to the set; the list must
        /// not be null, and the set is both the output and the visited marker.
        /// </summary>
        public static void GetListInstanceAPlat(IEnumerable<object> listInstance, HashSet<object> listInstanceAplat)
        {
            foreach (var instance in listInstance.Where(inst => inst != null))
            {
                // Recursion only happens when the instance is newly added; this is what stops
                // cycles, so the add must stay before the recursive call.
                if (listInstanceAplat.Add(instance)) // HashSet.Add n'ajoute pas l'élément s'il est déjà présent
                {
                    GetListInstanceAPlat(GetMappedChildren(instance), listInstanceAplat);
                }
            }

        }

        /// <summary>
        /// Calcule pour chacune des instances fournies et pour une relation donnée toutes les possibilités.
        /// </summary>
        /// <param name="listeInstance">la liste des instances fournies pour le calcul des possibilités</param>
        /// <param name="relationName">le nom de la relation à calculer</param>
        /// <returns>toutes les possibilités de calcul</returns>
        public static List<List<object>> GetMultipleChildren(IEnumerable<object> listeInstance, string relationName)
        {
            var result = new List<List<object>>();
            foreach (var instance in listeInstance)
            {
                // One entry per input instance, in input order, even when an instance has no child
                // for the relation (the entry is then an empty list).
                result.Add(GetChildren(instance, relationName));
            }
            return result;
        }

        /// <summary>
        /// Retourne tous les enfants de cette instance
        /// </summary>
        /// <param name="instance"> l'instance</param>
        /// <returns>tous les enfants de cette instance</returns>
        public static List<object> GetMappedChildren(object instance)
        {
            List<object> result = new List<object>();
            if (instance != null)
            {
                // Uses the public properties of the runtime type, read from the type cache.
                PropertyInfo[] desc = GetProperties(instance.GetType());
                foreach (PropertyInfo prop in desc)
                {
                    object valeur = GetValue<object>(instance, prop);
                    if (valeur != null)
                    {
                        // Any enumerable value takes this branch, including strings, so a string
                        // property is never treated as a single child.
                        IEnumerable listValeur = valeur as IEnumerable;
                        if(listValeur != null)
                        {
                            // Only properties declared exactly as List<T> give an element type;
                            // arrays, other collections and subclasses of List<T> return null and
                            // their elements are ignored.
                            Type typeListe = GetGenericType(prop);
                            // The mapped check is made on the element type, not on each element,
                            // so derived instances inside the list are kept as long as T is
                            // mapped.
                            if (typeListe != null && IsMappedClasse(typeListe))
                            {
                                foreach (var enfant in listValeur)
                                {
                                    result.Add(enfant);
                                }
                            }
                            // An enumerable property never falls through to the single-value
                            // check, even when its elements were not kept.
                            continue;
                        }

                        // For a single value the declared property type must carry both the mapping name
                        // and data contract attributes; the value's own type is not checked.
                        if (IsMappedClasse(prop.PropertyType))
                        {
                            result.Add(valeur);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the element type of a property declared as List&lt;T&gt;, or null for any other
        /// property type.
        /// </summary>
        private static Type GetGenericType(PropertyInfo typeListe)
        {
            var type = typeListe.PropertyType;
            if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(List<>)))
            {
                return type.GetGenericArguments()[0];
            }
            return null;
        }

        /// <summary>
        /// Retourne tous les enfants de cette instance
        /// </summary>
        /// <param name="instance"> l'instance</param>
        /// <returns>tous les enfants de cette instance</returns>
        public static List<object> GetChildren(object instance)
        {
            // Unlike GetMappedChildren, this returns every non-null property value with no mapping
            // check, flattening any enumerable, including strings into characters.
            List<object> result = new List<object>();
            if (instance != null)
            {
                PropertyInfo[] desc = GetProperties(instance.GetType());
                foreach (PropertyInfo prop in desc)
                {
                    object valeur = GetValue<object>(instance, prop);
                    if (valeur != null)
                    {
                        IEnumerable listValeur = valeur as IEnumerable;
                        if (listValeur != null)
                        {
                            foreach (var enfant in listValeur)
                            {
                                result.Add(enfant);
                            }
                        }
                        else
                        {
                            result.Add(valeur);
                        }
                    }
                }
            }
            return result;
        }



        /// <summary>
        /// Retourne tous les enfants des instances fournies ayant le nom de relation spécifié
        /// </summary>
        /// <param name="listeInstance">les instances</param>
        /// <param name="relationName">le nom de la relation</param>
        /// <returns> tous les enfants des instances fournies ayant le nom de relation spécifié</returns>
        public static List<object> GetChildren(this IEnumerable<object> listeInstance, string relationName)
        {
            List<object> result = new List<object>();
            foreach (var instance in listeInstance)
            {
                // Children of all instances are concatenated in input order; duplicates are kept.
                result.AddRange(GetChildren(instance, relationName));
            }
            return result;
        }

        /// <summary>
        /// Retourne tous les enfants de l'instance ayant le nom de relation spécifié
        /// </summary>
        /// <param name="instance">l'instance</param>
        /// <param name="relationName">le nom de la relation</param>
        /// <returns> tous les enfants de l'instance ayant le nom de relation spécifié</returns>
        public static List<object> GetChildren(object instance, string relationName)
        {
            List<object> result = new List<object>();
            // The instance must not be null; GetType would throw. The relation is found by the
            // ordinal mapping name of a property.
            PropertyInfo propInfo = GetPropertyInfo(instance.GetType(),relationName);
            if (propInfo != null)
            {
                object valeur = GetValue<object>(instance, propInfo);
                if (valeur != null)
                {
                    IEnumerable listValeur = valeur as IEnumerable;
                    // A collection relation contributes its elements; a single-valued relation
                    // contributes the value itself; a null value contributes nothing.
                    if (listValeur != null)
                    {
                        foreach (var enfant in listValeur)
                        {
                            result.Add(enfant);
                        }
                    }
                    else
                    {
                        result.Add(valeur);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Retourne l'enfant des instances fournies répondant aux critères fournies
        /// </summary>
        /// <param name="listeInstance">les instances fournies</param>
        /// <param name="relationName">le nom de la relation de l'enfant</param>
        /// <param name="childKey">l'identifant de l'enfant</param>
        /// <returns> l'enfant des instances fournies répondant aux critères fournies</returns>
        public static object GetChild(IEnumerable<object> listeInstance, string relationName, Guid childKey)
        {
            // Returns the first match in input order; later instances are not searched once a
            // child is found.
            foreach (var instance in listeInstance)
            {
                object result = GetChild(instance, relationName, childKey);
                if (result != null)
                {
                    return result;
                }   
            }
            return null;
        }

        /// <summary>
        /// Retourne l'enfant de l'instance fournie répondant aux critères fournies
        /// </summary>
        /// <param name="instance">l'instance fournie</param>
        /// <param name="relationName">le nom de la relation de l'enfant</param>
        /// <param name="childKey">l'identifiant de l'enfant</param>
        /// <returns>l'enfant de l'instance fournie répondant aux critères fournies</returns>
        public static object GetChild(object instance, string relationName, Guid childKey)
        {
            object result = null;
            // A null instance, a blank relation name or a null or empty key gives null without any
            // lookup.
            if (instance != null && !String.IsNullOrWhiteSpace(relationName) && !GuidHelper.IsNullOrEmpty(childKey))
            {
                var childs = GetChildren(instance, relationName);
                result = GetInstanceByKey(childs, childKey);
            }
            return result;
        }


        /// <summary>
        /// Retourne la première instance de chaque instance fournie ayant l'identifiant donné.
        /// </summary>
        /// <param name="listInstance">les instances fournies</param>
        /// <param name="key">l'identifiant donné</param>
        /// <returns> la première instance de chaque instance fournie ayant l'identifiant donné</returns>
        public static object GetInstanceByKey(IEnumerable<object> listInstance, Guid key)
        {
            object result = null;
            // An empty key never matches, so instances without a key cannot be found this way.
            if (listInstance != null && !GuidHelper.IsNullOrEmpty(key))
            {
                foreach (var instance in listInstance)
                {
                    // Each element must be non-null, since the key lookup reads its runtime type.
                    var instanceKey = GetKeyValue(instance);
                    if (!GuidHelper.IsNullOrEmpty(instanceKey) && GuidHelper.IsEqual(instanceKey, key))
                    {
                        result = instance;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Retourne la valeur de la propriété mappée de la première instance ne répondant pas à null
        /// </summary>
        /// <typeparam name="T">le type de la propriété</typeparam>
        /// <param name="listeInstance">la liste des instances à évaluer</param>
        /// <param name="propertyName">le nom de la propriété mappée</param>
        /// <returns>la valeur de la propriété mappée de la première instance ne répondant pas à null</returns>
        public static T GetValue<T>(IEnumerable<object> listeInstance, string propertyName)
        {
            T result = default(T);
            if (listeInstance != null)
            {
                // The first non-null instance that declares a property with this mapping name
                // supplies the value, even if that value is null or of another type.
                var instancePropInfo = GetInstancePropertyInfo(listeInstance, propertyName);
                if (instancePropInfo != null)
                {
                    result = GetValue<T>(instancePropInfo.Item1, instancePropInfo.Item2);
                }
            }
            return result;
        }

        /// <summary>
        /// Retourne la valeur de la propriété mappée de la première instance ne répondant pas à null
        /// </summary>
        /// <typeparam name="T">le type de la propriété</typeparam>
        /// <param name="listeInstance">la liste des instances à évaluer</param>
        /// <param name="propInfo">la propriété mappée</param>
        /// <returns>la valeur de la propriété mappée de la première instance ne répondant pas à null</returns>
        public static T GetValue<T>(IEnumerable<object> listeInstance, PropertyInfo propInfo)
        {
            T result = default(T);
            if (listeInstance != null && propInfo != null)
            {
                Type propertyClasseType = propInfo.DeclaringType;
                // Picks the first instance of the declaring type or a subtype; null elements are
                // skipped because IsInstanceOfType returns false for null.
                object instance = listeInstance.FirstOrDefault(i => propertyClasseType.IsInstanceOfType(i));
                if (instance != null)
                {
                    result = GetValue<T>(instance, propInfo);
                }
            }
            return result;
        }


        /// <summary>
        /// Retourne la valeur de la propriété mappée de l'instance fournie
        /// </summary>
        /// <typeparam name="T">le type de la propriété</typeparam>
        /// <param name="instance">l'instance fournie</param>
        /// <param name="propertyName">la propriété mappée</param>
        /// <returns>la valeur de la propriété mappée de l'instance fournie</returns>
        public static T GetValue<T>(object instance, string propertyName)
        {
            T result = default(T);
            if (instance != null)
            {
                PropertyInfo propInfo = GetPropertyInfo(instance.GetType(),propertyName);
                if (propInfo != null)
                {
                    result = GetValue<T>(instance, propInfo);
                }
            }
            return result;
        }

        /// <summary>
        /// Retourne le premier identifiant des instances fournies
        /// </summary>
        /// <param name="listeInstance">les instance fournies</param>
        /// <returns>le premier identifiant des instances fournies</returns>
        public static Guid? GetKeyValue(IEnumerable<object> listeInstance)
        {
            Guid? result = null;
            // Returns the first non-empty key; if none is found, the result is the last instance's
            // key (possibly empty) or null for an empty list.
            foreach (object instance in listeInstance)
            {
                result = GetKeyValue(instance);
                if (!GuidHelper.IsNullOrEmpty(result))
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Retourne l'identifiant de l'instance fournie
        /// </summary>
        /// <param name="instance">l'instance fournie</param>
        /// <returns>l'identifiant de l'instance fournie</returns>
        public static Guid? GetKeyValue(object instance)
        {
            return GetKeyValueByAttribut<KeyAttribute>(instance);
        }

        /// <summary>
        /// Retourne la queryability de l'instance fournie
        /// </summary>
        /// <param name="instance">l'instance fournie</param>
        /// <returns>la queryability de l'instance fournie</returns>
        public static bool GetIsQueryable(object instance)
        {
            // The queryable flag is read from the runtime type's attribute, not from any property.
            return GetIsQueryable(instance.GetType());  
        }

        /// <summary>
        /// Retourne la queryability de la propriété ayant un nom de mappage donné
        /// </summary>
        /// <param name="listeInstance">les instances fournies</param>
        /// <param name="propertyName">le nom de mappage de la propriété</param>
        /// <returns>la queryability de la propriété ayant un nom de mappage donné</returns>
        public static bool? GetIsQueryable(this IEnumerable<object> listeInstance, string propertyName)
        {
            var instancePropInfo = GetInstancePropertyInfo(listeInstance, propertyName);
            if (instancePropInfo != null)
            {
                // The flag comes from the type of the instance that owns the property, not from
                // the property itself.
                return GetIsQueryable(instancePropInfo.Item1);
            }
            return null;

        }

        /// <summary>
        /// Retourne le nom de mappage de l'instance fournie
        /// </summary>
        /// <param name="instance">l'instance fournie</param>
        /// <returns>le nom de mappage de l'instance fournie</returns>
        public static string GetMappingName(object instance)
        {
            return GetMappingName(instance.GetType());
        }


        static PropertyInfo[] GetProperties(Type type)
        {
            PropertyInfo[] properties;
            // Two threads may both miss and compute; TryAdd keeps the first result, and the other
            // array is still returned, which is harmless because both are equal.
            if (!_descriptionType.TryGetValue(type, out properties))
            {
                properties = type.GetProperties();
                _descriptionType.TryAdd(type, properties);
            }
            return properties;

        }

        static bool GetIsQueryable(MemberInfo memberInfo)
        {
            bool isQueryable;
            if (!_isQueryableDictionary.TryGetValue(memberInfo, out isQueryable))
            {
                // A missing attribute counts as not queryable.
                isQueryable = memberInfo.GetCustomAttribute<QueryableAttribute>()?.Value == true;
                _isQueryableDictionary.TryAdd(memberInfo, isQueryable);
            }
            return isQueryable;
        }

        /// <summary>
        /// Le nom à mapper de la classe associée à la propriété
        /// </summary>
        /// <param name="memberInfo">membre de la classe</param>
        /// <returns>Le nom à mapper de la classe associée à la propriété</returns>
        public static string GetMappingName(MemberInfo memberInfo)
        {
            string mappingName;
            if (!_mappingNameDictionary.TryGetValue(memberInfo, out mappingName))
            {
                // A null name is cached too, so members without the attribute are not inspected
                // again.
                mappingName = memberInfo.GetCustomAttribute<MappingNameAttribute>()?.Name;
                _mappingNameDictionary.TryAdd(memberInfo, mappingName);
            }
            return mappingName;
        }

        /// <summary>
        /// Retourne vrai si la propriété est mappée
        /// </summary>
        /// <param name="memberInfo">{membre de la classe</param>
        /// <returns>Vrai si et seulement si la propriété est mappée</returns>
        public static bool IsMappedClasse(MemberInfo memberInfo)
        {
            bool isMapped;
            if (!_isMappedClasseDictionary.TryGetValue(memberInfo, out isMapped))
            {
                // Both attributes are required; a member with only one of them is not considered
                // mapped.
                isMapped = memberInfo.GetCustomAttribute<MappingNameAttribute>() != null && memberInfo.GetCustomAttribute<DataContractAttribute>() != null;
                _isMappedClasseDictionary.TryAdd(memberInfo, isMapped);
            }
            return isMapped;
        }


        /// <summary>
        /// Retourne la PropertyInfo de toute propriété mappée pour une propriété mappée.
        /// </summary>
        /// <param name="key">une clé unique associée à la classe donnée</param>
        /// <param name="listeInstance">la liste des instances</param>
        /// <param name="propertyMappedName"> Le nom de la propriété mappée.</param>
        /// <returns>La PropertyInfo de toute propriété mappée pour le nom de la propriété mappée donné.</returns>
        public static PropertyInfo GetPropertyInfo(Guid key, IEnumerable<object> listeInstance, string propertyMappedName)
        {
            PropertyInfo result;
            // The cache key is the caller's Guid alone: the first lookup for a key fixes the
            // result, including null, and later calls with other instances or names for that key
            // get the cached value.
            if (!_propertyInfoClasseMappee.TryGetValue(key, out result))
            {
                result = GetPropertyInfo(listeInstance, propertyMappedName);
                _propertyInfoClasseMappee.TryAdd(key, result);
            }
            return result;
        }

        static PropertyInfo GetPropertyInfo(IEnumerable<object> listeInstance, string propertyMappedName)
        {
            foreach (var instance in listeInstance.Where(i => i != null))
            {
                var prop = GetPropertyInfo(instance.GetType(), propertyMappedName);
                if (prop != null)
                {
                    return prop;
                }

            }
            return null;
        }

        static Tuple<object, PropertyInfo> GetInstancePropertyInfo(IEnumerable<object> listeInstance, string propertyMappedName)
        {
            foreach (var instance in listeInstance.Where(i => i != null))
            {
                var prop = GetPropertyInfo(instance.GetType(), propertyMappedName);
                if (prop != null)
                {
                    return new Tuple<object, PropertyInfo>(instance, prop);
                }

            }
            return null;
        }

        static PropertyInfo GetPropertyInfo(Type typeClasse, string propertyMappedName)
        {
            // Ordinal, case-sensitive match on the mapping name; the first property in reflection
            // order wins if several share a name.
            return GetProperties(typeClasse).FirstOrDefault(prop => String.CompareOrdinal(GetMappingName(prop), propertyMappedName) == 0);
        }

        static T GetValue<T>(object instance, PropertyInfo propertyInfo)
        {
            T result = default(T);
            if (instance != null && propertyInfo != null)
            {
                // Reads by reflection; an indexed property or a getter that throws raises an
                // exception here.
                object value = propertyInfo.GetValue(instance);
                // A value of another type gives default(T) rather than a cast exception; with T =
                // Guid, a missing or null value becomes Guid.Empty.
                if(value!=null && value is T)
                {
                    result = (T)value;
                }             
            }
            return result;

        }

        static Guid? GetKeyValueByAttribut<T>(object instance) where T : Attribute
        {
            Guid? result = null;
            PropertyInfo[] descs = GetProperties(instance.GetType());
            if (descs != null)
            {
                // Properties are tried in reflection order; the first one carrying the attribute
                // with a non-empty Guid value wins, and non-Guid properties give Guid.Empty and
                // are skipped.
                foreach (PropertyInfo prop in descs.Where(p => p.IsDefined(typeof(T))))
                {
                    Guid value = GetValue<Guid>(instance, prop);
                    if (!GuidHelper.IsNullOrEmpty(value))
                    {
                        result = value;
                        break;
                    }
                }
            }
            return result;
        }

        #endregion Methods
    }
}
