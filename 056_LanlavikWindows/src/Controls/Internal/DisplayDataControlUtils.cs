using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Outils des dispositions d'un <see cref="DisplayDataControl"/> : lignes et colonnes de la grille
    /// de son modèle (parties PART_&lt;Zone&gt;Row / PART_&lt;Zone&gt;Column), et tailles minimales qui
    /// gardent visible l'en-tête d'une zone repliée.
    /// </summary>
    internal static class DisplayDataControlUtils
    {
        #region Template parts

        internal static ExtendedRowDefinition FindFilterRow(DisplayDataControl displayControl)
        {
            return FindPart<ExtendedRowDefinition>(displayControl, "PART_FilterRow");
        }

        internal static ExtendedColumnDefinition FindFilterColumn(DisplayDataControl displayControl)
        {
            return FindPart<ExtendedColumnDefinition>(displayControl, "PART_FilterColumn");
        }

        internal static ExtendedRowDefinition FindFilterSplitterRow(DisplayDataControl displayControl)
        {
            return FindPart<ExtendedRowDefinition>(displayControl, "PART_FilterGridSplitterRow");
        }

        internal static ExtendedColumnDefinition FindFilterSplitterColumn(DisplayDataControl displayControl)
        {
            return FindPart<ExtendedColumnDefinition>(displayControl, "PART_FilterGridSplitterColumn");
        }

        internal static ExtendedRowDefinition FindMasterRow(DisplayDataControl displayControl)
        {
            return FindPart<ExtendedRowDefinition>(displayControl, "PART_MasterRow");
        }

        internal static ExtendedColumnDefinition FindMasterColumn(DisplayDataControl displayControl)
        {
            return FindPart<ExtendedColumnDefinition>(displayControl, "PART_MasterColumn");
        }

        internal static ExtendedRowDefinition FindSlaveRow(DisplayDataControl displayControl)
        {
            return FindPart<ExtendedRowDefinition>(displayControl, "PART_SlaveRow");
        }

        internal static ExtendedColumnDefinition FindSlaveColumn(DisplayDataControl displayControl)
        {
            return FindPart<ExtendedColumnDefinition>(displayControl, "PART_SlaveColumn");
        }

        internal static ExtendedRowDefinition FindSlaveSplitterRow(DisplayDataControl displayControl)
        {
            return FindPart<ExtendedRowDefinition>(displayControl, "PART_SlaveGridSplitterRow");
        }

        internal static ExtendedColumnDefinition FindSlaveSplitterColumn(DisplayDataControl displayControl)
        {
            return FindPart<ExtendedColumnDefinition>(displayControl, "PART_SlaveGridSplitterColumn");
        }

        private static T FindPart<T>(DisplayDataControl displayControl, string name) where T : class
        {
            if (displayControl == null || displayControl.Template == null)
            {
                return null;
            }
            return displayControl.Template.FindName(name, displayControl) as T;
        }

        #endregion

        #region Minimum sizes

        /// <summary>
        /// Une zone visible présentée dans un expander garde au moins la hauteur de son en-tête ; sinon aucune hauteur minimale.
        /// </summary>
        internal static void ConfigureMinHeightForExpander(Control container, Visibility visibility, RowDefinition row, double minHeaderSize)
        {
            if (row != null)
            {
                row.MinHeight = visibility == Visibility.Visible && container is ExtendedExpander ? minHeaderSize : 0;
            }
        }

        /// <summary>
        /// Une zone visible garde au moins la hauteur d'un en-tête ; une zone masquée n'en a pas.
        /// </summary>
        internal static void ConfigureMinHeightForContainer(Control container, Visibility visibility, RowDefinition row, double minHeaderSize)
        {
            if (row != null)
            {
                row.MinHeight = visibility == Visibility.Visible && container != null ? minHeaderSize : 0;
            }
        }

        /// <summary>
        /// Une zone visible présentée dans un expander garde au moins la largeur de son en-tête ; sinon aucune largeur minimale.
        /// </summary>
        internal static void ConfigureMinWidthForExpander(Control container, Visibility visibility, ColumnDefinition column, double minHeaderSize)
        {
            if (column != null)
            {
                column.MinWidth = visibility == Visibility.Visible && container is ExtendedExpander ? minHeaderSize : 0;
            }
        }

        /// <summary>
        /// Une zone visible garde au moins la largeur d'un en-tête ; une zone masquée n'en a pas.
        /// </summary>
        internal static void ConfigureMinWidthForContainer(Control container, Visibility visibility, ColumnDefinition column, double minHeaderSize)
        {
            if (column != null)
            {
                column.MinWidth = visibility == Visibility.Visible && container != null ? minHeaderSize : 0;
            }
        }

        #endregion
    }
}
