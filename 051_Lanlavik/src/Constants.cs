using System;

namespace Lanlavik
{
    /// <summary>
    /// Constantes partagées du framework.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Délai maximal d'une recherche par expression régulière, pour qu'un motif ou un texte
        /// pathologique ne bloque pas le traitement.
        /// </summary>
        public static readonly TimeSpan RegexDefaultMatchTimeout = TimeSpan.FromSeconds(2);
    }
}
