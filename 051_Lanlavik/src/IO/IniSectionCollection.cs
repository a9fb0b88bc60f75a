using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Lanlavik.IO
{
    /// <summary>
    /// Sections d'un fichier INI, dans l'ordre du fichier, accessibles par indice ou par nom (sans
    /// tenir compte de la casse). Parcourue par <c>foreach</c>, elle donne des
    /// <see cref="DictionaryEntry"/> (nom, section) ; par LINQ, des <see cref="IniSection"/>.
    /// </summary>
    public class IniSectionCollection : IEnumerable<IniSection>
    {
        private readonly OrderedDictionary _sections = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Nombre de sections.
        /// </summary>
        public int Count
        {
            get { return _sections.Count; }
        }

        /// <summary>
        /// Section d'indice <paramref name="index"/>.
        /// </summary>
        public IniSection this[int index]
        {
            get { return (IniSection)_sections[index]; }
        }

        /// <summary>
        /// Section nommée <paramref name="name"/>, null si le fichier ne l'a pas.
        /// </summary>
        public IniSection this[string name]
        {
            get { return (IniSection)_sections[name]; }
        }

        /// <summary>
        /// Ajoute une section ; une section de même nom remplace la précédente.
        /// </summary>
        public void Add(IniSection section)
        {
            if (_sections.Contains(section.Name))
            {
                _sections.Remove(section.Name);
            }
            _sections.Add(section.Name, section);
        }

        /// <summary>
        /// Retire la section nommée <paramref name="name"/>.
        /// </summary>
        public void Remove(string name)
        {
            _sections.Remove(name);
        }

        public IDictionaryEnumerator GetEnumerator()
        {
            return _sections.GetEnumerator();
        }

        IEnumerator<IniSection> IEnumerable<IniSection>.GetEnumerator()
        {
            foreach (DictionaryEntry entry in _sections)
            {
                yield return (IniSection)entry.Value;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _sections.GetEnumerator();
        }
    }
}
