namespace Lanlavik.Platform
{
    /// <summary>
    /// Architecture du système d'exploitation.
    /// </summary>
    public enum OSPlatformEnum
    {
        /// <summary>
        /// Toute architecture.
        /// </summary>
        Undefined,
        /// <summary>
        /// Architecture non précisée.
        /// </summary>
        NotSpecified,
        /// <summary>
        /// Système 32 bits.
        /// </summary>
        X86,
        /// <summary>
        /// Système 64 bits.
        /// </summary>
        X64,
    }
}
