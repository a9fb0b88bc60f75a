using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Controls;
using DataGridCell = Microsoft.Windows.Controls.DataGridCell;
using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Colonne d'une ligne de section (en-tête de groupes de colonnes, ligne d'informations) :
    /// chaque cellule affiche le contrôle fourni par la section, en lecture seule.
    /// </summary>
    public class ExtendedDataGridSectionColumn : DataGridColumn
    {
        private FrameworkElement _cellControl;

        /// <summary>
        /// Initialise une nouvelle instance de ExtendedDataGridSectionColumn.
        /// </summary>
        public ExtendedDataGridSectionColumn()
        {
            IsReadOnly = true;
            CanUserSort = false;
            CanUserReorder = false;
        }

        /// <summary>
        /// Obtient ou définit le nom de la colonne.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Obtient ou définit le contrôle affiché dans la cellule de la colonne.
        /// </summary>
        public FrameworkElement CellControl
        {
            get { return _cellControl; }
            set { _cellControl = value; }
        }

        /// <summary>
        /// Renvoie le contrôle de la section, détaché de la cellule qui le portait avant.
        /// </summary>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            if (_cellControl != null)
            {
                var previousCell = _cellControl.Parent as ContentControl;
                if (previousCell != null && previousCell != cell)
                    previousCell.Content = null;
            }
            return _cellControl;
        }

        /// <summary>
        /// La colonne ne s'édite pas : l'élément d'édition est celui d'affichage.
        /// </summary>
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            return GenerateElement(cell, dataItem);
        }
    }
}
