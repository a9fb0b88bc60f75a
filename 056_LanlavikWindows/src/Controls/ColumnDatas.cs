using Lanlavik.Data.FormatState;
using System.Collections.Generic;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Describes one column, or one group of columns through SubColumns, for the column settings
    /// screen.
    /// </summary>
    public sealed class ColumnDatas : IExtendedDataGridOrderedColumn
    {
        /// <summary>
        /// Nom de la colonne affectée
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Attribut permettant de connaître la possibilité d'afficher la colonne.
        /// </summary>
        public bool CanDisplay
        {
            get { return this._canDisplay; }
            set { this._canDisplay = value; }
        }

        /// <summary>
        /// Informe sur la possibilité de grouper par la colonne en question
        /// </summary>
        public bool CanUserGroup { get; set; }

        /// <summary>
        /// Informe sur la possibilité de déplacer la colonne
        /// </summary>
        public bool CanUserReorder { get; set; }

        /// <summary>
        /// Informe sur la possibilité de trier la colonne en question.
        /// </summary>
        public bool CanUserSort { get; set; }

        /// <summary>
        /// Informe sur la nécessité de forcer l'affichage de la colonne.
        /// </summary>
        public bool IsRequired { get; set; }

        /// <summary>
        /// Informe sur le fait que la colonne soit à afficher, parfois cela permet de forcer l'affichage malgré la propriété CanDisplay.
        /// </summary>
        public bool IsVisible { get; set; }

        /// <summary>
        /// Null means the subcolumns of a group disagree on freezing.
        /// </summary>
        public bool? IsFrozen { get; set; }

        /// <summary>
        /// Attribut contenant la valeur de l'élément de l'entête de colonne.
        /// </summary>
        public object LongHeader { get; set; }

        /// <summary>
        /// Attribut contenant l'entête de la colonne
        /// </summary>
        public object Header { get; set; }

        /// <summary>
        /// Attribut contenant l'ordre d'affichage visuel de la colonne parmi les colonnes visibles.
        /// </summary>
        public int VisualOrder { get; set; }

        /// <summary>
        /// Attribut contenant l'ordre propre dans la liste des colonnes.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// Contenu des paramètres des sous colonnes
        /// </summary>
        public List<ColumnDatas> SubColumns { get; set; }

        /// <summary>
        /// Méthode de comparaison de deux instances.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        internal static int classementAlphabetique(ColumnDatas x, ColumnDatas y)
        {
            // Throws if either Header is null. The comparison uses the current culture.
            return string.Compare(x.Header.ToString(), y.Header.ToString());
        }

        int IExtendedDataGridOrderedColumn.Order
        {
            get { return this.Order; }
            set { this.Order = value; }
        }

        public bool IsRightTypeNone { get; set; }
        /// <summary>
        /// Columns can be displayed by default.
        /// </summary>
        private bool _canDisplay = true;


    }
}
