using System;
using System.Collections.Generic;

namespace Lanlavik.IO
{
    /// <summary>
    /// Section d'un fichier INI : ses lignes dans l'ordre du fichier.
    /// </summary>
    public class IniSection
    {
        private readonly List<IniItem> _items = new List<IniItem>();

        public IniSection(string name, string comment)
        {
            Name = name;
            Comment = comment;
        }

        public IniSection(string name)
            : this(name, null)
        {
        }

        /// <summary>
        /// Nom de la section.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Commentaire de la ligne d'en-tête de la section.
        /// </summary>
        public string Comment { get; private set; }

        /// <summary>
        /// Nombre de lignes de la section.
        /// </summary>
        public int ItemCount
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// Ligne d'indice <paramref name="index"/>.
        /// </summary>
        public IniItem GetItem(int index)
        {
            return _items[index];
        }

        /// <summary>
        /// Valeur de la clé <paramref name="key"/> (sans tenir compte de la casse), null si la
        /// section ne l'a pas.
        /// </summary>
        public string GetValue(string key)
        {
            IniItem item = Find(key);
            return item == null ? null : item.Value;
        }

        /// <summary>
        /// Clés de la section, dans l'ordre du fichier.
        /// </summary>
        public string[] GetKeys()
        {
            List<string> keys = new List<string>();
            foreach (IniItem item in _items)
            {
                if (item.Type == IniType.Key) keys.Add(item.Name);
            }
            return keys.ToArray();
        }

        /// <summary>
        /// Indique si la section a la clé <paramref name="key"/>.
        /// </summary>
        public bool Contains(string key)
        {
            return Find(key) != null;
        }

        /// <summary>
        /// Donne la valeur <paramref name="value"/> à la clé <paramref name="key"/>, ajoutée si absente.
        /// </summary>
        public void Set(string key, string value)
        {
            IniItem item = Find(key);
            if (item == null)
            {
                _items.Add(new IniItem(key, value, IniType.Key, null));
            }
            else
            {
                item.Value = value;
            }
        }

        internal void Add(IniItem item)
        {
            _items.Add(item);
        }

        private IniItem Find(string key)
        {
            foreach (IniItem item in _items)
            {
                if (item.Type == IniType.Key && String.Equals(item.Name, key, StringComparison.OrdinalIgnoreCase))
                {
                    return item;
                }
            }
            return null;
        }
    }
}
