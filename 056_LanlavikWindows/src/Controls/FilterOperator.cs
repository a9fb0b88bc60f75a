namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Opérateur d'un filtre de colonne.
    /// </summary>
    public enum FilterOperator
    {
        Equal,
        LessThanOrEqual,
        GreaterThanOrEqual,
        Between
    }
}
