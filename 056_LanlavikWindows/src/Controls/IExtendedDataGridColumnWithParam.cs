namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Colonne de grille qui porte des paramètres (filtre de la colonne).
    /// </summary>
    public interface IExtendedDataGridColumnWithParam
    {
        /// <summary>
        /// Obtient ou définit les paramètres de la colonne.
        /// </summary>
        ExtendedDataGridColumnParam ColumnParam { get; set; }

        /// <summary>
        /// Crée ou recrée les paramètres de la colonne.
        /// </summary>
        void InitializeColumnParam();

        /// <summary>
        /// Renvoie le texte que la colonne affiche pour une valeur d'un élément.
        /// </summary>
        /// <param name="dataItem">L'élément de la ligne.</param>
        /// <param name="originalValue">La valeur source de la cellule.</param>
        /// <returns>Le texte affiché.</returns>
        string GetVisualValue(object dataItem, object originalValue);
    }
}
