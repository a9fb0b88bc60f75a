namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Paramètre d'un total de grille : propriété des lignes additionnée et type de ses valeurs.
    /// </summary>
    public class DataGridSumParameter
    {
        /// <summary>
        /// Nom de la propriété additionnée.
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// Type des valeurs additionnées.
        /// </summary>
        public DataGridSumDataType TypeDonnee { get; set; }
    }
}
