namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Colonne capable de convertir une valeur dans son unité d'affichage.
    /// </summary>
    public interface IConvertedValueColumn
    {
        /// <summary>
        /// Retourne la valeur convertie et formatée pour l'affichage.
        /// </summary>
        object GetConvertedValue(object value);

        /// <summary>
        /// Retourne la valeur convertie, sans formatage.
        /// </summary>
        object GetConvertedValueWithoutFormat(object value);
    }
}
