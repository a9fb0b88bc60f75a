namespace Lanlavik.Diagnostics.SecurityEvent
{
    /// <summary>
    /// Niveau des journaux d'événements de sécurité utilisation dans l'attribut <see cref="SecurityEventMappingAttribute"/>.
    /// </summary>
    internal enum SecurityEventLevel
    {
        /// <summary>
        /// Information.
        /// </summary>
        Information = 0,

        /// <summary>
        /// Evènement important.
        /// </summary>
        Important,

        /// <summary>
        /// Evènement clef.
        /// </summary>
        Critical
    }
}
