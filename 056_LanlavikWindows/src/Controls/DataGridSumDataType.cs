namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Type des valeurs additionnées par un total de grille.
    /// </summary>
    public enum DataGridSumDataType
    {
        /// <summary>
        /// Montant : le total est arrondi à deux décimales.
        /// </summary>
        Money
    }
}
