using System;
using System.Collections.Generic;

namespace Lanlavik.Runtime.InteropServices
{
    /// <summary>
    /// Correspondance entre les noms d'icônes des écrans natifs et les noms des icônes de l'application.
    /// </summary>
    public static class NativeIcons
    {
        private static readonly object _lock = new object();
        private static readonly Dictionary<string, string> _icons = new Dictionary<string, string>(StringComparer.Ordinal);

        /// <summary>
        /// Associe le nom d'icône natif <paramref name="legacyName"/> à l'icône <paramref name="iconName"/> ;
        /// une nouvelle association remplace la précédente.
        /// </summary>
        public static void Add(string legacyName, string iconName)
        {
            Requires.NotNull(legacyName, "legacyName");
            Requires.NotNull(iconName, "iconName");
            lock (_lock)
            {
                _icons[legacyName] = iconName;
            }
        }

        /// <summary>
        /// Donne le nom de l'icône associée au nom natif <paramref name="legacyName"/>, ou null.
        /// </summary>
        public static string GetIconName(string legacyName)
        {
            if (legacyName == null)
            {
                return null;
            }
            lock (_lock)
            {
                string iconName;
                return _icons.TryGetValue(legacyName, out iconName) ? iconName : null;
            }
        }
    }
}
