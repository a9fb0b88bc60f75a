using System;

namespace Lanlavik.IO
{
    /// <summary>
    /// Gestion de la gravure : le type qui grave réellement les supports (moteur du système),
    /// enregistré par l'application au démarrage.
    /// </summary>
    public static class BurningManager
    {
        private static Type _realBurningBaseType;

        /// <summary>
        /// Enregistre le type de gravure réelle <paramref name="type"/>.
        /// </summary>
        public static void RegisterRealBurningBaseType(Type type)
        {
            Requires.NotNull(type, "type");
            _realBurningBaseType = type;
        }
    }
}
