namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Colonne qui déclare le type de données de son filtre de colonne.
    /// </summary>
    public interface IColumnWithDataTypeForFilter
    {
        /// <summary>
        /// Type de données du filtre de la colonne.
        /// </summary>
        DataTypeForFilter DataTypeForFilter { get; }
    }
}
