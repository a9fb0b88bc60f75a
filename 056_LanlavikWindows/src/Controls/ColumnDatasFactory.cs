using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Data.FormatState;

namespace Lanlavik.Windows.Controls
{
    internal static class ColumnDatasFactory
    {
        internal static ColumnDatas CreateColumnDatasBasedOnDataGridColumn(Microsoft.Windows.Controls.DataGridColumn dataGridColumn)
        {
            // The column must implement IExtendedDataGridColumn or the cast throws. It must also
            // have an owning grid.
            Requires.NotNull(dataGridColumn, "dataGridColumn");

            IExtendedDataGridColumn extendedColumn = (IExtendedDataGridColumn)dataGridColumn;
            ColumnDatas columnData = new ColumnDatas()
            {
                CanDisplay = extendedColumn.CanUserDisplay,
                CanUserReorder = dataGridColumn.DataGridOwner.CanUserReorderColumns && dataGridColumn.CanUserReorder,
                IsRequired = extendedColumn.IsRequired,
                LongHeader = extendedColumn.LongHeader,
                Header = dataGridColumn.Header != null ? dataGridColumn.Header.ToString() : null,
                IsVisible = dataGridColumn.IsVisible,
                Name = extendedColumn.Name,
                VisualOrder = dataGridColumn.DisplayIndex,
                IsFrozen = dataGridColumn.IsFrozen
            };

            return columnData;
        }

        internal static ColumnDatas CreateOverColumnDatasBasedOnExtendedDataGridColumnGroup(ExtendedDataGridColumnGroup overColumn, int groupVisualOrder, List<ColumnDatas> subColumnsDatas)
        {
            if (string.IsNullOrEmpty(overColumn.Name))
            {
                // Unnamed groups get a unique name without dashes. This also writes the name back
                // onto the group, so later lookups find the same entry.
                overColumn.Name = string.Format(CultureInfo.InvariantCulture, "OverColumn_{0}", Guid.NewGuid()).Replace("-", string.Empty);
            }
            bool? hasFrozenState = ColumnDatasHelper.CheckIfOverColumnIsFrozenBasedOnSubColumnIsFrozenPropertyValues(subColumnsDatas);

            ColumnDatas columnData = new ColumnDatas()
            {
                CanDisplay = true, // toujours possible d'affichier les colonnes surplombantes
                CanUserGroup = false, // on ne peut pas grouper par la colonne surplombante
                CanUserReorder = true, // toujours possible de se déplacé
                CanUserSort = false, // pas de tri
                Name = overColumn.Name,
                Header = overColumn.Header,
                SubColumns = subColumnsDatas ?? new List<ColumnDatas>(),
                IsRequired = !string.IsNullOrEmpty(overColumn.ColumnNames), // si la colonne contient des sous colonnes on indique que la colonne surplomante est indispensable
                VisualOrder = groupVisualOrder,
                IsFrozen = hasFrozenState
            };

            return columnData;
        }

        #region Private methods

        /// <summary>
        /// Builds entries in grid column order. A grouped column goes inside its group, and the
        /// group takes a top-level position when its first member is met.
        /// </summary>
        internal static List<ColumnDatas> GenerateColumnsDatasListFromDataGrid(ExtendedDataGrid dataGrid)
        {
            List<ColumnDatas> columnDatasList = new List<ColumnDatas>();

            foreach (Microsoft.Windows.Controls.DataGridColumn dataGridColumn in dataGrid.Columns)
            {

                ColumnDatas columnData = CreateColumnDatasBasedOnDataGridColumn(dataGridColumn);
                ExtendedDataGridColumnGroup overColumn = dataGrid.ColumnGroups.FindOverColumn(((IExtendedDataGridColumn)dataGridColumn).Name);
                if (overColumn != null)
                {
                    GenerateColumnDatasFromExtendedDataGridOverColumn(overColumn, columnDatasList, columnData);

                }
                else
                {
                    //si la colonne n'a pas de sur colonne on rajoute en tant que colonne
                    columnData.VisualOrder = columnDatasList.Count;
                    columnDatasList.Add(columnData);
                }
                //Gestion du groupement et du tri
                ColumnDatasHelper.SynchronizeCanUserSortAndCanUserGroupProperties(dataGrid, dataGridColumn, columnData);



            }

            return columnDatasList;
        }

        internal static List<ColumnDatas> GenerateColumnsDatasListFromFormatStates(ExtendedDataGrid dataGrid, IEnumerable<ExtendedDataGridColumnFormatState> formatStates)
        {
            List<ColumnDatas> columnDatasList = new List<ColumnDatas>();

            foreach (ExtendedDataGridColumnFormatState fs in formatStates)
            {
                // Throws if a format state names a column that the grid does not have.
                Microsoft.Windows.Controls.DataGridColumn col = dataGrid.Columns.First(column => string.Equals(((IExtendedDataGridColumn)column).Name, fs.Name));
                ColumnDatas columnData = CreateColumnDatasBasedOnDataGridColumn(col);
                ColumnDatasHelper.UpdateDataGridColumnDatasForDisplayInExtendedDataGridSettingsForm(fs, col, columnData);

                // Columns without a header are left out of the list.
                if (!string.IsNullOrEmpty((string)columnData.Header))
                {
                    ExtendedDataGridColumnGroup overColumn = dataGrid.ColumnGroups.FindOverColumn(((IExtendedDataGridColumn)col).Name);
                    if (overColumn != null)
                    {
                        GenerateColumnDatasFromExtendedDataGridOverColumn(overColumn, columnDatasList, columnData);
                    }
                    else
                    {
                        //si la colonne n'a pas de sur colonne
                        columnData.VisualOrder = columnDatasList.Count;
                        columnDatasList.Add(columnData);
                    }

                    //Gestion du groupement et du tri
                    ColumnDatasHelper.SynchronizeCanUserSortAndCanUserGroupProperties(dataGrid, col, columnData);
                }
            }

            return columnDatasList;
        }

        private static void GenerateColumnDatasFromExtendedDataGridOverColumn(ExtendedDataGridColumnGroup overColumn, List<ColumnDatas> coldatas, ColumnDatas columnData)
        {
            //on récupère la sur-colonne si on l'a déjà enregistrée
            ColumnDatas overData = coldatas.FirstOrDefault(cd => string.Equals(cd.Name, overColumn.Name));
            if (overData == null)
            {
                //on crée la sous colonne en sachant que la sur colonne et sous colonne sont en première position à chaque fois
                columnData.VisualOrder = 0;
                // on crée la sur-colonne
                overData = CreateOverColumnDatasBasedOnExtendedDataGridColumnGroup(overColumn, coldatas.Count, new List<ColumnDatas>() { columnData });
                //on ajoute la colonne suplombante à la liste des colonnes
                coldatas.Add(overData);
            }
            else
            {
                //si la sur-colonne est déjà enregistré dans la liste, on ajoute la sous-colonne à cette dernière
                columnData.VisualOrder = overData.SubColumns.Count;
                if (overData.IsFrozen != columnData.IsFrozen)
                {
                    // Any disagreement on freezing makes the group state null, and it stays null.
                    overData.IsFrozen = null;
                }
                overData.SubColumns.Add(columnData);
            }
        }
        #endregion
    }
}
