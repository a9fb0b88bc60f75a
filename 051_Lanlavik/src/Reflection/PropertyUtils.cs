using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Lanlavik.Reflection
{
    /// <summary>
    /// Lecture et écriture de propriétés désignées par un chemin de liaison (« Client.Adresse.Ville »,
    /// « Lignes[2].Montant »), par les descripteurs de propriétés des objets.
    /// </summary>
    public static class PropertyUtils
    {
        /// <summary>
        /// Propriété <paramref name="propertyName"/> de <paramref name="type"/> selon <paramref name="bindingFlags"/>.
        /// </summary>
        public static PropertyInfo GetPropertyInfo(Type type, string propertyName, BindingFlags bindingFlags)
        {
            if (type == null) throw new ArgumentNullException("type");
            return type.GetProperty(propertyName, bindingFlags);
        }

        /// <summary>
        /// Propriété publique d'instance au bout du chemin <paramref name="path"/> à partir de
        /// <paramref name="type"/>, null si le chemin ne mène à aucune propriété.
        /// </summary>
        public static PropertyInfo GetProperty(Type type, string path)
        {
            if (type == null || String.IsNullOrEmpty(path)) return null;

            PropertyInfo propertyInfo = null;
            Type current = type;
            foreach (string part in path.Split('.'))
            {
                string name = RemoveIndexes(part);
                propertyInfo = current.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (propertyInfo == null) return null;
                current = propertyInfo.PropertyType;
            }
            return propertyInfo;
        }

        /// <summary>
        /// Résout le chemin <paramref name="path"/> sur <paramref name="source"/> : le descripteur de
        /// la dernière propriété, l'objet qui la porte et, si le dernier segment est indexé
        /// (« Lignes[2] »), ses index.
        /// </summary>
        /// <returns>Faux si un segment du chemin ne se résout pas.</returns>
        public static bool TryGetPropertyDescriptor(object source, string path, out PropertyDescriptor descriptor, out object owner, out object[] indexes)
        {
            descriptor = null;
            owner = null;
            indexes = null;
            if (source == null || String.IsNullOrEmpty(path)) return false;

            string[] parts = path.Split('.');
            object current = source;
            for (int i = 0; i < parts.Length; i++)
            {
                if (current == null) return false;

                object[] partIndexes;
                string name = SplitIndexes(parts[i], out partIndexes);
                PropertyDescriptor property = System.ComponentModel.TypeDescriptor.GetProperties(current)[name];
                if (property == null) return false;

                if (i == parts.Length - 1)
                {
                    descriptor = property;
                    owner = current;
                    indexes = partIndexes;
                    return true;
                }

                current = property.GetValue(current);
                if (partIndexes != null)
                {
                    current = GetIndexedValue(current, partIndexes);
                }
            }
            return false;
        }

        /// <summary>
        /// Valeur au bout du chemin <paramref name="path"/> sur <paramref name="source"/>, null si le
        /// chemin ne se résout pas.
        /// </summary>
        public static object GetSourceValue(object source, string path)
        {
            object value;
            GetValueProperty(source, path, out value);
            return value;
        }

        /// <summary>
        /// Lit la valeur au bout du chemin <paramref name="path"/> sur <paramref name="source"/>.
        /// </summary>
        /// <returns>Faux si le chemin ne se résout pas (<paramref name="value"/> vaut alors null).</returns>
        public static bool GetValueProperty(object source, string path, out object value)
        {
            value = null;
            PropertyDescriptor descriptor;
            object owner;
            object[] indexes;
            if (!TryGetPropertyDescriptor(source, path, out descriptor, out owner, out indexes)) return false;

            value = descriptor.GetValue(owner);
            if (indexes != null)
            {
                value = GetIndexedValue(value, indexes);
            }
            return true;
        }

        /// <summary>
        /// Écrit <paramref name="value"/> dans la propriété au bout du chemin <paramref name="path"/>.
        /// </summary>
        /// <returns>Faux si le chemin ne se résout pas ou si la propriété est en lecture seule.</returns>
        public static bool SetValueProperty(object destination, string path, object value)
        {
            PropertyDescriptor descriptor;
            object owner;
            object[] indexes;
            if (!TryGetPropertyDescriptor(destination, path, out descriptor, out owner, out indexes)) return false;

            if (indexes != null)
            {
                IList list = descriptor.GetValue(owner) as IList;
                if (list == null || list.IsReadOnly || indexes.Length != 1 || !(indexes[0] is int)) return false;
                list[(int)indexes[0]] = value;
                return true;
            }
            if (descriptor.IsReadOnly) return false;

            descriptor.SetValue(owner, value);
            return true;
        }

        private static string RemoveIndexes(string part)
        {
            object[] indexes;
            return SplitIndexes(part, out indexes);
        }

        /// <summary>
        /// Sépare « Nom[1,2] » en « Nom » et ses index (entiers quand ils le sont, chaînes sinon).
        /// </summary>
        private static string SplitIndexes(string part, out object[] indexes)
        {
            indexes = null;
            int open = part.IndexOf('[');
            if (open < 0) return part.Trim();

            int close = part.LastIndexOf(']');
            string inside = close > open ? part.Substring(open + 1, close - open - 1) : part.Substring(open + 1);
            string[] values = inside.Split(',');
            indexes = new object[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                string text = values[i].Trim();
                int number;
                indexes[i] = Int32.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? (object)number : text;
            }
            return part.Substring(0, open).Trim();
        }

        private static object GetIndexedValue(object collection, object[] indexes)
        {
            if (collection == null) return null;

            IList list = collection as IList;
            if (list != null && indexes.Length == 1 && indexes[0] is int)
            {
                int index = (int)indexes[0];
                return index >= 0 && index < list.Count ? list[index] : null;
            }

            IDictionary dictionary = collection as IDictionary;
            if (dictionary != null && indexes.Length == 1)
            {
                return dictionary.Contains(indexes[0]) ? dictionary[indexes[0]] : null;
            }

            Type[] types = Array.ConvertAll(indexes, index => index.GetType());
            PropertyInfo indexer = collection.GetType().GetProperty("Item", types);
            return indexer == null ? null : indexer.GetValue(collection, indexes);
        }
    }
}
