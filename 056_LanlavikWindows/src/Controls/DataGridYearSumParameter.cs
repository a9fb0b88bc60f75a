namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Paramètre d'un total de regroupement de grille : seules les lignes qui portent une valeur de la
    /// propriété de regroupement (<see cref="ExpandablePropertyName"/>) sont additionnées.
    /// </summary>
    public class DataGridYearSumParameter : DataGridSumParameter
    {
        /// <summary>
        /// Nom de la propriété de regroupement des lignes.
        /// </summary>
        public string ExpandablePropertyName { get; set; }
    }
}
