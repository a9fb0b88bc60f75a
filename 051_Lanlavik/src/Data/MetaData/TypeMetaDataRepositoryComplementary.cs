using System;
using System.Reflection;

namespace Lanlavik.Data.MetaData
{
    /// <summary>
    /// Résolution des propriétés d'un adaptateur, que les couches supérieures complètent.
    /// </summary>
    public class TypeMetaDataRepositoryComplementary
    {
        /// <summary>
        /// Propriété publique d'instance du type donné, ou null.
        /// </summary>
        internal virtual PropertyInfo GetPropertyInfo(Type ownerType, string propertyName)
        {
            if (ownerType == null || string.IsNullOrEmpty(propertyName))
            {
                return null;
            }

            try
            {
                return ownerType.GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            }
            catch (AmbiguousMatchException)
            {
                // Propriété redéclarée (new) : la plus dérivée l'emporte.
                for (Type type = ownerType; type != null; type = type.BaseType)
                {
                    PropertyInfo propertyInfo = type.GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    if (propertyInfo != null)
                    {
                        return propertyInfo;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Type à adapter pour la valeur de la propriété : par défaut, son type déclaré.
        /// </summary>
        public virtual Type GetPropertyType(PropertyInfo propertyInfo)
        {
            return propertyInfo == null ? null : propertyInfo.PropertyType;
        }
    }
}
