using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Ligne d'une grille dynamique : un en-tête et des cellules dynamiques, exposées comme
    /// propriétés de la ligne par son fournisseur de description de type.
    /// </summary>
    [TypeDescriptionProvider(typeof(DynamicRowDescriptionProvider))]
    public class DynamicRow : BindableObjectBase
    {
        private readonly DynamicHeader _header = new DynamicHeader();
        private readonly List<IDynamicCellBase> _cells;

        /// <summary>
        /// Crée la ligne avec le libellé de son en-tête et ses cellules.
        /// </summary>
        public DynamicRow(string headerLabel, IEnumerable<IDynamicCellBase> cells)
        {
            _header.DisplayLabel = headerLabel;
            _cells = new List<IDynamicCellBase>(cells);
        }

        /// <summary>
        /// En-tête de la ligne.
        /// </summary>
        internal DynamicHeader Header
        {
            get { return _header; }
        }

        /// <summary>
        /// Cellules de la ligne.
        /// </summary>
        internal IEnumerable<IDynamicCellBase> Cells
        {
            get { return _cells; }
        }

        /// <summary>
        /// Retourne la cellule liée sous le nom de propriété donné, ou null.
        /// </summary>
        public IDynamicCellBase GetCell(string propertyName)
        {
            return _cells.Find(cell => cell.BindingPropertyName == propertyName);
        }
    }
}
