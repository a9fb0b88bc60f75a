using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Lanlavik.Data
{
    /// <summary>
    /// Lecture des descriptions d'énumération (<see cref="EnumDescriptionAttribute"/>,
    /// <see cref="EnumValueDescriptionAttribute"/>) : libellés, valeurs en base et paramètres.
    /// Les méthodes acceptent aussi une énumération nullable.
    /// </summary>
    public static class EnumHelper
    {
        private static readonly ConcurrentDictionary<Type, Dictionary<object, EnumValueDescriptionAttribute>> _descriptions = new ConcurrentDictionary<Type, Dictionary<object, EnumValueDescriptionAttribute>>();

        #region Description

        /// <summary>
        /// Renvoie la description de la valeur, si elle en a une.
        /// </summary>
        public static bool TryGetAttribute<T>(this T value, out EnumValueDescriptionAttribute description)
        {
            description = null;
            object boxed = value;
            if (boxed == null)
            {
                return false;
            }
            return GetDescriptions(boxed.GetType()).TryGetValue(boxed, out description);
        }

        private static Dictionary<object, EnumValueDescriptionAttribute> GetDescriptions(Type enumType)
        {
            return _descriptions.GetOrAdd(enumType, type =>
            {
                Dictionary<object, EnumValueDescriptionAttribute> result = new Dictionary<object, EnumValueDescriptionAttribute>();
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    EnumValueDescriptionAttribute attribute = (EnumValueDescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(EnumValueDescriptionAttribute), false);
                    if (attribute != null)
                    {
                        result[field.GetValue(null)] = attribute;
                    }
                }
                return result;
            });
        }

        private static Type GetEnumType(Type type)
        {
            return Nullable.GetUnderlyingType(type) ?? type;
        }

        #endregion

        #region Ressources

        /// <summary>
        /// Clé de ressource de la valeur, sans le préfixe de l'énumération ; le nom de la valeur quand
        /// elle n'a pas de description.
        /// </summary>
        public static string GetResourceId<T>(this T value)
        {
            object boxed = value;
            if (boxed == null)
            {
                return null;
            }

            EnumValueDescriptionAttribute description;
            if (!TryGetAttribute(value, out description) || description.ResourceId == null
                || string.Equals(description.ResourceId, EnumValueDescriptionAttribute.NomMethodeRessource, StringComparison.Ordinal))
            {
                return boxed.ToString();
            }
            return description.ResourceId;
        }

        /// <summary>
        /// Libellé de la valeur dans la langue courante ; chaîne vide pour null.
        /// </summary>
        public static string GetResourceString<T>(this T value)
        {
            object boxed = value;
            if (boxed == null)
            {
                return string.Empty;
            }

            string resourceId = GetResourceId(value);
            EnumValueDescriptionAttribute description;
            bool fromFramework = TryGetAttribute(value, out description) && description.ResourcesSource == Lanlavik.Resources.ResourcesSource.Framework;
            EnumDescriptionAttribute enumDescription = (EnumDescriptionAttribute)Attribute.GetCustomAttribute(boxed.GetType(), typeof(EnumDescriptionAttribute), false);
            string key = enumDescription == null || string.IsNullOrEmpty(enumDescription.ResourcePrefix)
                ? resourceId
                : enumDescription.ResourcePrefix + "." + resourceId;
            return fromFramework ? FrameworkResources.Instance.GetString(key) : ApplicationResources.Instance.GetString(key);
        }

        #endregion

        #region Valeurs en base

        /// <summary>
        /// Valeur en base de la valeur d'énumération, sous forme de texte ; sa valeur numérique quand
        /// la description n'en donne pas.
        /// </summary>
        public static string GetDataValue<T>(this T value)
        {
            object boxed = value;
            if (boxed == null)
            {
                return null;
            }
            return Convert.ToString(GetRawDataValue(boxed), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Valeur en base de la valeur d'énumération, sous forme numérique.
        /// </summary>
        public static int GetNumericValue<T>(this T value)
        {
            object boxed = value;
            if (boxed == null)
                throw new ArgumentNullException("value");

            return Convert.ToInt32(GetRawDataValue(boxed), CultureInfo.InvariantCulture);
        }

        private static object GetRawDataValue(object value)
        {
            EnumValueDescriptionAttribute description;
            if (GetDescriptions(value.GetType()).TryGetValue(value, out description) && description.DataValue != null)
            {
                return description.DataValue;
            }
            return Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Valeur d'énumération dont la valeur en base est celle donnée. Pour une énumération nullable,
        /// une valeur null ou inconnue donne null.
        /// </summary>
        /// <exception cref="ArgumentException">Aucune valeur de l'énumération ne correspond.</exception>
        public static T GetValueOfEnum<T>(this object dataValue)
        {
            T result;
            if (Parse(dataValue, out result))
            {
                return result;
            }

            if (Nullable.GetUnderlyingType(typeof(T)) != null)
            {
                return default(T);
            }

            throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "La valeur '{0}' ne correspond à aucune valeur de {1}.", dataValue, typeof(T).FullName), "dataValue");
        }

        /// <summary>
        /// Cherche la valeur d'énumération dont la valeur en base est celle donnée.
        /// </summary>
        public static bool Parse<T>(object dataValue, out T value)
        {
            value = default(T);
            if (dataValue == null || dataValue == DBNull.Value)
            {
                return false;
            }

            string searched = Convert.ToString(dataValue, CultureInfo.InvariantCulture);
            Type enumType = GetEnumType(typeof(T));
            foreach (object enumValue in Enum.GetValues(enumType))
            {
                if (string.Equals(Convert.ToString(GetRawDataValue(enumValue), CultureInfo.InvariantCulture), searched, StringComparison.Ordinal))
                {
                    value = (T)enumValue;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Valeurs de l'énumération.
        /// </summary>
        public static IEnumerable<T> GetValues<T>()
        {
            return Enum.GetValues(GetEnumType(typeof(T))).Cast<T>();
        }

        #endregion

        #region Paramètres

        /// <summary>
        /// Premier paramètre de la description de la valeur.
        /// </summary>
        public static object GetEnumParamValue<T>(this T value)
        {
            return GetEnumParamValue(value, 0);
        }

        /// <summary>
        /// Paramètre d'indice donné (0 pour Param0, 1 pour Param1) de la description de la valeur,
        /// null si elle n'en a pas.
        /// </summary>
        public static object GetEnumParamValue<T>(this T value, int index)
        {
            EnumValueDescriptionAttribute description;
            if (!TryGetAttribute(value, out description))
            {
                return null;
            }

            switch (index)
            {
                case 0:
                    return description.Param0;
                case 1:
                    return description.Param1;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Paramètre d'indice donné de la description de la valeur.
        /// </summary>
        public static object GetEnumParamValue<T>(this T value, uint index)
        {
            return GetEnumParamValue(value, (int)index);
        }

        #endregion
    }
}
