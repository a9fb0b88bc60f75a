namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Partie interne d'une cellule dynamique.
    /// </summary>
    public interface IDynamicCellBaseInternal
    {
        /// <summary>
        /// Retourne la valeur de la cellule.
        /// </summary>
        object GetValue();

        /// <summary>
        /// Indique si le format de texte est celui par défaut.
        /// </summary>
        bool IsFormatTextDefault { get; }

        /// <summary>
        /// Indique si le nombre de chiffres entiers fixe est celui par défaut.
        /// </summary>
        bool IsFixedIntegerDefault { get; }

        /// <summary>
        /// Indique si le nombre de décimales fixe est celui par défaut.
        /// </summary>
        bool IsFixedDecimalDefault { get; }

        /// <summary>
        /// Indique si la longueur maximale est celle par défaut.
        /// </summary>
        bool IsMaxLengthDefault { get; }

        /// <summary>
        /// Indique si le collage des seuls caractères numériques est celui par défaut.
        /// </summary>
        bool IsPasteOnlyNumericCharactersDefault { get; }
    }
}
