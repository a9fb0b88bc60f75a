using System.Collections.Generic;

namespace Lanlavik.Runtime.InteropServices
{
    /// <summary>
    /// Bibliothèques natives chargées par les connecteurs au monde natif (<see cref="InteropObject"/>), déchargées
    /// ensemble à la fermeture de l'application.
    /// </summary>
    public static class DllInterop
    {
        private static readonly object _lock = new object();
        private static readonly List<InteropObject> _loaded = new List<InteropObject>();

        /// <summary>
        /// Retient un connecteur dont la bibliothèque native est chargée.
        /// </summary>
        internal static void Register(InteropObject interopObject)
        {
            lock (_lock)
            {
                if (!_loaded.Contains(interopObject))
                {
                    _loaded.Add(interopObject);
                }
            }
        }

        /// <summary>
        /// Oublie un connecteur dont la bibliothèque native est déchargée.
        /// </summary>
        internal static void Unregister(InteropObject interopObject)
        {
            lock (_lock)
            {
                _loaded.Remove(interopObject);
            }
        }

        /// <summary>
        /// Décharge toutes les bibliothèques natives chargées.
        /// </summary>
        public static void Unload()
        {
            InteropObject[] loaded;
            lock (_lock)
            {
                loaded = _loaded.ToArray();
            }
            foreach (InteropObject interopObject in loaded)
            {
                interopObject.Dispose();
            }
        }
    }
}
