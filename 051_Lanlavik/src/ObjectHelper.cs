namespace Lanlavik
{
    /// <summary>
    /// Tests de nullité écrits comme méthodes de l'objet testé.
    /// </summary>
    public static class ObjectHelper
    {
        /// <summary>
        /// Vrai si <paramref name="value"/> est null (ou un nullable sans valeur).
        /// </summary>
        public static bool IsNull<T>(this T value)
        {
            return value == null;
        }

        /// <summary>
        /// Vrai si <paramref name="value"/> n'est pas null.
        /// </summary>
        public static bool IsNotNull<T>(this T value)
        {
            return value != null;
        }
    }
}
