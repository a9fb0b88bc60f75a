using System;
using System.Collections.Generic;
using System.Reflection;

namespace Lanlavik.Reflection
{
    /// <summary>
    /// Fournit les accès rapides aux propriétés, créés une fois par propriété.
    /// </summary>
    public static class PropertyAccessorHelper
    {
        private static readonly Dictionary<PropertyInfo, IFastPropertyAccessor> _accessors = new Dictionary<PropertyInfo, IFastPropertyAccessor>();

        /// <summary>
        /// Accès à la propriété <paramref name="propertyName"/> de <paramref name="type"/>.
        /// </summary>
        /// <exception cref="MissingMemberException">Le type n'a pas cette propriété.</exception>
        public static IFastPropertyAccessor GetFastAccessor(Type type, string propertyName, BindingFlags bindingFlags)
        {
            if (type == null) throw new ArgumentNullException("type");

            PropertyInfo propertyInfo = type.GetProperty(propertyName, bindingFlags);
            if (propertyInfo == null)
            {
                throw new MissingMemberException(type.FullName, propertyName);
            }
            return GetFastAccessor(propertyInfo);
        }

        /// <summary>
        /// Accès à la propriété <paramref name="propertyInfo"/>, partagé entre les appelants.
        /// </summary>
        public static IFastPropertyAccessor GetFastAccessor(PropertyInfo propertyInfo)
        {
            if (propertyInfo == null) throw new ArgumentNullException("propertyInfo");

            lock (_accessors)
            {
                IFastPropertyAccessor accessor;
                if (!_accessors.TryGetValue(propertyInfo, out accessor))
                {
                    accessor = CreateAccessor(propertyInfo);
                    _accessors.Add(propertyInfo, accessor);
                }
                return accessor;
            }
        }

        /// <summary>
        /// Crée un nouvel accès à la propriété <paramref name="propertyInfo"/>.
        /// </summary>
        public static IFastPropertyAccessor CreateAccessor(PropertyInfo propertyInfo)
        {
            return new FastPropertyAccessor(propertyInfo);
        }
    }
}
