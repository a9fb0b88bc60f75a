using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Rights;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Automation.Peers;
using System.Windows.Data;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Lanlavik;
using Lanlavik.Data.Internal;
using Lanlavik.Windows.Win32;
using Lanlavik.Windows.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Markup;
using Lanlavik.Windows.Media;
using System.Diagnostics.CodeAnalysis;
using ISData = System.Data;
using System.Linq;
using Microsoft.Windows.Controls;
using System.IO;
using Lanlavik.MicrosoftOffice;
using Lanlavik.Windows.IO;
using System.Globalization;
using IContextMenus = System.Windows.Input;
using Lanlavik.MicrosoftAzure;
using Action = System.Action;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Représente un contrôle DataGrid permettant l'affichage, 
    /// la saisie et la mise à jour de données.
    /// </summary>
    public partial class ExtendedDataGrid : Microsoft.Windows.Controls.DataGrid, IExtendedWPFToolkitDataGrid, IComponentFunction, ICommandSourceList, IContextMenuInternal
    {
        /// <summary>
        /// Classe qui conserve l'état de la cellule édité
        /// </summary>
        private class BeginEditCellStateKeeper
        {
            /// <summary>
            /// Conserve l'état de la cellule edité
            /// </summary>
            /// <param name="cell"></param>
            internal void Keep(DataGridCell cell)
            {
                _isExecutingBeginEdit = true;
                _columInBeginEdit = cell.Column;
                _rowDataItemInEdition = cell.RowDataItem;
            }
            /// <summary>
            /// Libère l'état de la cellule 
            /// </summary>
            internal void Release()
            {
                _isExecutingBeginEdit = false;
                _columInBeginEdit = null;
                _rowDataItemInEdition = null;
            }
            /// <summary>
            /// Vérifie si dataItem est en cours de Edit
            /// Positionne à true lorsque _rowDataItemInEdition est egal à ce dataItem
            /// </summary>
            /// <param name="dataItem">dataItem à tester</param>
            /// <returns></returns>
            internal bool IsInBeginEdit(object dataItem)
            {
                // Il est possible que BeginCellEdit soit appelée explicitement alors que la ligne de l'objet [dataItem] en cours
                // de BeginEdit est la ligne de création plus la vraie valeur de l'objet [dataItem].
                return _isExecutingBeginEdit && (_rowDataItemInEdition == dataItem || _rowDataItemInEdition == CollectionView.NewItemPlaceholder);
            }

            internal DataGridColumn GetColumn()
            {
                return _columInBeginEdit;
            }
            private bool _isExecutingBeginEdit = false;
            private DataGridColumn _columInBeginEdit = null;
            private object _rowDataItemInEdition = null;
        }

        /// <summary>
        /// Positions relatives de la souris.
        /// </summary>
        [Flags]
        private enum RelativeMousePositions
        {
            /// <summary>
            /// Over is zero, so it cannot be tested with a flag check; it means none of the other
            /// bits are set.
            /// </summary>
            Over = 0,
            Above = 1,
            Below = 2,
            Left = 4,
            Right = 8,
        }

        /// <summary>
        /// Méthode permetant d'exporter un objet ExtendedDataGrid vers le bloc-notes.
        /// </summary>
        /// <returns>Résultat métier.</returns>
        private BusinessResult ExportToNotepadInternal()
        {
            BusinessResult businessResult = new BusinessResult();

            // Only plain text is copied to the clipboard here, because that is the only format
            // Notepad can take.
            businessResult.Merge(ExportToClipboardInternal(new Collection<string>() { DataFormats.Text })); // On ne fait pas apparaître les en-tétes "regroupe par colonne" dans l'import dans le bloc-note

            if (businessResult.IsSuccess)
            {
                try
                {
                    Process process = Process.Start("notepad.exe");
                    // The fixed one-second wait gives Notepad time to create its main window;
                    // without it MainWindowHandle may still be zero and the Edit child is not
                    // found.
                    Thread.Sleep(1000);

                    if (process != null)
                    {
                        // Notepad's text area is the child window of class "Edit"; WM_SETTEXT puts
                        // the clipboard text into it directly instead of simulating a paste.
                        IntPtr child = NativeMethods.FindWindowEx(process.MainWindowHandle, new IntPtr(0), "Edit", null);
                        // Sous VisualStudio-pro2019, System.Windows.Clipboard.GetText() renvoie null la première fois ???!!! Génialissime !!
                        // On le met donc en variable avant le SendMessage. Comme ça c'est bon !
                        string all = System.Windows.Clipboard.GetText();

                        NativeMethods.SendMessage(child, NativeMethods.WM_SETTEXT, 0, all);
                    }
                }
                catch (Exception ex)
                {
                    // Failures from starting Notepad or reading the clipboard are reported in the
                    // result rather than thrown.
                    businessResult.AddError(0, ex.Message);
                }
            }

            return businessResult;
        }

        #region Gestion ExportToExcel


        /// <summary>
        /// Evénement correspondant à l'export Workbook vers Excel évolué
        /// </summary>
        /// <remarks>
        /// Il y'a des avantages spécifique à utiliser une classe EventArgs, en l'occurence pouvoir surcharger les opérateurs ==! =!!
        /// Actuellement le pattern d'event standard .NET pour les EventArgs nous contraindrait a surcharger a chaque fois les opérateurs 
        /// correspondant dans la classe du type qui porte un event.
        /// En l'occurence dans cet exemple : WPFToolkitStyleResources.
        /// </remarks>
        public event EventHandler<PreparingDataGridExportToExcelEventArgs> PreparingDataGridExportToExcel;

        /// <summary>
        /// Déclenche l'export du wokbook vers Excel évolué
        /// </summary>
        /// <param name="eventArgs">Paramètres sp"écifique</param>
        internal void OnPreparingDataGridExportToExcel(PreparingDataGridExportToExcelEventArgs eventArgs)
        {
            if (PreparingDataGridExportToExcel != null)
            {
                PreparingDataGridExportToExcel(this, eventArgs);
            }
        }

        /// <summary>
        /// Obtient la commande de exporter un objet ExtendedDataGrid vers excel.
        /// </summary>
        internal DelegateCommand ExportToExcelCommand
        {
            get
            {
                if (_exportToExcelCommand == null)
                {
                    _exportToExcelCommand = new DelegateCommand(ExportToExcelCommand_Executed, ExportToExcelCommand_CanExecute);
                }

                return _exportToExcelCommand;
            }
        }

        /// <summary>
        /// Determines if this instance can execute requested command.
        /// </summary>
        /// <param name="parameter">This parameter is ignored.</param>
        /// <returns>true if this instance can execute the command; otherwise, false.</returns>
        private bool ExportToExcelCommand_CanExecute(object parameter)
        {
            return IsAvailableForDataExport();
        }

        /// <summary>
        /// Exécute un export en format Excel
        /// </summary>
        /// <param name="parameter">This Parameter should be a instance of ExportParameters</param>
        private void ExportToExcelCommand_Executed(object parameter)
        {
            Requires.NotNull(parameter, nameof(parameter));

            PreparingDataGridExportToExcelEventArgs eventArgs = parameter as PreparingDataGridExportToExcelEventArgs;

            // On passe en SelectionMode = 1 (modifie le comportement de Ctrl+A) et on memorise l'élément sélectionné
            // ceci pour pouvoir dé-sélectionner toute les lignes, ceci évite des cases cochées à tord en sortie
            ExportAllDataGridDatas(edg => CheckAndTrace(edg.ExportToExcelInternal(eventArgs)));
        }


        /// <summary>
        /// Créer un objet ISData.DataTable à partir de this (ExtendedDataGrid)
        /// </summary>
        /// <param name="datasToExport"></param>
        private void GetDataGridDatasToExport(out ISData.DataTable datasToExport, out Dictionary<string, int[]> overColumnsIndexes)
        {
            datasToExport = new ISData.DataTable();
            // Attention à bien spécifié la Locale, sinon, imports/exports inexploitables
            datasToExport.Locale          = CultureInfo.CurrentCulture;

            List<List<DataGridClipboardCellContent>> datas = GetDataGridDatasAsDataGridClipboardCellContentList(true);

            // Le décompte des colonnes visible est réalisé en même temps que la création des DataColumns à cause du compte des colonnes cachées,
            // Ce decompte sera utilisé lors de la conversion des DataGridClipboardCellContent en DataColumns,
            // il s'agit de permettre la conservation des doublons de cache valeurs
            int visibleCountColumnIndex = 0;
            string groupingHeader = null;
            bool hasVisibleOverColumn = OverColumnHelper.HasVisibleOverColumn(this);
            overColumnsIndexes = hasVisibleOverColumn ? new Dictionary<string, int[]>() : null;
            // The first row of datas is the header row; columns are walked by header cell, and
            // visibleCountColumnIndex becomes the 1-based position among visible columns only.
            for (int columnIdx = 0; columnIdx < datas[0].Count; columnIdx++)
            {
                var item = datas[0][columnIdx];
                if (!ExtendedDataGridUtils.IsColunmVisible(item.Column)) continue;

                visibleCountColumnIndex++;

                if (hasVisibleOverColumn)
                {
                    var overColumnTag = ((IExtendedDataGridColumn)item.Column).Name;
                    var overColumn = ((ExtendedDataGrid)item.Column.DataGridOwner).ColumnGroups.FindOverColumn(overColumnTag);
                    if (overColumn != null && OverColumnHelper.IsDisplayed(overColumn) && overColumn.Header != null)
                    {
                        if (String.Equals(overColumn.Header, groupingHeader))
                        {
                            // Consecutive visible columns sharing the same group header extend the
                            // range: entry [0] keeps the first visible index and [1] is moved to
                            // the latest one. For example, three adjacent columns under one header
                            // at visible positions 2, 3 and 4 give {2, 4}.
                            overColumnsIndexes[groupingHeader][1] = visibleCountColumnIndex;
                        }
                        else
                        {
                            // A header that reappears after a different group has broken the run
                            // would throw on Add, because the dictionary key already exists;
                            // grouping relies on same-header columns being adjacent.
                            groupingHeader = overColumn.Header;
                            overColumnsIndexes.Add(groupingHeader, new int[] { visibleCountColumnIndex, visibleCountColumnIndex });
                        }
                    }
                }

                bool isColumnSucessfullyAdded = false;
                int countToAddAsNameSuffixex = 0;
                ISData.DataColumn col = null;
                string columnAsHeaderName = item.Content?.ToString();
                // A DataColumn needs a non-empty name, so an empty header cell gets a marker name
                // before the duplicate check.
                if (string.IsNullOrEmpty(columnAsHeaderName)) columnAsHeaderName = "[EmptyColumNameMarker]";
                // The loop retries until the DataTable accepts the name. Each retry appends a new
                // suffix to the name already built, so suffixes accumulate: "A" becomes
                // "A[DuplicatedColumNameMarker]1", then that name plus
                // "[DuplicatedColumNameMarker]2".
                do
                {
                    columnAsHeaderName += countToAddAsNameSuffixex == 0 ? string.Empty : "[DuplicatedColumNameMarker]" + countToAddAsNameSuffixex.ToString(CultureInfo.CurrentCulture);
                    try
                    {
                        col = datasToExport.Columns.Add(columnAsHeaderName);
                        isColumnSucessfullyAdded = true;
                    }
                    catch (ISData.DuplicateNameException)
                    {
                        countToAddAsNameSuffixex++;
                    }
                } while (!isColumnSucessfullyAdded);

                // Only text columns carry a TextType hint; other column kinds, and text types
                // other than String and Date, get no entry.
                if (item.Column is ExtendedDataGridTextColumn)
                {
                    switch (((ExtendedDataGridTextColumn)item.Column).TextType)
                    {
                        case TextType.String:
                            col.ExtendedProperties.Add("TextType", "String");
                            break;
                        case TextType.Date:
                            col.ExtendedProperties.Add("TextType", "DateTime");
                            break;
                    }
                }

                // The column width is passed with the data so the exported sheet can reuse it.
                col.ExtendedProperties.Add("ColumnWidth", item.Column.Width.DisplayValue);
            }

            // Rows start at index 1 to skip the header row. Cells are kept only for visible
            // columns, so each item array has exactly as many values as the DataTable has columns.
            for (int rowIdx = 1; rowIdx < datas.Count; rowIdx++)
            {
                int visibleCellIndex = 0;
                // This assumes every data row has the same visible columns as the header row; an
                // extra visible cell would run past the end of the array.
                object[] rowAsItemArray = new object[visibleCountColumnIndex];
                List<DataGridClipboardCellContent> rowCellList = datas[rowIdx];
                for (int rowColIdx = 0; rowColIdx < rowCellList.Count; rowColIdx++)
                {
                    DataGridClipboardCellContent item = rowCellList[rowColIdx];
                    if (!ExtendedDataGridUtils.IsColunmVisible(item.Column)) continue;
                    rowAsItemArray[visibleCellIndex] = item.Content;
                    visibleCellIndex++;
                }
                datasToExport.Rows.Add(rowAsItemArray);
            }
        }

        /// <summary>
        /// Exporte la grille au format excel si l'interopérabilité est présente.
        /// </summary>
        /// <returns>Résultat métier.</returns>
        private BusinessResult ExportToExcelInternal(PreparingDataGridExportToExcelEventArgs eventArgs)
        {
            Requires.NotNull(eventArgs, nameof(eventArgs));

            BusinessResult result = new BusinessResult();
            // The older path copies the grid to the clipboard as HTML and text, then goes through
            // Office interop; the rest of this method uses XlsIO instead.
            if (!eventArgs.UseNewExportToExceFramework)
            {
                result.Merge(ExportInExcelWithWorksheetManipulation());
                return result;
            }

            // A partir d'ici on utlise une méthode d'export avec le package NuGet "Syncfusion.XlsIO.WPF"

            bool usesOnlineExport = !string.IsNullOrEmpty(eventArgs.TargetedOnlineFilePath);
            if (usesOnlineExport)
            {
                // Authentication is done before anything is written. A cancelled sign-in returns
                // Value false with no error, which stops the export silently.
                var res = AuthenticateToAzure();
                result.Merge(res);

                if (!result.IsSuccess || !res.Value) // On ne souhaite sauver l'export en local si l'authentification à échoué
                {
                    return result;
                }
            }

            // The file is always written locally first; the online export uploads that local file.
            GetDataGridDatasToExport(out ISData.DataTable datasToExport, out Dictionary<string, int[]> overColumnsIndexes);

            result.Merge(ExcelHelper.ExportToExcelBySyncfusion(eventArgs.TargetedLocalFilePath, datasToExport, overColumnsIndexes));

            if (result.IsSuccess)
            {
                var effectivelyOpenedFilePath = eventArgs.TargetedLocalFilePath;

                if (usesOnlineExport)
                {
                    var res = TryToExportInOneDrive(eventArgs);
                    result.Merge(res);
                    if (res.IsSuccess)
                    {
                        // After a successful upload, the path returned by the upload replaces the
                        // local path as the file that is opened.
                        effectivelyOpenedFilePath = res.Value;
                    }
                }

                // Dans tous les cas, on met à l'utilisateur la première version du export, à savoir celle générée en local sauf en cas de echec d'export en ligne
                if (result.IsSuccess)
                {
                    try
                    {
                        // Process.Start with a file path opens it in the application associated
                        // with its extension.
                        System.Diagnostics.Process.Start(effectivelyOpenedFilePath);
                    }
                    catch (Exception ex)
                    {
                        result.AddError(0, ex.Message);
                    }
                }
            }
            return result;
        }




        private BusinessResult ExportInExcelWithWorksheetManipulation()
        {
            BusinessResult result = new BusinessResult();
            // Both HTML and text formats are put on the clipboard for the interop export to use.
            result.Merge(ExportToClipboardInternal(new Collection<string>() { DataFormats.Html, DataFormats.Text }));
            if (result.IsSuccess)
            {
                result.Merge(ExcelHelper.ExportToExcelByInteropOffice(this));
            }
            return result;
        }


        private static BusinessResult<bool> AuthenticateToAzure()
        {
            var res = new BusinessResult<bool>() { Value = true };

            if (!AzureAuthenticationHelper.IsInitialized)
            {
                // On souhaite que le message soit affiché directement: pas de ValuesProvider. Donc "//"
                res.AddError(BusinessErrorKinds.AzureAuthentificationHelperErrors.AzureAuthentificationNotInitialized, ResourceTypes.Framework, "//Microsoft.AzureAuthentication.AzureAuthenticationNotInitialized");
            }
            else
            {
                // Reading the user profile and reading and writing files are the scopes needed to
                // upload to the user's cloud storage.
                string[] scopes = { "User.Read", "Files.Read.All", "Files.ReadWrite.All" };
                var res2 = AzureAuthenticationHelper.GetToken(scopes);
                if (!res2.IsSuccess)
                {
                    // On ne souhaite pas d'affichage de la boite de dialogue d'erreurs / Avertissements si l'authentification à été annulé
                    if (res2.Violations.Count == 1 && res2.Violations[0].ErrorKind == BusinessErrorKinds.AzureAuthentificationHelperErrors.CancelAuthenticationError)
                    {
                        res.Value = false;
                    }
                    else
                    {
                        res.Merge(res2);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// En supposant que un export Excel ait déjà été réalisé, transfert l'export Excle en ligne dans One Drive
        /// </summary>
        /// <remarks>
        /// En même temps, suppress par défaut le fichier en local.
        /// </remarks>
        /// <param name="eventArgs">Des informations telle que les chemins en local et en ligne, comme le delete ou pas du fichier en local</param>
        /// <returns>BusinessReuslt et témoin de succès</returns>
        private static BusinessResult<string> TryToExportInOneDrive(PreparingDataGridExportToExcelEventArgs eventArgs)
        {
            var result = new BusinessResult<string>();

            try
            {
                var res = MsGraphHelper.ExportToOneDrive(eventArgs.TargetedLocalFilePath, eventArgs.TargetedOnlineFilePath);
                result.Merge(res);

                if (res.IsSuccess && !string.IsNullOrEmpty(res.Value))
                {
                    result.Value = res.Value;
                }
            }
            finally
            {
                // In the finally block, the local file is removed whenever the option is set, even
                // if the upload threw. A failed delete is added as an error rather than hiding the
                // upload result.
                if (eventArgs.DeleteLocalFilAfterTransfertToOneDrive)
                {
                    try
                    {
                        File.Delete(eventArgs.TargetedLocalFilePath);
                    }
                    catch (Exception ex)
                    {
                        result.AddError(0, ex.Message);
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Détermine si l'export est activé
        /// </summary>
        /// <param name="isHeaderIncluded">indique si on inclut le header dans la méthode de validation</param>
        /// <returns>vrai si l'export est activé sinon faux</returns>
        internal bool IsAvailableForDataExport(bool isHeaderIncluded = true)
        {
            // While a refresh of the default view is deferred, reading its items is not allowed,
            // so export is reported as unavailable.
            if (ItemsSource != null && CollectionViewHelper.GetIsRefreshDeferred(CollectionViewSource.GetDefaultView(ItemsSource)))
            {
                return false;
            }
            //si pas de header : validation que on a pas des datas;
            if (!isHeaderIncluded && (Items.Count <= 0 || Items[0] == CollectionView.NewItemPlaceholder))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Exporte les données de la grille au format à l'aide du callback passé en argument.
        /// </summary>
        /// <param name="exportAction">Delegate de callback.</param>
        internal void ExportAllDataGridDatas(Action<ExtendedDataGrid> exportAction)
        {
            // Pending cell edits must be committed first; if they cannot be, nothing is exported.
            if (!ExtendedDataGridUtils.TryEndEditOnExtendedDataGrid(this)) return;

            // On passe en SelectionMode = 1 (modifie le comportement de Ctrl+A) et on memorise l'élément sélectionné
            // ceci pour pouvoir dé-sélectionner toute les lignes, ceci évite des cases cochées à tord en sortie
            BeginSelectAlldataGridDatas(out DataGridSelectionMode currentSelectionMode, out object currentSelectedItem, out bool hasMultipleSelectedItems);

            // The export is queued on the dispatcher so that the select-all done just before takes
            // effect before the rows are read. The selection is restored only after the export
            // callback returns.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(delegate
            {
                exportAction(this);

                EndSelectAlldataGridDatas(currentSelectionMode, currentSelectedItem, hasMultipleSelectedItems);
            }));
        }

        /// <summary>
        /// Méthode appelée en début de procédure lorsq'on souhaite sélectionner toutes les lignes en préparation à une exécution
        /// sur un import / export par exemple.
        /// </summary>
        /// <param name="currentSelectionMode">Mode de sélection actuel, valeur sauvegardée avant modification.</param>
        /// <param name="currentSelectedItem">Unique element actuellement sélectionée, valeur sauvegardé avant modification.</param>
        /// <param name="hasMultipleSelectedItems">Vrai, si plusieurs éléments sont en cours de sélection.</param>
        private void BeginSelectAlldataGridDatas(out DataGridSelectionMode currentSelectionMode, out object currentSelectedItem, out bool hasMultipleSelectedItems)
        {
            currentSelectionMode = SelectionMode;
            currentSelectedItem = SelectedItem;
            // An existing multi-row selection in Extended mode is left as it is and exported as
            // selected; otherwise every row is selected temporarily.
            hasMultipleSelectedItems = SelectionMode == DataGridSelectionMode.Extended && RealSelectedItemsCount > 1;

            if (!hasMultipleSelectedItems)
            {
                ClearSelectedCellsRegions();
                // The single selected item is cleared before Extended mode and select-all are
                // applied, so that item is not left marked in the output.
                SelectedItem = null;
                SelectionMode = DataGridSelectionMode.Extended;
                IsSelectedAll = true;
            }
        }

        /// <summary>
        /// Méthode appelée en fin de procédure lorsq'on souhaite sélectionner toutes les lignes en préparation à une exécution
        /// sur un import / export par exemple.
        /// </summary>
        /// <param name="selectionModeToRestore">Mode de sélection à restaurer.</param>
        /// <param name="selectedItemToRestore">Unique element à restaurer dans la sélection.</param>
        /// <param name="hasMultipleSelectedItems">Vrai, si plusieurs éléments sont en cours de sélection.</param>
        private void EndSelectAlldataGridDatas(DataGridSelectionMode selectionModeToRestore, object selectedItemToRestore, bool hasMultipleSelectedItems)
        {
            if (!hasMultipleSelectedItems)
            {
                // Select-all is undone only when it was applied by BeginSelectAlldataGridDatas.
                IsSelectedAll = false;
            }
            SelectionMode = selectionModeToRestore;

            EditableAdapterBase editableAdapterToRestore = selectedItemToRestore as EditableAdapterBase;

            // A row that was being added is restored by starting a new line again rather than by
            // reselecting the adapter.
            if (editableAdapterToRestore != null && editableAdapterToRestore.IsAdding)
            {
                AddNewLine();
            }
            else if (!hasMultipleSelectedItems) // Ne pas restaurer lelement selectionner dans le cas d'une q'une multi selecion "multi line"
            {
                SelectedItem = selectedItemToRestore;
            }
        }
        #endregion

        /// <summary>Returns class-specific <see cref="T:System.Windows.Automation.Peers.AutomationPeer" /> subclass to be used by the Silverlight automation infrastructure.</summary>
        /// <returns>Class-specific <see cref="T:System.Windows.Automation.Peers.AutomationPeer" /> subclass.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Returning null means no automation peer is created for this grid.
            return null;
        }

        #region Gestion du callback de l'événement ErrorManagerView
        /// <summary>
        /// Méthode appelée lors de l'arrivée d'un événement de validation
        /// </summary>
        /// <param name="sender">L'émetteur de l'événement Error Crée</param>
        /// <param name="e">Paramètres de l'événement Error</param>
        private static void OnRequestErrorManagerView(object sender, Windows.Data.ErrorManagerViewRoutedEventArgs e)
        {
            // Only events that carry an action are recorded.
            if (e.Action == null) return;

            ExtendedDataGrid extendedDataGrid = (ExtendedDataGrid)sender;
            if (e.OriginalSource is DataGridCell cell && cell.DataGridOwner == extendedDataGrid)
            {
                if (cell.Column is ExtendedDataGridTemplateColumn templateColumn)
                {
                    if (e.ValidationError.BindingInError is BindingExpression bindingExpression)
                    {
                        var source = bindingExpression.ResolvedSource;

                        if (source is IDataErrorInfo dataErrorInfoSource)
                        {
                            DataGridErrorInfo currentCellDataGridErrorInfo = new DataGridErrorInfo(bindingExpression.ParentBinding, dataErrorInfoSource.GetType(), bindingExpression.ResolvedSourcePropertyName);
                            if (currentCellDataGridErrorInfo.HasPropertyInViolation(cell))
                            {
                                // Only the first error info found for each template column is
                                // kept; later errors on the same column do not replace it.
                                if (!extendedDataGrid._templateColumnWithViolation.ContainsKey(templateColumn))
                                {
                                    extendedDataGrid._templateColumnWithViolation.Add(templateColumn, currentCellDataGridErrorInfo);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        internal bool HasTemplateColumnInViolations(DataGridCell cell)
        {
            if (cell == null)
            {
                throw new ArgumentNullException(nameof(cell));
            }

            DataGridTemplateColumn templateColumn = cell.Column as DataGridTemplateColumn;
            if (templateColumn == null)
            {
                // Only template columns are tracked, so any other column kind is rejected.
                throw new ArgumentException("The DataGrid column must be a TemplateColumn", nameof(cell));
            }

            // The stored info is for the column; HasPropertyInViolation checks whether this
            // particular cell's row is in error.
            if (_templateColumnWithViolation.TryGetValue(templateColumn, out var dataGridErrorInfo) && dataGridErrorInfo != null)
            {
                // On vérifie qu'on est bien sur la cellule
                return dataGridErrorInfo.HasPropertyInViolation(cell);
            }

            return false;
        }

        bool IExtendedWPFToolkitDataGrid.HasTemplateColumnInViolations(DataGridCell cell)
        {
            return HasTemplateColumnInViolations(cell);
        }
    }
}
