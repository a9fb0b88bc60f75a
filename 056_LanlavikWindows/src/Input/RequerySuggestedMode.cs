namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Requery suggested mode of OCM
    /// <para>COMPATIBILITE DOT NET 4.0 : Par défaut une valeur est la valeur <see cref="Standard"/>.</para>
    /// <para>COMPATIBILITE DOT NET 4.5 : Par défaut la valeur est la valeur <see cref="Optimized"/>.</para>
    /// </summary>
    public enum RequerySuggestedMode
    {
        /// <summary>
        /// Use the .Net 4.0 behavior by default. Use the .Net 4.5 behaviors which can be configure by applying the attribute <see cref="ApplyWPFVersionBehaviorAttribute"/>.
        /// </summary>
        Auto,

        /// <summary>
        /// Use the .Net 4.0 behaviors
        /// </summary>
        Standard,

        /// <summary>
        /// Use the .Net 4.5 behavior
        /// </summary>
        Optimized
    }
}
