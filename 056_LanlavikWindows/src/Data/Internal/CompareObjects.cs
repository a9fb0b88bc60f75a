using System;
using System.Collections;
using System.Reflection;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Compare deux objets par valeur : les types simples par égalité, les listes élément par
    /// élément, les autres objets propriété publique par propriété publique.
    /// </summary>
    internal class CompareObjects
    {
        /// <summary>
        /// Indique si le type (ou le type sous-jacent d'un nullable) se compare par simple égalité.
        /// </summary>
        public static bool IsSimpleType(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            Type underlyingType = Nullable.GetUnderlyingType(type) ?? type;
            return underlyingType.IsPrimitive
                || underlyingType.IsEnum
                || underlyingType == typeof(string)
                || underlyingType == typeof(decimal)
                || underlyingType == typeof(DateTime)
                || underlyingType == typeof(DateTimeOffset)
                || underlyingType == typeof(TimeSpan)
                || underlyingType == typeof(Guid);
        }

        /// <summary>
        /// Retourne vrai si les deux objets ont la même valeur.
        /// </summary>
        public bool Compare(object object1, object object2)
        {
            if (ReferenceEquals(object1, object2))
            {
                return true;
            }
            if (object1 == null || object2 == null)
            {
                return false;
            }

            Type type = object1.GetType();
            if (type != object2.GetType())
            {
                return false;
            }
            if (IsSimpleType(type))
            {
                return object1.Equals(object2);
            }

            IEnumerable list1 = object1 as IEnumerable;
            if (list1 != null)
            {
                IEnumerator enumerator2 = ((IEnumerable)object2).GetEnumerator();
                foreach (object item1 in list1)
                {
                    if (!enumerator2.MoveNext() || !Compare(item1, enumerator2.Current))
                    {
                        return false;
                    }
                }
                return !enumerator2.MoveNext();
            }

            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (property.CanRead && property.GetIndexParameters().Length == 0
                    && !Compare(property.GetValue(object1, null), property.GetValue(object2, null)))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
