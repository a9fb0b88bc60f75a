namespace Lanlavik.Data
{
    /// <summary>
    /// Type d'erreur métier sans code particulier : sa valeur par défaut est le code <see cref="Normal"/>.
    /// </summary>
    public struct BusinessErrorKind
    {
        /// <summary>
        /// Code des erreurs sans type particulier.
        /// </summary>
        public const int Normal = 0;

        /// <summary>
        /// Code d'erreur porté : <see cref="Normal"/>.
        /// </summary>
        public static implicit operator int(BusinessErrorKind kind)
        {
            return Normal;
        }
    }
}
