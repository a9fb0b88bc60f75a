using System;
using System.Windows.Data;
using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Liens entre les descriptions de colonnes de recherche et les colonnes de grille.
    /// </summary>
    internal static class QueryColumnDescriptionHelper
    {
        /// <summary>
        /// Liaison vers la propriété que montre la colonne : celle d'une colonne liée, sinon celle
        /// de sa copie, sinon son chemin de tri.
        /// </summary>
        internal static BindingBase GetBindingOfColumn(DataGridColumn column)
        {
            DataGridBoundColumn boundColumn = column as DataGridBoundColumn;
            if (boundColumn != null && boundColumn.Binding != null)
            {
                return boundColumn.Binding;
            }
            if (column.ClipboardContentBindingInternal != null)
            {
                return column.ClipboardContentBindingInternal;
            }
            string path = column.GetBindingPath();
            return String.IsNullOrEmpty(path) ? null : new Binding(path);
        }

        /// <summary>
        /// Chemin de propriété d'une liaison simple, null pour toute autre liaison.
        /// </summary>
        internal static string GetPathOfBinding(BindingBase binding)
        {
            Binding simpleBinding = binding as Binding;
            if (simpleBinding != null && simpleBinding.Path != null)
            {
                return simpleBinding.Path.Path;
            }
            return null;
        }

        /// <summary>
        /// Rattache la description à la colonne de la grille qui montre la même propriété.
        /// </summary>
        /// <returns>Vrai si une colonne a été trouvée.</returns>
        internal static bool TryToFindColumn(DataGrid dataGrid, QueryColumnDescription description)
        {
            string path = description.Path;
            if (String.IsNullOrEmpty(path))
            {
                return false;
            }
            foreach (DataGridColumn column in dataGrid.Columns)
            {
                if (String.Equals(GetPathOfBinding(GetBindingOfColumn(column)), path, StringComparison.Ordinal))
                {
                    description.Column = column;
                    return true;
                }
            }
            return false;
        }
    }
}
