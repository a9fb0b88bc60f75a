using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.IO;
using Lanlavik.Reflection;
using Lanlavik.Rights;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.IO;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Rights;
using Microsoft.Windows.Controls;
using Microsoft.Windows.Controls.Primitives;
using DataGrid = Microsoft.Windows.Controls.DataGrid;
using DataGridBoundColumn = Microsoft.Windows.Controls.DataGridBoundColumn;
using DataGridCell = Microsoft.Windows.Controls.DataGridCell;
using DataGridCellInfo = Microsoft.Windows.Controls.DataGridCellInfo;
using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;
using DataGridRow = Microsoft.Windows.Controls.DataGridRow;


namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// Helpers class that holds logic related to the DataGrid but not to a DataGrid generic object
	/// </summary>
	internal static class ExtendedDataGridUtils
	{
		#region .ctor and finalizer

		/// <summary>
		/// Class handlers are registered once, when the type is first used, and apply to every
		/// DataGridCell and DataGridColumnHeader in the process.
		/// </summary>
		static ExtendedDataGridUtils()
		{
			// Attach tooltip related code to cells and headers
			EventManager.RegisterClassHandler(typeof(DataGridCell), FrameworkElement.ToolTipOpeningEvent, new ToolTipEventHandler(OnCellToolTipOpeningThunk));

			// Overriding the header's default ToolTip to an empty string keeps it non-null, which
			// is what makes WPF raise ToolTipOpening. The handler registered below can then build
			// the header tooltip lazily on each hover.
			FrameworkElement.ToolTipProperty.OverrideMetadata(typeof(DataGridColumnHeader), new FrameworkPropertyMetadata(string.Empty));
			EventManager.RegisterClassHandler(typeof(DataGridColumnHeader), FrameworkElement.ToolTipOpeningEvent, new ToolTipEventHandler(OnColumnHeaderToolTipOpeningThunk));
		}

		#endregion

		public static Microsoft.Windows.Controls.DataExportTarget ToDataExportTarget(this DataReportTarget target)
		{
			// Every target other than Excel falls back to the clipboard.
			return (target == DataReportTarget.Excel) ? Microsoft.Windows.Controls.DataExportTarget.ExcelXml : Microsoft.Windows.Controls.DataExportTarget.Clipboard;
		}

		/// <summary>
		/// Try to end edit of the IEditable element of the itemsSource of the dataGrid
		/// </summary>
		/// <param name="dataGrid"></param>
		/// <returns></returns>
		public static bool TryEndEditOnExtendedDataGrid(ExtendedDataGrid dataGrid)
		{
			Requires.NotNull(dataGrid, "dataGrid");
			// Only an ItemsSource that implements IEditableObject is committed. Any other source
			// counts as committed successfully.
			System.ComponentModel.IEditableObject editable = dataGrid.ItemsSource as System.ComponentModel.IEditableObject;
			if (editable != null)
			{
				try
				{
					editable.EndEdit();
				}
				catch (ValidationViewException)
				{
					// View contains invalid properties
					return false;
				}
			}
			// Exceptions other than ValidationViewException are passed on to the caller.
			return true;
		}

		/// <summary>
		/// Get the value to display on the column for export.
		/// </summary>
		/// <param name="dataGridColumn">The Column</param>
		/// <param name="dataValue">The row value</param>
		/// <param name="binding">The binding definition for this column</param>
		internal static object GetFormattedDataImage(DataGridColumn dataGridColumn, object dataValue, BindingBase binding)
		{
			object formattedData = null;
			// Tracks whether formattedData was created by this method, so that only such objects
			// are disposed at the end. Streams and drawings handed in by the caller are read but
			// never disposed here.
			bool dispose = true;

			// Image columns have a binding path
			CheckPropertyBinding((IExtendedDataGridColumn)dataGridColumn);

			Binding columnBinding = binding as Binding;
			if (columnBinding != null)
			{
				// A string row value is taken as a file path as it is, without resolving the
				// binding path. Anything else is resolved through the column's path.
				object sourceValue = dataValue as string;
				if (sourceValue == null)
				{
					sourceValue = PropertyUtils.GetSourceValue(dataValue, columnBinding.Path.Path);
				}

				// Null, Stream and DrawingImage source values skip the converter. For any other
				// value without a converter, formattedData stays null and the method returns null.
				if (sourceValue != null && !(sourceValue is Stream) && !(sourceValue is DrawingImage))
				{
					// Apply converter to get image
					if (columnBinding.Converter != null)
					{
						// A Stream returned by the converter keeps dispose set to true, so it is
						// disposed after being copied into the byte array.
						formattedData = columnBinding.Converter.Convert(sourceValue, typeof(Stream), columnBinding.ConverterParameter, columnBinding.ConverterCulture);
					}
				}
				else
				{
					// The source value is used as is and is not disposed here
					dispose = false;
					formattedData = sourceValue;
				}
			}
			else if (dataValue is string)
			{
				formattedData = dataValue as string;
			}
			else if (dataValue is Stream || dataValue is DrawingImage)
			{
				formattedData = dataValue;
			}

			string formattedDataAsPath = formattedData as string;
			if (formattedDataAsPath != null)
			{
				// A path string never reaches the final dispose. It is replaced either by a new
				// DrawingImage, whose temp stream is disposed later, or by null.
				dispose = true;
				// Access as file image
				if (File.Exists(formattedDataAsPath))
				{
					// Only existing .bmp and .png files are loaded, compared without regard to
					// case. Other existing files, missing files and non-file URIs all give null.
					if (formattedDataAsPath.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)
						|| formattedDataAsPath.EndsWith(".png", StringComparison.OrdinalIgnoreCase))
					{
						BitmapImage imageSource = new BitmapImage();

						// BeginInit and EndInit bracket the UriSource assignment, and the bitmap
						// is loaded when EndInit runs.
						try
						{
							imageSource.BeginInit();
							imageSource.UriSource = new Uri(formattedDataAsPath);
						}
						finally
						{
							imageSource.EndInit();
						}

						// Bitmap to Image
						Rect rect = new Rect(0, 0, imageSource.Width, imageSource.Height);
						// The drawing is sized to the bitmap's Width and Height, which are in
						// device-independent units.
						DrawingImage drawingImage = new DrawingImage(new ImageDrawing(imageSource, rect));
						formattedData = drawingImage;
					}
					else
					{
						formattedData = null;
					}
				}
				else
				{
					// Even if the resource string is an http.
					formattedData = null;
				}
			}

			string tempFilePath = string.Empty;
			try
			{
				if (formattedData != null && formattedData is DrawingImage)
				{
					// If the formatted data is a drawing image, we use the ImageHelper to save the drawing to an image
					DrawingImage di = formattedData as DrawingImage;
					dispose = true;
					// GetTempFileName creates an empty file. Opening it with DeleteOnClose means
					// the file is removed once the stream is disposed in the finally block below.
					tempFilePath = Path.GetTempFileName();
					FileStream fs = new FileStream(tempFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None, 1, FileOptions.DeleteOnClose);

					// The drawing is rendered into a square whose side is the column's displayed
					// width, e.g. a column shown 80 wide gives an 80×80 bitmap.
					if (ImageHelper.SaveDrawingToStream(di, new Rect(0d, 0d, dataGridColumn.Width.DisplayValue, dataGridColumn.Width.DisplayValue), Lanlavik.Windows.IO.ImageType.Bmp, fs))
					{
						formattedData = fs;
					}
					else
					{
						formattedData = null;
					}
				}
			}
			catch (IOException exception)
			{
				// File was not created.
				Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "GetFormattedData ({0}):", tempFilePath));
				Trace.Write(exception.Message);
			}
			catch (UnauthorizedAccessException exception)
			{
				// File was not created.
				Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "GetFormattedData ({0}):", tempFilePath));
				Trace.Write(exception.Message);
			}

			// If the temp file could not be created, formattedData is still the DrawingImage. No
			// stream is read in that case and the method returns null.
			try
			{
				// If the formattedData is a stream, read it
				Stream dataAsStream = formattedData as Stream;

				if (dataAsStream != null)
				{
					// A stream that cannot seek is read from its current position. Seekable
					// streams are always read from the start.
					if (dataAsStream.CanSeek)
					{
						dataAsStream.Seek(0, SeekOrigin.Begin);
					}

					// The buffer is sized from Length, so the stream has to report its length.
					byte[] buffer = new byte[dataAsStream.Length];
					StreamHelper.CopyTo(dataAsStream, buffer, 0, dataAsStream.Length);
					return buffer;
				}

				return null;
			}
			finally
			{
				// Disposing the temp FileStream here also deletes its file, because it was opened
				// with DeleteOnClose.
				if (dispose && formattedData != null && formattedData is IDisposable)
				{
					(formattedData as IDisposable).Dispose();
				}
				formattedData = null;
			}
		}

		// Retrieve PropertyDescriptor and Item for a column.
		internal static bool TryGetPropertyInfo(object rowItem, DataGridColumn column, out PropertyDescriptor propertyDescriptor, out object sourceItem, out object[] parameters)
		{
			// Getting the binding path of the column is cheaper operation and will Throw an exception if path is not correctly set
			string bindingPath = DataGridColumnHelper.GetBindingPath(column);
			// False when the path cannot be resolved on the row item; the out values are then
			// whatever PropertyUtils leaves.
			return PropertyUtils.TryGetPropertyDescriptor(rowItem, bindingPath, out propertyDescriptor, out sourceItem, out parameters);
		}

		/// <summary>
		/// Return the value of the source item for the given column.
		/// </summary>
		public static object GetSourceValue(object rowItem, DataGridColumn column)
		{
			return PropertyUtils.GetSourceValue(rowItem, DataGridColumnHelper.GetBindingPath(column));
		}

		/// <summary>
		/// Try to set the given newValue by using a IEditeableObject if it exists on the given item.
		/// </summary>
		/// <param name="rowItem">The item for the source</param>
		/// <param name="column">The column associated and its binding</param>
		/// <param name="newValue">The new value</param>
		/// <returns></returns>
		public static bool SetSourceValue(object rowItem, DataGridColumn column, object newValue)
		{
			if (rowItem == null)
			{
				throw new ArgumentNullException("rowItem");
			}

			if (column == null)
			{
				throw new ArgumentNullException("column");
			}

			if (newValue == null)
			{
				throw new ArgumentNullException("newValue");
			}

			// A read-only cell is refused before the property is looked up, so nothing is written
			// and no edit is started.
			if (IsCellReadOnly(rowItem, column))
			{
				return false;
			}

			PropertyDescriptor pd;
			object item;
			object[] parameters;
			if (TryGetPropertyInfo(rowItem, column, out pd, out item, out parameters))
			{
				object target = item;
				System.ComponentModel.IEditableObject editable = target as System.ComponentModel.IEditableObject;

				// Mode TwoWay : BeginEdit only if differents.
				if (editable != null)
				{
					// For editable items, an unchanged value returns false without calling
					// BeginEdit. Non-editable items are written even when the value is equal.
					if (Equals(GetSourceValue(rowItem, column), newValue))
					{
						return false;
					}

					// No EndEdit or CancelEdit is issued in this method.
					editable.BeginEdit();
				}

				try
				{
					// Setter exceptions thrown through a PropertyDescriptor arrive wrapped in
					// TargetInvocationException, which is why the catch below unwraps them.
					pd.SetValue(target, newValue);
				}
				catch (TargetInvocationException exception)
				{
					// SetMemberValue has already been called
					// CommitEditByParameters Should not be called after a TargetInvocationException : exception
					IWWarningException iwWarningException = exception.InnerException as IWWarningException;
					// Only an IWWarningException turns into a false return. Any other inner
					// exception is rethrown to the caller.
					if (iwWarningException == null)
					{
						// Was not our exception
						throw exception.InnerException;
					}

					if (!string.IsNullOrEmpty(iwWarningException.Message))
					{
						// The violation is shown on the row item itself, not on the resolved
						// target item, and only when the warning carries a message.
						IViewBaseInternal view = rowItem as IViewBaseInternal;
						if (view != null)
						{
							view.DisplayViolationNotManagedVisually();
						}
					}
					return false;
				}
			}
			return true;
		}

		/// <summary>
		///  Ask if the cell is read-only or not
		/// </summary>
		/// <param name="rowItem">The data</param>
		/// <param name="column">The column to take in account automatic rights visibility</param>
		/// <returns></returns>
		public static bool IsCellReadOnly(object rowItem, DataGridColumn column)
		{
			// The checks run from cheapest to most costly, and the first one that finds read-only
			// wins. A column without an owning grid is always read-only, and the grid's IsReadOnly
			// counts only when the column inherits its parents' rights.
			if (rowItem == null)
			{
				throw new ArgumentNullException("rowItem");
			}
			if (column == null)
			{
				throw new ArgumentNullException("column");
			}

			// No Owner no readonly OR column readonly OR DataGrid and inherit parents readonly
			if (column.DataGridOwner == null || (FunctionManager.GetInheritParentsRights(column) && column.DataGridOwner.IsReadOnly) || column.IsReadOnly)
			{
				return true;
			}

			// Item readonly
			Lanlavik.Data.IEditableObject editableObject = rowItem as Lanlavik.Data.IEditableObject;
			if (editableObject != null && editableObject.IsReadOnly)
			{
				return true;
			}

			// The visual cell is checked only for visible columns. A hidden or collapsed column
			// can therefore report a cell as writable without any cell being looked at.
			if (column.Visibility == Visibility.Visible)
			{
				DataGridCell cell = column.DataGridOwner.TryFindCell(rowItem, column);
				// Cell virtualized
				if (cell == null)
				{
					// The retry scrolls the grid to the cell, which is a visible side effect of
					// merely asking for the read-only state.
					column.DataGridOwner.ScrollIntoView(rowItem, column);
					cell = column.DataGridOwner.TryFindCell(rowItem, column);
				}

				// no cell : not readable
				if (cell == null || ExtendedDataGridHelper.GetIsCellReadOnly(cell) || !cell.IsEnabled)
				{
					return true;
				}
			}

			// Readable
			return false;
		}

		/// <summary>
		/// Return determine is column is visible
		/// </summary>
		/// <param name="column"></param>
		/// <returns></returns>
		public static bool IsColunmVisible(DataGridColumn column)
		{
			IExtendedDataGridColumn extendedColumn = column as IExtendedDataGridColumn;
			// Columns that are not extended count as visible on Visibility alone; extended columns
			// must also allow clipboard copy.
			return column.Visibility == Visibility.Visible && (extendedColumn == null || extendedColumn.CanCopyClipboard);
		}

		internal static void InitializeCellElement(DataGridCell cell, IExtendedDataGridColumn column)
		{
			if (cell == null)
			{
				throw new ArgumentNullException("cell");
			}

			if (column == null)
			{
				throw new ArgumentNullException("column");
			}

			// Cells without an editing element skip violation cleanup and the function change.
			if (cell.EditingElement != null)
			{
				// Initialize OverrideRightType relevant for the cell
				ValidationManager.RemoveDataGridCellViolation(cell);

				// Raise function changed
				FunctionManager.RaiseFunctionChange(cell.EditingElement);
			}

			// Save reference to the dependency object to change on the column value changed
			ReferenceCell(column.Cells, cell);

			// Image columns have a binding path
			CheckPropertyBinding(column);

			// CheckPropertyBinding runs before the bindings below, so a primary view column has
			// its Value path set before any cell binds to it.
			UIElementUtils.CreateIsReadOnlyBinding(cell);
			ApplyCellReadOnly(cell);
			ApplyCellOverrideRightType(cell);
			ApplyToolTipNormal(cell);
		}

		internal static void InitializeCellEditingElement(DataGridCell cell)
		{
			if (cell == null)
			{
				throw new ArgumentNullException("cell");
			}

			if (cell.EditingElement != null)
			{
				// Initialize OverrideRightType relevant for the cell
				ValidationManager.RemoveDataGridCellViolation(cell);
			}

			// An editing cell is not re-referenced and its override right binding is not
			// re-applied; only read-only state and the editing tooltip delay are set.
			ApplyCellReadOnly(cell);
			// For edit, inverted mecanism comparing to OnInitializeCell
			ApplyToolTipEditing(cell);
		}

		internal static void CheckPropertyBinding(IExtendedDataGridColumn column)
		{
			if (column == null)
			{
				throw new ArgumentNullException("column");
			}

			// Cast to dataGrid bound columns
			DataGridBoundColumn boundColumn = column as DataGridBoundColumn;
			if (boundColumn != null)
			{
				// The column's Binding must be a Binding or null; any other BindingBase, such as a
				// MultiBinding, makes this cast throw.
				Binding binding = (Binding)boundColumn.Binding;
				if (binding != null)
				{
					// Binding column path should not be null
					if (binding.Path == null)
					{
						// WPF refuses changes to a Binding once it is in use, so the Value path
						// has to be set before the first element binds to it. When Path is already
						// set, this method changes nothing.
						DataGrid grid = boundColumn.DataGridOwner;
						if (grid != null && grid.Items.SourceCollection is IListPrimitiveViewInternal)
						{
							// Primary view
							binding.Path = new PropertyPath("Value");
						}
					}
				}
			}
		}

		/// <summary>
		/// Cells are held by weak references so that this list does not keep recycled or discarded
		/// cells alive. A cell without an owning grid is neither parented nor recorded.
		/// </summary>
		private static void ReferenceCell(Collection<WeakReference> cells, DataGridCell newCell)
		{
			// Cell was directly generated as an unselectable cell.
			if (newCell.DataGridOwner == null)
			{
				return;
			}

			// When a cell is generated on a DataGrid, it can reference the a parent
			newCell.SetValue(FunctionManager.NonVisualParentProperty, newCell.Column);

			// Save reference to the dependency object to change on the column value changed
			bool found = false;
			// The loop walks backwards so that RemoveAt does not shift entries still to be
			// visited. The list holds each live cell once.
			for (int i = cells.Count - 1; i >= 0; i--)
			{
				WeakReference reference = cells[i];
				DataGridCell cell = reference.Target as DataGridCell;

				// Remove lost ref
				if (cell == null)
				{
					cells.RemoveAt(i);
				}
				else if (cell.Equals(newCell))
				{
					found = true;
					// The search stops at the first match, so dead entries at lower indexes stay
					// until a later sweep.
					break;
				}
			}
			if (!found)
			{
				cells.Add(new WeakReference(newCell));
			}
		}

		private static void UnReferenceCell(DataGridCell cell)
		{
			IExtendedDataGridColumn column = cell.Column as IExtendedDataGridColumn;
			if (column != null)
			{
				// Save reference to the dependency object to change on the column value changed
				Collection<WeakReference> cells = column.Cells;
				if (cells != null)
				{
					// Entries cannot be removed inside a foreach, so the reference is only emptied
					// here. The emptied entry is pruned by the next backward sweep over this list.
					foreach (WeakReference weakReference in cells) 
					{
						if (weakReference != null)
						{
							DataGridCell associatedCell = weakReference.Target as DataGridCell;
							// Remove lost ref
							if (associatedCell != null && associatedCell.Equals(cell))
							{
								weakReference.Target = null;
							}
						}
					}

				}
			}
		}

		/// <summary>
		/// Apply the readonly binding on the datagrid by refreshing the style attached on the datagrid.
		/// </summary>
		/// <param name="column"></param>
		internal static void ApplyStyleIsCellReadOnly(DataGridColumn column)
		{
			IExtendedDataGridColumn extendedColumn = column as IExtendedDataGridColumn;
			if (extendedColumn != null)
			{
				Collection<WeakReference> cells = extendedColumn.Cells;
				// This is the same backward sweep as in ReferenceCell. Dead entries are removed,
				// and only cells with an editing element are re-coerced.
				for (int i = cells.Count - 1; i >= 0; i--)
				{
					WeakReference reference = cells[i];
					DataGridCell cell = reference.Target as DataGridCell;

					// Remove lost ref
					if (cell == null)
					{
						cells.RemoveAt(i);
					}
					else if (cell.EditingElement != null)
					{
						// Only cells with an editing element are re-coerced; cells without one
						// keep their current value.
						cell.CoerceValue(ExtendedDataGridHelper.IsCellReadOnlyProperty);
					}
				}
			}
		}

		private static void ApplyToolTipNormal(DataGridCell cell)
		{
			if (cell == null)
			{
				throw new ArgumentNullException("cell");
			}

			// Can set the tooltip variable only on the ContentElement which have the ValidationError cannot be set if the Validation is not initiliazed
			BindingExpression expression = null;

			// The IsEnabled binding is created only once per cell, so re-initializing does not
			// replace it.
			if (BindingOperations.GetBinding(cell, ToolTipService.IsEnabledProperty) == null)
			{
				// Visible cells are toolTip enabled normally - readonly state is overriding tooltip.
				Binding binding = new Binding("DataContext")
				{
					Source = cell,
					Converter = new ToolTipIsEnabledCellConverter(),
					ConverterParameter = cell,
				};
				cell.SetBinding(ToolTipService.IsEnabledProperty, binding);
			}
			ApplyTooltipServiceProperties(cell, false);

			// BindingExpression to verify after null binding content cannot be modified (read-only)
			expression = BindingOperations.GetBindingExpression(cell, ToolTipService.ToolTipProperty);
			// Giving the cell an empty, non-null ToolTip makes WPF raise ToolTipOpening, so
			// OnCellToolTipOpeningThunk gets to fill in the real content when the user hovers.
			if (expression == null && cell.ToolTip == null)
			{
				cell.ToolTip = string.Empty;
			}
		}

		private static void ApplyToolTipEditing(DataGridCell cell)
		{
			if (cell == null)
			{
				throw new ArgumentNullException("cell");
			}

			ApplyTooltipServiceProperties(cell, true);
		}

		private static void ApplyTooltipServiceProperties(DataGridCell cell, bool isEditing)
		{
			// ToolTipService properties InitialShowDelay, ShowDuration, IsEnabled can be set only on DataGridCell
			if (isEditing)
			{
				// By default case, when the cell is in edit mode, the TooltipService seems to not take in account the property IsEnabled. 
				// At each initialization of the cell edition, set the cell InitialShowDelay which take the priority.
				ToolTipService.SetInitialShowDelay(cell, ExtendedConst.ToolTipInitialShowDelayCellEditing);
			}
			else
			{
				ToolTipService.SetInitialShowDelay(cell, ExtendedConst.ToolTipInitialShowDelay);
			}
			
			// Sync showtime if value set
			object value = cell.Column.ReadLocalValue(ToolTipService.ShowDurationProperty);
			// ReadLocalValue returns something other than UnsetValue for a bound value as well as
			// a local one. The duration is copied as a value, so later column changes apply only
			// at the next initialization.
			if (value != DependencyProperty.UnsetValue)
			{
				int showDuration = ToolTipService.GetShowDuration(cell.Column);
				ToolTipService.SetShowDuration(cell, showDuration);
			}
		}

		/// <summary>
		/// Apply the ColumnProperty to the targetComponent, by copying a string resource before.
		/// </summary>
		/// <param name="column"></param>
		/// <param name="targetComponent">Target component to modify</param>
		/// <param name="sourceProperty">Source Column property</param>
		private static void ApplyToolTipForColumn(DataGridColumn column, FrameworkElement targetComponent, DependencyProperty sourceProperty)
		{
			if (column == null)
			{
				throw new ArgumentNullException("column");
			}

			if (targetComponent == null)
			{
				throw new ArgumentNullException("targetComponent");
			}

			if (sourceProperty == null)
			{
				throw new ArgumentNullException("sourceProperty");
			}

			// Try to apply localize resource as tooltip if exists.
			bool hasLongHeaderSpecified = false;
			if (sourceProperty.Name == "LongHeader")
			{
				// Perhaps apply a resource string to LongHeader
				hasLongHeaderSpecified = LocalizedResourceManager.GetIDResourceFrom(column, "LongHeader") != null;
			}
			// When a LongHeader resource ID exists, the resource copy is skipped and the
			// LongHeader binding is used. Otherwise a successfully copied resource string becomes
			// the tooltip and no binding is made.
			if (hasLongHeaderSpecified || !LocalizedResourceManager.TryCopyResourceString(column, targetComponent, FrameworkElement.ToolTipProperty))
			{
				// Create a binding tooltip on the header only if no tooltip has been specified.
				BindingExpression binding = BindingOperations.GetBindingExpression(targetComponent, ToolTipService.ToolTipProperty);
				// Apply binding only if the tooltip is not linked to the column (based on the bindind source)

				if (binding == null || binding.DataItem != column)
				{
					// BindingOperations.GetBinding returns null for a MultiBinding, so a
					// MultiBinding on the column counts as no binding. Reaching the fallback also
					// requires the column to implement IExtendedDataGridColumn, because of the
					// cast below.
					Binding newBinding = BindingOperations.GetBinding(column, sourceProperty);
					if (newBinding == null)
					{
						// Look at the inner binding in column.ToolTip if exists
						// if none, create a binding to the property of the column
						DependencyObject columnToolTip = ((IExtendedDataGridColumn)column).ToolTip as DependencyObject;
						if (columnToolTip != null)
						{
							newBinding = BindingOperations.GetBinding(columnToolTip, ContentControl.ContentProperty);
						}
						if (newBinding == null)
						{
							// Use last name of the path name if the binding has a name
							newBinding = new Binding(sourceProperty.Name)
							{
								Source = column,
							};
						}
					}
					if (newBinding != null)
					{
						// With the behavior, the context changed on the targetComponent the first time the datacontext was changed...
						// Source used to be : the DataGridColumn, but this column could have conserved a link with the DataContext on a previous data context
						// little hack to resolve this.
						if (targetComponent is DataGridColumnHeader)
						{
							Binding bindingToCopy = newBinding;

							// The header is used as the source and the path goes through its
							// Column, e.g. "LongHeader" becomes "Column.LongHeader", so the
							// binding follows whichever column the header currently shows.
							// Settings not listed here, such as FallbackValue or TargetNullValue,
							// are not carried over.
							Binding newProposedBinding = new Binding("Column." + bindingToCopy.Path.Path)
							{
								Source = targetComponent,
								Mode = bindingToCopy.Mode,
								Converter = bindingToCopy.Converter,
								ConverterCulture = bindingToCopy.ConverterCulture,
								ConverterParameter = bindingToCopy.ConverterParameter,
								NotifyOnSourceUpdated = bindingToCopy.NotifyOnSourceUpdated,
								NotifyOnTargetUpdated = bindingToCopy.NotifyOnTargetUpdated,
								NotifyOnValidationError = bindingToCopy.NotifyOnValidationError,
								StringFormat = bindingToCopy.StringFormat,
								UpdateSourceTrigger = bindingToCopy.UpdateSourceTrigger,
								ValidatesOnExceptions = bindingToCopy.ValidatesOnExceptions,
							};

							foreach (ValidationRule validationRule in bindingToCopy.ValidationRules)
							{
								newProposedBinding.ValidationRules.Add(validationRule);
							}
							newBinding = newProposedBinding;
						}

						targetComponent.SetBinding(ToolTipService.ToolTipProperty, newBinding);
					}
				}
			}
		}

		/// <summary>
		/// Apply the DisplayContent binding to the tooltip by copying the resource string if exists or create a link with the property attached to the column
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		internal static void OnCellToolTipOpeningThunk(object sender, ToolTipEventArgs e)
		{
			DataGridCell cell = (DataGridCell)sender;
			// The cell passes ToolTipProperty, so the final fallback binding is to the column's
			// own ToolTip.
			ApplyToolTipForColumn(cell.Column, cell, FrameworkElement.ToolTipProperty);

			//If a tooltip is expanded on cell.ToolTip content part editing and this tooltip content is larger than the column width
			if (cell.ToolTip == null && cell.Content != null)
			{
				FrameworkElement fw = cell.Content as FrameworkElement; //Content of cell
				if (IsContentLargerThanCell(fw, cell))
				{
					FillTooltipOfCell(cell);
				}
			}

			// An empty string rather than null keeps ToolTipOpening firing on the next hover, and
			// marking the event handled stops the empty popup from showing.
			if (cell.ToolTip == null)
			{
				cell.ToolTip = String.Empty;
				e.Handled = true;
			}
		}

		private static bool IsContentLargerThanCell(FrameworkElement cellContent, DataGridCell cell)
		{
			bool isLarger = false;

			DynamicControl dynamicControl = cell.Content as DynamicControl;
			if (dynamicControl != null)
			{
				cellContent = dynamicControl.GetContentControl();
			}

			// Content in a ContentPresenter is measured by its first child against the presenter.
			// Other content is compared to the cell after subtracting its right margin, e.g.
			// content 110 with margin 5 is 105 against a cell of 100, so it overflows.
			ContentPresenter contentPresenter = cellContent as ContentPresenter;

			//For the case Risk of writing in the cell
			if (contentPresenter != null)
			{
				FrameworkElement cellContent2 = ExtendedVisualTreeHelper.FindFirstChild<FrameworkElement>(contentPresenter);

				if (cellContent2 != null && cellContent2.ActualWidth > contentPresenter.ActualWidth)
				{
					isLarger = true;
				}
			}
			else if (cellContent != null && cell.ActualWidth < cellContent.ActualWidth - cellContent.Margin.Right)
			{
				isLarger = true;
			}
			return isLarger;
		}


		/// <summary>
		/// Override the tooltip of a cell
		/// </summary>
		/// <param name="cell"></param>
		private static void FillTooltipOfCell(DataGridCell cell)
		{
			try
			{
				// The column has to implement IDataReportProvider here. Only
				// NotImplementedException from it is swallowed, leaving the tooltip unchanged.
				IDataReportProvider idataReportProvider = cell.Column as IDataReportProvider;
				cell.ToolTip = idataReportProvider.GetDataReport(cell.DataContext, DataReportTarget.Unspecified);
			}
			catch (NotImplementedException) { }
		}

		/// <summary>
		/// Apply the LongHeader binding to the tooltip by copying the resource string if exists or create a link with the property attached to the column
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void OnColumnHeaderToolTipOpeningThunk(object sender, ToolTipEventArgs e)
		{
			DataGridColumnHeader columnHeader = (DataGridColumnHeader)sender;
			// Headers without a column get no tooltip handling at all.
			if (columnHeader.Column != null)
			{
				ApplyToolTipForColumn(columnHeader.Column, columnHeader, ExtendedDataGridHelper.LongHeaderProperty);

				if (columnHeader.ToolTip == null && columnHeader.Content != null)
				{
					// If the tooltip is null, content has not a settled tooltip, so check if need to display content
					// Detect if the text of the header exceed the size of the container
					double displayTextWidth = 0;
					TextBlock displayText = columnHeader.Template.FindName("PART_TextColumnHeader", columnHeader) as TextBlock;
					Image image = columnHeader.Template.FindName("PART_ImageColumnHeader", columnHeader) as Image;

					if (displayText != null)
					{
						// For example, text 90 wide with right padding 4, right margin 2 and an
						// image 16 wide gives 108; in a header 100 wide this shows the full header
						// text.
						displayTextWidth = displayText.Padding.Right + displayText.ActualWidth - displayText.Margin.Right;
					}
					if (image != null)
					{
						displayTextWidth = image.ActualWidth + displayTextWidth;
					}

					// We only display the Header text if the tooltip is null and if there is more text in the text component than it can show
					if (displayText != null && columnHeader.ActualWidth < displayTextWidth)
					{
						columnHeader.ToolTip = columnHeader.Column.GetValue(ExtendedDataGridHelper.DisplayHeaderProperty);
					}
				}

				// A tooltip whose text is empty is treated the same as none.
				if (columnHeader.ToolTip == null || string.IsNullOrEmpty(columnHeader.ToolTip.ToString()))
				{
					columnHeader.ToolTip = string.Empty;
					e.Handled = true;
				}
			}
		}

		internal static void SetDefaultStateRight(DataGridColumn column)
		{
			// Columns start collapsed, so they stay hidden until a right makes them visible.
			column.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// Update the GridColumn Visibility and IsReadOnly on the rights changed
		/// </summary>
		/// <param name="column">The column to be updated</param>
		/// <param name="rightType">The new visual right type</param>
		internal static void UpdatedVisualRights(DataGridColumn column, RightType rightType)
		{
			// Only Modify makes the column editable; every other right leaves it read-only.
			// Visibility is not changed here.
			column.IsReadOnly = !(rightType == RightType.Update);

			//Apply the changed on the cells
			ApplyStyleIsCellReadOnly(column);
		}

		/// <summary>
		/// The column kind is chosen from the property: dynamic row descriptors first, then the
		/// property type. Under a DynamicRow component, a descriptor of any other kind returns
		/// null.
		/// </summary>
		internal static DataGridColumn CreateDefaultColumn(ItemPropertyInfo itemProperty, Microsoft.Windows.Controls.DataGrid dataGrid)
		{
			DataGridColumn columnReturned = null;
			ExtendedDataGridComboBoxColumn columnAsDataGridComboBox = null;
			// The default is true, and only set to false if no header must be set
			bool addHeader = true;

			Type propertyType = itemProperty.PropertyType;
			PropertyDescriptor propertyDescriptor = itemProperty.Descriptor as PropertyDescriptor;
			bool isReadOnlyProperty = true;
			Type propertyComponentType = null;
			// A descriptor that is not a PropertyDescriptor leaves the component type null, and
			// IsAssignableFrom(null) is false, so such properties take the type-based branch.
			if (propertyDescriptor != null)
			{
				isReadOnlyProperty = propertyDescriptor.IsReadOnly;
				propertyComponentType = propertyDescriptor.ComponentType;
			}

			if (typeof(DynamicRow).IsAssignableFrom(propertyComponentType))
			{
				Lanlavik.Windows.Data.PropertyDescription.DynamicCellPropertyDescriptor cellDescriptor = itemProperty.Descriptor as Lanlavik.Windows.Data.PropertyDescription.DynamicCellPropertyDescriptor;

				// Dynamic columns
				if (cellDescriptor != null)
				{
					addHeader = false;
					columnReturned = new ExtendedDataGridDynamicColumn();

					// Empty content: the cell content will be controlled by the DataGridRow
					IDynamicCellBase cellDynamic = cellDescriptor.Cell;
					// Each dynamic property gets its own link name, e.g. property "Cell3" binds to
					// "Cell3_DynamicCellOverrideRightType".
					DataLink link = new DataLink(itemProperty.Name + "_DynamicCellOverrideRightType");
					DataLinkOperations.SetBinding(columnReturned, ExtendedDataGridHelper.CellOverrideRightTypeProperty, link);

					// Title
					columnReturned.Header = cellDynamic.Title;

				}
				// Static columns (Width of all static column controlled by HeaderColumnWidth)
				else if (itemProperty.Descriptor is Lanlavik.Windows.Data.PropertyDescription.DynamicHeaderPropertyDescriptor)
				{
					addHeader = false;
					// The width is bound two-way to the source's HeaderColumnWidth, so all header
					// columns share one width and a resize writes back to it. The first column is
					// also frozen.
					columnReturned = new ExtendedDataGridTextColumn();

					// For width control, to make equal all the header column width.
					Binding headerColumnWidthBinding = new Binding("HeaderColumnWidth")
					{
						Source = dataGrid.ItemsSource,
						Mode = BindingMode.TwoWay
					};
					BindingOperations.SetBinding(columnReturned, DataGridColumn.WidthProperty, headerColumnWidthBinding);

					dataGrid.FrozenColumnCount = 1;
					((ExtendedDataGridTextColumn)columnReturned).IsFrozenReadOnly = true;
				}
			}
			else
			{
				// Unwrap if Nullable type
				if (Nullable.GetUnderlyingType(propertyType) != null)
				{
					// Unwrapping Nullable lets int? sort through IComparable and lets bool? become
					// a checkbox column.
					propertyType = Nullable.GetUnderlyingType(propertyType);
				}

				// Dynamic cell
				if (propertyType.GetInterface(typeof(IDynamicCellBase).FullName) != null)
				{
					// Generate content
					columnReturned = new ExtendedDataGridDynamicColumn();
					// Dynamic cell types are treated as writable whatever the descriptor says.
					isReadOnlyProperty = false;
				}
				// Enum
				else if (propertyType.IsEnum == true)
				{
					// ComboBox
					columnAsDataGridComboBox = new ExtendedDataGridComboBoxColumn()
					{
						ItemsSource = Enum.GetValues(propertyType),
					};
					// The combo box lists every value of the enum, in the order Enum.GetValues
					// returns them.
					columnReturned = columnAsDataGridComboBox;
				}
				// TextBox
				else if (typeof(string).IsAssignableFrom(propertyType))
				{
					columnReturned = new ExtendedDataGridTextColumn();
				}
				// boolean
				else if (typeof(bool).IsAssignableFrom(propertyType))
				{
					columnReturned = new ExtendedDataGridCheckBoxColumn();
				}
				//Uri
				else if (typeof(Uri).IsAssignableFrom(propertyType))
				{
					columnReturned = new ExtendedDataGridHyperlinkColumn();
				}
				// By default to text
				else
				{
					columnReturned = new ExtendedDataGridTextColumn();
				}
			}

			// Cannot treat a null
			if (columnReturned != null)
			{
				// Sorting is offered only for types that implement IComparable after unwrapping
				// Nullable, such as int, string or DateTime.
				columnReturned.CanUserSort = typeof(IComparable).IsAssignableFrom(propertyType);

				if (addHeader)
				{
					// No header on primary type.
					columnReturned.Header = itemProperty.Name;
				}

				DataGridBoundColumn columnAsBound = columnReturned as DataGridBoundColumn;
				IExtendedDataGridColumn extendedColumn = columnReturned as IExtendedDataGridColumn;
				// Only bound columns and combo box columns get a content binding; other kinds are
				// returned without one.
				if (columnAsBound != null || columnAsDataGridComboBox != null)
				{
					//Bind the content
					DataLink dataLink;
					// If it's a primitive type, set the path to blank
					if (propertyComponentType != null)
					{
						// An empty DataLink binds to the row item itself for primitive views, and
						// the header is cleared for them.
						if (typeof(IPrimitiveViewInternal).IsAssignableFrom(propertyComponentType))
						{
							dataLink = new DataLink();
							columnReturned.Header = string.Empty;
						}
						else
						{
							dataLink = new DataLink(itemProperty.Name);
						}

					}
					else
					{
						dataLink = new DataLink(itemProperty.Name);
					}

					// ComboBox
					if (extendedColumn != null)
					{
						// SetDataLink must hand back a Binding here, otherwise this cast throws.
						Binding binding = (Binding)(object)ExtendedDataGridHelper.SetDataLink(extendedColumn, dataLink);
						if (propertyDescriptor != null)
						{
							// Only if readonly set it to OneWay (so the TextBox & CheckBox are not ReadWrite)
							if (isReadOnlyProperty)
							{
								// Change the readonly to OneWay
								binding.Mode = BindingMode.OneWay;
								// A read-only property gets a OneWay binding and a read-only
								// column, so editors never try to write it back.
								columnReturned.IsReadOnly = true;
							}
						}
						else
						{
							// The Reflection property info
							PropertyInfo propertyInfo = itemProperty.Descriptor as PropertyInfo;
							// Descriptors that are neither PropertyDescriptor nor PropertyInfo
							// keep the default binding mode and stay editable.
							if (propertyInfo != null)
							{
								if (!propertyInfo.CanWrite)
								{
									// Change the readonly to OneWay
									binding.Mode = BindingMode.OneWay;
									columnReturned.IsReadOnly = true;
								}
							}
						}
					}
				}
			}

			return columnReturned;
		}

		/// <summary>
		/// <para>Returns a BindingExpressionBase object based on the specified DependencyProperty used on the shell of the datagrid</para>
		/// </summary>
		/// <param name="target">Target ExtendedDataGridColumn</param>
		/// <param name="dp">The DependencyProperty to get the BindingExpressionBase for</param>
		/// <param name="bindingRoot">Binding root of the column based on view binding</param>
		/// <param name="proposedBinding"></param>
		internal static BindingExpressionBase SetBindingOnUIModule(DependencyObject target, DependencyProperty dp, string bindingRoot, Binding proposedBinding)
		{
			// The path becomes relative to the target's own DataContext, e.g. path "Name" becomes
			// "DataContext.Name" with a Self source. The proposed binding must have a non-null
			// Path.
			return SetBindingOnUIModule(target, dp, bindingRoot, proposedBinding.Path.Path);
		}

		/// <summary>
		/// <para>Returns a BindingExpressionBase object based on the specified DependencyProperty used on the shell of the datagrid</para>
		/// </summary>
		/// <param name="target">Target ExtendedDataGridColumn</param>
		/// <param name="dp">The DependencyProperty to get the BindingExpressionBase for</param>
		/// <param name="bindingRoot">Binding root of the column based on view binding</param>
		/// <param name="path">The intermediate path</param>
		internal static BindingExpressionBase SetBindingOnUIModule(DependencyObject target, DependencyProperty dp, string bindingRoot, string path)
		{
			// The binding generated by the DatagridColumn point out to the source referenced ( so the ToolTip binding would be done on a unknown source)
			BindingOnUIModule newProposedBinding = new BindingOnUIModule("DataContext." + path)
			{
				RelativeSource = RelativeSource.Self,
			};

			//Apply the toolTipBinding on the ExtendedDataGridColumn
			return BindingOperations.SetBinding(target, dp, newProposedBinding);
		}

		/// <summary>
		/// Generated BindingOnUIModule with path based on the IBindingLink
		/// </summary>
		/// <param name="dataLink">The current DataLink of the BindingHolder</param>
		/// <param name="parameters">The provider params</param>
		/// <returns></returns>
		internal static BindingOnUIModule GetBindingOnUIModule(IBindingLink dataLink, BindingOnUIModuleProviderParams parameters)
		{
			// This overload throws for targets that are not extended columns, while the overload
			// taking a binding root does not check the target.
			if (!(parameters.TargetObject is IExtendedDataGridColumn))
			{
				throw new ArgumentException("The target object is not a ExtendedDataGridColumn.");
			}

			BindingOnUIModule proposedBinding;
			DependencyProperty targetProperty = parameters.TargetProperty as DependencyProperty;
			// Only dependency properties other than ToolTip get the DataContext-relative Self
			// binding. ToolTip and non-dependency targets keep the plain path, resolved against
			// the target's default source.
			if (targetProperty != null && !targetProperty.Equals(ToolTipService.ToolTipProperty))
			{
				// The binding generated by the DatagridColumn point out to the source referenced ( so the ToolTip binding would be done on a unknown source)
				proposedBinding = new BindingOnUIModule("DataContext." + dataLink.Path.Path)
				{
					RelativeSource = RelativeSource.Self,
				};
			}
			else
			{
				// For others properties, like the ShowTime of ToolTip, the source would point the datagridcolumn
				proposedBinding = new BindingOnUIModule()
				{
					Path = dataLink.Path,
				};
			}
			return proposedBinding;
		}

		/// <summary>
		/// Generated BindingOnUIModule with path based on the IBindingLink
		/// </summary>
		/// <param name="dataLink">The current DataLink of the BindingHolder</param>
		/// <param name="parameters">The provider params</param>
		/// <param name="bindingRoot">Intermediate binding path for binding</param>
		/// <returns></returns>
		internal static BindingOnUIModule GetBindingOnUIModule(IBindingLink dataLink, BindingOnUIModuleProviderParams parameters, string bindingRoot)
		{
			BindingOnUIModule proposedBinding;
			DependencyProperty targetProperty = parameters.TargetProperty as DependencyProperty;
			// Any dependency property gets a Self binding under the given root, e.g. root
			// "DataContext" and path "Name" give "DataContext.Name".
			if (targetProperty != null)
			{
				// The binding generated by the DatagridColumn point out to the source referenced ( so the ToolTip binding would be done on a unknown source)
				proposedBinding = new BindingOnUIModule(bindingRoot + "." + dataLink.Path.Path)
				{
					RelativeSource = RelativeSource.Self,
				};
			}
			else
			{
				// For others properties, like the ShowTime of ToolTip, the source would point the datagridcolumn
				proposedBinding = new BindingOnUIModule()
				{
					Path = dataLink.Path,
				};
			}
			return proposedBinding;
		}

		/// <summary>
		/// Applies either column.EditingElementStyle or column.ElementStyle to element depending upon the value of isEditing, also attaching the binding behavior
		/// </summary>
		/// <param name="column">The column that holds the binding to attach behavior to</param>
		/// <param name="isEditing">True for an editing element, false for an element</param>
		/// <param name="defaultToElementStyle">True to default to the element style if the editing style is null</param>
		/// <param name="element">The element that requires the style/binding behavior</param>
		internal static void ApplyStyle(DataGridBoundColumn column, bool isEditing, bool defaultToElementStyle, FrameworkElement element)
		{
			ApplyStyle(column, isEditing, defaultToElementStyle, element, null);
		}

		/// <summary>
		/// Applies either column.EditingElementStyle or column.ElementStyle to element depending upon the value of isEditing, also attaching the binding behavior
		/// </summary>
		/// <param name="column">The column that holds the binding to attach behavior to</param>
		/// <param name="isEditing">True for an editing element, false for an element</param>
		/// <param name="defaultToElementStyle">True to default to the element style if the editing style is null</param>
		/// <param name="element">The element that requires the style/binding behavior</param>
		/// <param name="defaultStyle">The style that should be used if defaultToElementStyle is false or if the column style is empty, null if not specified</param>
		internal static void ApplyStyle(DataGridBoundColumn column, bool isEditing, bool defaultToElementStyle, FrameworkElement element, Style defaultStyle)
		{
			Style style = PickStyle(column, isEditing, defaultToElementStyle, defaultStyle);

			// A null style leaves the element's current style untouched.
			if (style != null)
			{
				element.Style = style;
			}
		}

		private static Style PickStyle(DataGridBoundColumn column, bool isEditing, bool defaultToElementStyle, Style defaultStyle)
		{
			// The column's own style, when set, always beats defaultStyle. The element style is
			// used for editing only when both the editing style and defaultStyle are null.
			Style pickedStyle = defaultStyle;

			if (isEditing)
			{
				if (column.EditingElementStyle != null)
				{
					pickedStyle = column.EditingElementStyle;
				}
			}
			else
			{
				if (column.ElementStyle != null)
				{
					pickedStyle = column.ElementStyle;
				}
			}

			// The non-short-circuit & on two bools gives the same result as &&.
			if (isEditing & defaultToElementStyle && pickedStyle == null)
			{
				pickedStyle = column.ElementStyle;
			}

			return pickedStyle;
		}

		internal static void ApplyBinding(DataGridBoundColumn column, DependencyObject target, DependencyProperty property)
		{
			// A column binding that is not a plain Binding, such as a MultiBinding, arrives here
			// as null and clears the target's binding.
			ApplyBinding(target, property, column.Binding as Binding);
		}

		internal static void ApplyBinding(DependencyObject target, DependencyProperty property, Binding binding)
		{
			if (binding != null)
			{
				// Attach the binding behavior now so that they are executed after the binding engine updates the source and target of this binding - this means the actual value of the source has been updated and can be retrieved
				FrameworkElement targetAsFramework = target as FrameworkElement;
				if (targetAsFramework != null)
				{
					BindingBehaviorFactory.AttachBehavior(targetAsFramework);
				}

				BindingOperations.SetBinding(target, property, binding);

				// Bindings behavior of a control base on a columns need to recreating the Binding when the dataGridRow is loaded
				FrameworkElement targetAsFrameworkElement = target as FrameworkElement;
				if (targetAsFrameworkElement != null)
				{
					// Every call adds another Loaded handler. Each run of Control_Loaded removes
					// one, so the handlers run once per Loaded event.
					targetAsFrameworkElement.Loaded += new RoutedEventHandler(Control_Loaded);
				}
			}
			else
			{
				// A null binding clears any existing one and attaches no behavior.
				BindingOperations.ClearBinding(target, property);
			}
		}

		internal static void ApplyMultiBinding(DependencyObject target, DependencyProperty property, MultiBinding multiBindingbinding)
		{
			// This follows the same steps as ApplyBinding, for a MultiBinding.
			if (multiBindingbinding != null)
			{
				// Attach the binding behavior now so that they are executed after the binding engine updates the source and target of this binding - this means the actual value of the source has been updated and can be retrieved
				FrameworkElement targetAsFramework = target as FrameworkElement;
				if (targetAsFramework != null)
				{
					BindingBehaviorFactory.AttachBehavior(targetAsFramework);
				}

				BindingOperations.SetBinding(target, property, multiBindingbinding);

				// Bindings behavior of a control base on a columns need to recreating the Binding when the dataGridRow is loaded
				FrameworkElement targetAsFrameworkElement = target as FrameworkElement;
				if (targetAsFrameworkElement != null)
				{
					targetAsFrameworkElement.Loaded += new RoutedEventHandler(Control_Loaded);
				}
			}
			else
			{
				BindingOperations.ClearBinding(target, property);
			}
		}

		/// <summary>
		/// Apply rightType on the cell
		/// </summary>
		/// <param name="cell"></param>
		/// <param name="rightType"></param>
		internal static void ApplyCellRightType(DataGridCell cell, RightType rightType)
		{
			// for the defaultColumn with no editing element
			if (cell != null)
			{
				// Get the regular access towards the element
				if (cell.EditingElement != null)
				{
					// This restores the editing element when its override visibility is Visible,
					// undoing an earlier Deny that hid it.
					Visibility visibility = FunctionManager.GetOverrideVisibility(cell.EditingElement);
					if (visibility == Visibility.Visible && cell.EditingElement.Visibility != Visibility.Visible)
					{
						cell.EditingElement.Visibility = Visibility.Visible;
					}
				}

				// CancelEdit to reload DataTemplate
				if (cell.IsEditing)
				{
					cell.CancelEdit();
				}

				// Apply rights
				cell.SetValue(FunctionManager.OverrideRightTypeProperty, rightType);

				// The right has to be set before coercion so that IsCellReadOnly is re-evaluated
				// against it.
				cell.CoerceValue(ExtendedDataGridHelper.IsCellReadOnlyProperty);

				// Override right denied.
				if (rightType == RightType.Hidden && cell.EditingElement != null)
				{
					// Hidden rather than Collapsed keeps the cell's layout size while its content
					// is hidden.
					cell.EditingElement.Visibility = Visibility.Hidden;
				}
			}
		}

		/// <summary>
		/// This binds only once per cell. The column's own IsCellReadOnly binding is reused if it
		/// has one; otherwise the cell binds to the column's IsCellReadOnly property. The cell must
		/// have a column.
		/// </summary>
		private static void ApplyCellReadOnly(DataGridCell cell)
		{
			if (cell == null)
			{
				throw new ArgumentNullException("cell");
			}

			// Can set the tooltip variable only on the ContentElement which have the ValidationError cannot be set if the Validation is not initiliazed
			if (BindingOperations.GetBindingExpression(cell, ExtendedDataGridHelper.IsCellReadOnlyProperty) == null)
			{
				// No binding expression, use the default
				Binding binding = BindingOperations.GetBinding(cell.Column, ExtendedDataGridHelper.IsCellReadOnlyProperty);
				if (binding == null)
				{
					binding = new Binding("IsCellReadOnly")
					{
						Source = cell.Column,
					};
				}

				cell.SetBinding(ExtendedDataGridHelper.IsCellReadOnlyProperty, binding);
			}
		}

		internal static void ApplyCellOverrideRightType(DataGridCell cell)
		{
			if (cell == null)
			{
				throw new ArgumentNullException("cell");
			}

			// Columns of dynamic cells have an override right access type specified by each cell
			IExtendedDataGridColumn column = cell.Column as IExtendedDataGridColumn;
			if (column != null && column.CellOverrideRightTypeBinding != null)
			{
				// An existing binding is left in place. With a non-null binding, SetCellBinding
				// only applies it, so the null column property is never read.
				BindingExpressionBase bindingExpresion = BindingOperations.GetBindingExpressionBase(cell, ExtendedDataGridHelper.CellOverrideRightTypeProperty);
				if (bindingExpresion == null)
				{
					// Apply bind in function of the binding
					SetCellBinding(cell, ExtendedDataGridHelper.CellOverrideRightTypeProperty, column.CellOverrideRightTypeBinding, (DataGridColumn)column, null);
				}

			}
		}

		internal static void ClearColumnLinksOnCell(DataGridCell cell)
		{
			// ApplyCellReadOnly and ApplyCellOverrideRightType only bind when no expression exists
			// yet. Clearing both bindings here is what lets a reused cell pick up the next
			// column's bindings on its next initialization.
			ClearColumnBindings(cell);

			UnReferenceCell(cell);
		}

		private static void ClearColumnBindings(DataGridCell cell)
		{
			BindingOperations.ClearBinding(cell, ExtendedDataGridHelper.CellOverrideRightTypeProperty);
			BindingOperations.ClearBinding(cell, ExtendedDataGridHelper.IsCellReadOnlyProperty);
		}

		/// <summary>
		/// Handle the loading of the DataGridRow for event binding
		/// </summary>
		private static void Control_Loaded(object sender, RoutedEventArgs e)
		{
			// Be sure the behavior extension will be applied (for editing element not managed by the TemplateLink).
			FrameworkElement frame = (FrameworkElement)sender;
			UIElementUtils.CreateIsReadOnlyBinding(frame);
			// The handler removes itself, so the read-only binding is created only on the first
			// Loaded after the binding was applied.
			frame.Loaded -= new RoutedEventHandler(Control_Loaded);
		}

		internal static bool IsDefaultValue(DependencyObject d, DependencyProperty dp)
		{
			ValueSource valueSource = DependencyPropertyHelper.GetValueSource(d, dp);
			// Default means no local, style, template, inherited or other value has been supplied.
			return valueSource.BaseValueSource == BaseValueSource.Default;
		}

		private static bool IsCoercedValue(DependencyObject d, DependencyProperty dp)
		{
			ValueSource valueSource = DependencyPropertyHelper.GetValueSource(d, dp);
			return valueSource.IsCoerced;
		}

		/// <summary>
		/// Bind or sync the specified properties of the DataGridColumn and the Element
		/// </summary>
		/// <param name="column"></param>
		/// <param name="content"></param>
		/// <param name="contentProperty"></param>
		/// <param name="columnProperty"></param>
		internal static void SyncColumnProperty(DependencyObject column, DependencyObject content, DependencyProperty contentProperty, DependencyProperty columnProperty)
		{
			SyncDependencyObjectProperty(column, columnProperty, content, contentProperty);
		}

		/// <summary>
		/// Bind or sync the specified property of the source DependencyObject
		/// </summary>
		/// <param name="source">The originating source of the synchronization</param>
		/// <param name="sourceProperty">The property on source to synchronize</param>
		/// <param name="target">The dependency object to synchronize to</param>
		/// <param name="targetProperty">The target to synchronize to</param>
		private static void SyncDependencyObjectProperty(DependencyObject source, DependencyProperty sourceProperty, DependencyObject target, DependencyProperty targetProperty)
		{
			// If the value is default, clear local value
			if (IsDefaultValue(source, sourceProperty))
			{
				// If the binding resolved with a default value, restore the coerced value also
				target.ClearValue(targetProperty);
				// Clearing drops the target back to its own default, and coercion is re-run only
				// when the source value itself was coerced.
				if (IsCoercedValue(source, sourceProperty))
				{
					target.CoerceValue(targetProperty);
				}
			}
			else
			{
				// The same Binding object is applied to the target, so it resolves against the
				// target's own context.
				Binding cellBinding = BindingOperations.GetBinding(source, sourceProperty);
				if (cellBinding != null)
				{
					BindingOperations.SetBinding(target, targetProperty, cellBinding);
				}
				else
				{
					// Without a binding, the current value is copied once and later changes on the
					// source are not followed.
					target.SetValue(targetProperty, source.GetValue(sourceProperty));
				}
			}
		}

		internal static void SetCellBinding(FrameworkElement content, DependencyProperty contentProperty, BindingBase cellBinding, DataGridColumn column, DependencyProperty columnProperty, bool canApplyBinding = true)
		{
			if (cellBinding != null)
			{
				// When canApplyBinding is false, the binding branches do nothing, but the clear
				// and copy branches still run.
				if (canApplyBinding)
				{
					content.SetBinding(contentProperty, cellBinding);
				}
			}
			else
			{
				// If the value is default, clear local value
				if (IsDefaultValue(column, columnProperty))
				{
					content.ClearValue(contentProperty);
					if (IsCoercedValue(column, columnProperty))
					{
						content.CoerceValue(contentProperty);
					}
				}
				else
				{
					Binding columnBinding = BindingOperations.GetBinding(column, columnProperty);
					if (columnBinding != null)
					{
						if (canApplyBinding)
						{
							// Only the last path segment is kept, resolved on the owning grid's
							// DataContext, e.g. "Settings.Format" becomes "Format". The column
							// must have an owning grid here.
							string lastPart = columnBinding.Path.Path.Split('.').Last();
							Binding columnBinding2 = new Binding(lastPart)
							{
								Source = column.DataGridOwner.DataContext,
							};
							content.SetBinding(contentProperty, columnBinding2);
						}
					}
					else
					{
						content.SetValue(contentProperty, column.GetValue(columnProperty));
					}
				}
			}
		}

		/// <summary>
		/// Set the Text binding on the textBox based on the Column Binding 
		/// </summary>
		/// <param name="textBox"></param>
		/// <param name="column"></param>
		internal static void SetTextBoxBinding(TextBox textBox, DataGridBoundColumn column)
		{
			// Is Editing binding.
			BindingOnUIModule binding = column.Binding as BindingOnUIModule;

			// Only path, mode and a user converter are carried into the DataLink; other binding
			// settings are not.
			if (binding != null)
			{
				// Create a datalink based on the given information.
				DataLink dataLink = new DataLink()
				{
					Path = binding.Path,
					Mode = binding.Mode,
				};
				// The converter parameter is copied only together with a user converter.
				if (binding.UserConverter != null)
				{
					dataLink.Converter = binding.UserConverter;
					dataLink.ConverterParameter = binding.ConverterParameter;
				}

				// Bind the Text to the data column
				DataLinkOperations.SetBinding(textBox, TextBox.TextProperty, dataLink);
			}
			else
			{
				ApplyBinding(column, textBox, TextBox.TextProperty);
			}
		}

		internal static void SyncDependencyObjectProperty(DependencyObject source, DependencyObject target, DependencyProperty property)
		{
			SyncDependencyObjectProperty(source, property, target, property);
		}


		internal static void UpdateSource(FrameworkElement element, DependencyProperty dp)
		{
			BindingExpression expression = GetBindingExpression(element, dp);
			// A null element or an unbound property leaves this a no-op, as it does in
			// UpdateTarget.
			if (expression != null)
			{
				expression.UpdateSource();
			}
		}

		internal static BindingExpression GetBindingExpression(FrameworkElement element, DependencyProperty dp)
		{
			if (element != null)
			{
				return element.GetBindingExpression(dp);
			}

			return null;
		}

		internal static void UpdateTarget(FrameworkElement element, DependencyProperty dp)
		{
			BindingExpression expression = GetBindingExpression(element, dp);
			if (expression != null)
			{
				expression.UpdateTarget();
			}
		}

		internal static TVisual GetControlCurrentCell<TVisual>(DataGrid dataGrid) where TVisual : Visual
		{
			DataGridCell cell = GetCurrentCell(dataGrid);
			if (cell != null)
			{
				return GetVisualChild<TVisual>(cell);
			}

			return null;
		}

		private static DataGridCell GetCurrentCell(DataGrid dataGrid)
		{
			// With no current item, IndexOf gives -1, GetRow returns null and so does this method.
			return GetCell(dataGrid, dataGrid.Items.IndexOf(dataGrid.CurrentCell.Item), dataGrid.Columns.IndexOf(dataGrid.CurrentCell.Column));
		}

		private static TVisual GetVisualChild<TVisual>(Visual parent) where TVisual : Visual
		{
			TVisual child = null;
			// The search is depth-first: each child's subtree is searched before its next sibling,
			// and the first match is returned.
			foreach (DependencyObject depChild in ExtendedVisualTreeHelper.GetChildren(parent))
			{
				Visual visChild = depChild as Visual;
				child = visChild as TVisual;
				if (child == null)
				{
					child = GetVisualChild<TVisual>(visChild);
				}

				if (child != null)
				{
					break;
				}
			}

			return child;
		}

		private static DataGridCell GetCell(DataGrid dataGrid, int row, int column)
		{
			DataGridRow rowContainer = GetRow(dataGrid, row);
			if (rowContainer != null)
			{
				DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(rowContainer);

				// try to get the cell but it may possibly be virtualized
				DataGridCell cell = presenter.ItemContainerGenerator.ContainerFromIndex(column) as DataGridCell;
				// A virtualized cell has no container until it is scrolled into view, hence the
				// single retry.
				if (cell == null)
				{
					// now try to bring into view and retrieve the cell
					dataGrid.ScrollIntoView(rowContainer, dataGrid.Columns[column]);
					cell = presenter.ItemContainerGenerator.ContainerFromIndex(column) as DataGridCell;
				}
				return cell;
			}

			return null;
		}

		internal static DataGridRow GetRow(DataGrid dataGrid, int index)
		{
			// A negative index gives null. When the row is not realized, the index must be below
			// Items.Count, because Items[index] is read.
			if (index < 0)
			{
				return null;
			}

			// try to get the row but it may possibly be virtualized
			DataGridRow row = dataGrid.ItemContainerGenerator.ContainerFromIndex(index) as DataGridRow;
			// ScrollIntoView is attempted only on a loaded grid, so an unloaded grid returns null
			// for virtualized rows.
			if (row == null)
			{
				// may be virtualized, bring into view and try again
				if (dataGrid.IsLoaded)
				{
					// Datagrid needs to be loaded
					dataGrid.ScrollIntoView(dataGrid.Items[index]);
					row = dataGrid.ItemContainerGenerator.ContainerFromIndex(index) as DataGridRow;
				}
			}

			return row;
		}

		internal static DataGridRow GetRow(DataGrid dataGrid, object item)
		{
			if (item == null)
			{
				return null;
			}

			// try to get the row but it may possibly be virtualized
			DataGridRow row = dataGrid.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
			if (row == null)
			{
				// may be virtualized, bring into view and try again
				if (dataGrid.IsLoaded)
				{
					// Datagrid needs to be loaded
					dataGrid.ScrollIntoView(item);
					row = dataGrid.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
				}
			}

			return row;
		}

		/// <summary>
		/// Get a cell based on the associated value by column propertyName.
		/// </summary>
		internal static DataGridCell GetCell(DataGrid dataGrid, object item, string propertyName)
		{
			DataGridRow row = GetRow(dataGrid, item);
			if (row != null)
			{
				DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(row);
				// The column is matched on the last segment of its binding path, e.g.
				// "Address.City" matches "City", taking the first such column in Columns order.
				// The grid must be an ExtendedDataGrid.
				DataGridColumn column = ((ExtendedDataGrid)dataGrid).Columns.FirstOrDefault(C => string.Equals((DataGridColumnHelper.GetBindingPath(C).Split('.')).Last(), propertyName));

				if (presenter == null)
				{
					// try to bring into view (member needs to be into the view)
					dataGrid.ScrollIntoView(row, column);
					presenter = GetVisualChild<DataGridCellsPresenter>(row);
				}

				if (presenter != null && column != null)
				{
					int columnIndex = dataGrid.Columns.IndexOf(column);
					// try to get the cell but it may possibly be virtualized
					DataGridCell cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(columnIndex);
					// The grid is scrolled to the cell even when the cell was already found.
					dataGrid.ScrollIntoView(row, column);
					if (cell == null)
					{
						cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(columnIndex);
					}
					return cell;
				}
			}

			return null;
		}

		internal static ExtendedDataGridIsSelectedCheckBox GetRowHeaderSelectedCheckBox(DataGridRow row)
		{
			if (row == null)
			{
				throw new ArgumentNullException("row");
			}

			ExtendedDataGridIsSelectedCheckBox returnElement = null;
			DataGridRowHeader rowHeader = row.RowHeader;
			if (rowHeader != null)
			{
				// This depends on the row header template naming its presenter
				// "xDataGridRowHeaderContentPresenter" and on its content template naming
				// "xSelectedCheckBox".
				ContentPresenter contentPresenter = rowHeader.Template.FindName("xDataGridRowHeaderContentPresenter", (FrameworkElement)rowHeader) as ContentPresenter;

				returnElement = contentPresenter.ContentTemplate.FindName("xSelectedCheckBox", contentPresenter) as ExtendedDataGridIsSelectedCheckBox;
			}

			return returnElement;
		}

		/// <summary>
		/// Check if the TexBox or TextEditor has some modification to update to be done
		/// </summary>
		/// <param name="editingElement"></param>
		/// <returns></returns>
		internal static bool NeedUpdateBindingExpression(FrameworkElement editingElement)
		{
			// Need to update binding ?
			BindingExpression[] expressions = BindingBehavior.GetBindingExpressions(editingElement);
			if (expressions != null)
			{
				// False when the behavior has recorded no expressions for the element.
				if (BindingHelper.NeedUpdateSource(expressions))
				{
					return true;
				}
			}

			return false;
		}

		internal static void VisibilityPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// Collapse cell to update visual
			// In AutoGenerateColumn (AdornerControl), cannot cast to ExtendedDataGridColumn
			IInternalExtendedDataGridColumn column = (IInternalExtendedDataGridColumn)d;
			column.OnVisibilityChanged();

			// While a format state is loading, only the column callback runs; rows and the
			// over-columns line are not refreshed here. The cast above requires the column to
			// implement IInternalExtendedDataGridColumn.
			if (((DataGridColumn)column).DataGridOwner is ExtendedDataGrid extendedDataGrid && !FormatStateBehaviorBase.GetIsLoadingFormatState(extendedDataGrid))
			{
				// ExtendedDataGrid visibility need to be refreshed
				extendedDataGrid.InvalidateRows();

				RefreshOverColumns(extendedDataGrid);
			}
		}

		internal static bool IsColumnVisibleByRights(DataGridColumn column)
		{
			RightType? rightType = FunctionManager.GetVisualRightTypeMoreRestrictive(column);
			// A column for which no right is resolved counts as not visible. Otherwise only Deny
			// hides it.
			return rightType.HasValue && rightType.Value != RightType.Hidden;
		}

		internal static void RefreshOverColumns(ExtendedDataGrid dataGrid)
		{
			InternalExtendedDataGridOverColumnsRow overColumnContent = dataGrid.OverColumnsContent;
			if (overColumnContent != null)
			{
				overColumnContent.RefreshLine();
			}
		}

		internal static void RefreshInformationRows(ExtendedDataGrid dataGrid)
		{
			// Refresh Only one time by Cell: Performance
			if (dataGrid.InformationRows != null)
			{
				// This walks backwards so that dead weak references can be removed during the
				// sweep. Each live information row is refreshed once.
				for (int i = dataGrid.InformationRows.Count - 1; i >= 0; i--)
				{
					WeakReference reference = dataGrid.InformationRows[i];
					ExtendedDataGridInformationRow row = reference.Target as ExtendedDataGridInformationRow;

					// Remove lost ref
					if (row == null)
					{
						dataGrid.InformationRows.RemoveAt(i);
					}
					else
					{
						row.RefreshSummaryLineControl();
					}
				}
			}
		}

		private static MethodInfo _miInvalidateDataGridCellsPanelMeasureAndArrange;

		private static void InvalidateDataGridCellsPanelMeasureAndArrange(DataGridCellsPresenter presenter)
		{
			if (_miInvalidateDataGridCellsPanelMeasureAndArrange == null)
			{
				// This relies on a non-public parameterless instance method of the toolkit's
				// DataGridCellsPresenter existing under this exact name. The lookup is cached
				// after the first call.
				_miInvalidateDataGridCellsPanelMeasureAndArrange = typeof(DataGridCellsPresenter).GetMethod("InvalidateDataGridCellsPanelMeasureAndArrange", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { }, null);
			}
			_miInvalidateDataGridCellsPanelMeasureAndArrange.Invoke(presenter, new object[] { });
		}

		internal static void InvalidateRows(Microsoft.Windows.Controls.DataGrid dataGrid)
		{
			if (dataGrid != null && dataGrid.Items.Count > 0 && dataGrid.ItemContainerGenerator != null)
			{
				foreach (object item in dataGrid.ItemContainerGenerator.Items)
				{
					// Only rows that are already realized are invalidated; virtualized items have
					// no container and are skipped.
					DataGridRow dataGridRow = dataGrid.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;

					if (dataGridRow != null)
					{
						DataGridCellsPresenter presenter = ExtendedVisualTreeHelper.GetChildByType<DataGridCellsPresenter>(dataGridRow);
						if (presenter != null)
						{
							InvalidateDataGridCellsPanelMeasureAndArrange(presenter);
						}
					}
				}
			}
		}

		/// <summary>
		/// Generate the template for
		/// </summary>
		/// <param name="extendedDataGridPart"></param>
		/// <returns></returns>
		internal static MultiBinding GenerateTimeBindingInternal(object extendedDataGridPart)
		{
			MultiBinding returnBinding = null;
			Type extendDataGridPartType = extendedDataGridPart.GetType();
			// The properties are looked up by name on the runtime type. The result is null unless
			// both TimeBinding, holding a Binding, and FormatText exist.
			PropertyInfo timeBindingPropertyInfo = extendDataGridPartType.GetProperty("TimeBinding");
			if (timeBindingPropertyInfo != null)
			{
				Binding timeBinding = timeBindingPropertyInfo.GetValue(extendedDataGridPart, null) as Binding;
				if (timeBinding != null)
				{
					// Create multibinding
					MultiBinding multibinding = new MultiBinding
					{
						Converter = new TimeFormatTextColumnConverter()
					};
					// A copy is changed so the part's own binding keeps its UpdateSourceTrigger.
					Binding cloneBinding = Lanlavik.Windows.Data.BindingHelper.GetCopyBinding(timeBinding);
					cloneBinding.UpdateSourceTrigger = UpdateSourceTrigger.Default;

					PropertyInfo formatTextPropertyInfo = extendDataGridPartType.GetProperty("FormatText");
					if (formatTextPropertyInfo != null)
					{
						// Calculated binding
						Binding formatBinding = new Binding(formatTextPropertyInfo.Name)
						{
							Source = extendedDataGridPart
						};

						// Binding
						multibinding.Bindings.Add(cloneBinding);
						// The converter receives the time value first and the format text second.
						multibinding.Bindings.Add(formatBinding);

						returnBinding = multibinding;
					}
				}
			}

			return returnBinding;
		}

		internal static object GetConvertedValue(object value, DataGridColumn column, Type valueType)
		{
			Binding columnBinding = DataGridColumnHelper.FindBindingColumn(column);

			if (columnBinding != null)
			{
				// Only the converter is applied; without a binding or a converter, the value is
				// returned unchanged.
				if (columnBinding.Converter != null)
				{
					value = columnBinding.Converter.Convert(value, valueType, columnBinding.ConverterParameter, columnBinding.ConverterCulture);
				}
			}
			return value;
		}

		/// <summary>
		/// Find the potential column on a DataGrid associated to a property
		/// </summary>
		internal static DataGridColumn FindColumnFromGroupPropertyName(ExtendedDataGrid dataGrid, string groupPropertyName)
		{
			if (dataGrid == null)
			{
				throw new ArgumentException("'dataGrid' cannot be null", "dataGrid");
			}

			bool garageIsEmpty = string.IsNullOrEmpty(groupPropertyName);
			if (garageIsEmpty)
			{
				throw new ArgumentException("'groupPropertyName' cannot be null or empty", "groupPropertyName");
			}

			DataGridColumn lastMemberPath = null;
			// Columns are scanned in display order. The first visible groupable match wins;
			// failing that, the last hidden groupable match is kept, and failing that, the first
			// non-groupable match. The names are compared case-sensitively.
			for (int i = 0; i < dataGrid.Columns.Count; i++)
			{
				DataGridColumn column = dataGrid.GetColumnByDisplayIndex(i);

				if (column == null)
				{
					throw new NotSupportedException("'column' cannot be null");
				}

				// Find the column if the SortMemberPath equals groupPropertyName
				if (groupPropertyName.Equals(column.SortMemberPath))
				{
					IExtendedDataGridColumn extendedDataGridColumn = column as IExtendedDataGridColumn;
					if (extendedDataGridColumn != null && extendedDataGridColumn.CanUserGroup)
					{
						lastMemberPath = column;
						if (column.Visibility == Visibility.Visible)
						{
							break;
						}
					}
					else if (lastMemberPath == null)
					{
						// When clicking the header the column CanUserSort property is set from True to False
						// We keep the first one if it's not already found
						lastMemberPath = column;
					}
				}
			}

			return lastMemberPath;
		}

		/// <summary>
		/// Find the potential column on a DataGrid associated to a PropertyGroupDescription
		/// </summary>
		internal static DataGridColumn GetColumnAssociatedToGroupDescription(ExtendedDataGrid dataGrid, PropertyGroupDescription groupPath)
		{
			DataGridColumn lastMemberPath = null;
			for (int i = 0; i < dataGrid.Columns.Count; i++)
			{
				DataGridColumn column = dataGrid.GetColumnByDisplayIndex(i);

				// Here the column's binding path is compared rather than SortMemberPath, and the
				// first groupable match wins whether or not it is visible.
				if (groupPath.PropertyName.Equals(DataGridColumnHelper.GetBindingPath(column)))
				{
					IExtendedDataGridColumn extendedDataGridColumn = column as IExtendedDataGridColumn;
					if (extendedDataGridColumn != null && extendedDataGridColumn.CanUserGroup)
					{
						lastMemberPath = column;
						break;
					}
					else if (lastMemberPath == null)
					{
						// When clicking the header the column CanUserSort property is set from True to False
						// We keep the first one if it's not already found
						lastMemberPath = column;
					}
				}
			}

			return lastMemberPath;
		}


		/// <summary>
		/// Find the potential column matching the group property
		/// </summary>
		/// <param name="dataGrid"></param>
		/// <param name="groupPropertyName"></param>
		internal static DataGridColumn FindGroupingColumn(Microsoft.Windows.Controls.DataGrid dataGrid, string groupPropertyName)
		{
			Requires.NotNull(dataGrid, "dataGrid");
			Requires.NotNull(groupPropertyName, "groupPropertyName");

			DataGridColumn lastMemberPath = null;
			for (int i = 0; i < dataGrid.Columns.Count; i++)
			{
				// This walks the Columns collection order, not display order, and returns the
				// first exact SortMemberPath match without checking grouping or visibility.
				DataGridColumn column = dataGrid.Columns[i];

				// Find the column if the SortMemberPath equals groupPropertyName
				if (column.SortMemberPath.Equals(groupPropertyName))
				{
					lastMemberPath = column;
					break;
				}
			}

			return lastMemberPath;
		}

		/// <summary>
		/// Determine if the column is the first column by displayIndex.
		/// </summary>
		internal static bool IsFirstColumn(DataGrid dataGrid, DataGridCellInfo cell)
		{
			bool isFirstColumn = false;
			for (int displayIndex = 0; displayIndex < dataGrid.Columns.Count; displayIndex++)
			{
				// Check if the column is visible before comparing
				DataGridColumn c = dataGrid.ColumnFromDisplayIndex(displayIndex);
				// Only the first visible column in display order is compared, and the loop stops
				// there either way. With no visible columns the result is false.
				if (c.IsVisible)
				{
					if (c.Equals(cell.Column))
					{
						isFirstColumn = true;
						break;
					}
					else
					{
						break;
					}
				}
			}

			return isFirstColumn;
		}

		/// <summary>
		/// Determine if the column is the last column by displayIndex.
		/// </summary>
		internal static bool IsLastColumn(DataGrid dataGrid, DataGridCellInfo cell)
		{
			bool isLastColumn = false;
			for (int displayIndex = dataGrid.Columns.Count - 1; displayIndex >= 0; displayIndex--)
			{
				// Check if the column is visible before comparing
				DataGridColumn c = dataGrid.ColumnFromDisplayIndex(displayIndex);
				// This mirrors IsFirstColumn from the right end: only the last visible column by
				// display index is compared.
				if (c.IsVisible)
				{
					if (c.Equals(cell.Column))
					{
						isLastColumn = true;
						break;
					}
					else
					{
						break;
					}
				}
			}

			return isLastColumn;
		}

		internal static bool CheckIfDataGridLineCanMove(ExtendedDataGrid dataGrid, int indexModifier)
		{
			// get total count of items exluding NewItemPlaceHolder
			int numberOfItems = GetDataGridItemsCountExcludingNewItemPLaceholder(dataGrid);

			if (numberOfItems <= 1)
			{
				return false;
			}

			int selectedIndex = dataGrid.SelectedIndex;
			// Both the current and the target index must fall within the item count, e.g. with 5
			// items, selected 4 and modifier +1 gives 5, so the move is refused. With nothing
			// selected, SelectedIndex is -1 and every move is refused.
			int newIndex = selectedIndex + indexModifier;

			// If the lowest index is < 0 or the highest index is >= the number of items, 
			// the selected line cannot move in the desired direction
			if ((Math.Min(selectedIndex, newIndex) < 0) || !(Math.Max(selectedIndex, newIndex) < numberOfItems))
			{
				return false;
			}

			// No problem, the line can move !
			return true;
		}

		/// <summary>
		/// <para> Updates the targeted move index of a dragged column if it's adjacent columns become hidden </para>
		/// </summary>
		/// <param name="draggingColumnInitialDisplayIndex">index of the column which is moving</param>
		/// <param name="leftColumn">the column on the left of the moving column</param>
		/// <param name="rightColumn">the column on the right of the moving column</param>
		/// <param name="currentTargetedDraggingColumnIndex">the current targeted index where the dragging column can move</param>
		/// <returns>if the targeted move index is updated returns true otherwise returns false</returns>
		internal static bool CheckIfTargetedColumnMoveIndexNeedToBeUpdate(int draggingColumnInitialDisplayIndex, DataGridColumn leftColumn, DataGridColumn rightColumn, ref int currentTargetedDraggingColumnIndex)
		{
			bool updatedForHiddenColumn = false;
			// Each call shifts the target at most one step, past a hidden neighbour in the
			// direction of travel. For example, initial 5 with target 3 and a hidden left column
			// gives 2 and returns true.
			if (draggingColumnInitialDisplayIndex > currentTargetedDraggingColumnIndex && leftColumn != null && !leftColumn.IsVisible)
			{
				currentTargetedDraggingColumnIndex = currentTargetedDraggingColumnIndex - 1;
				updatedForHiddenColumn = true;
			}
			else if (draggingColumnInitialDisplayIndex < currentTargetedDraggingColumnIndex && rightColumn != null && !rightColumn.IsVisible)
			{
				currentTargetedDraggingColumnIndex = currentTargetedDraggingColumnIndex + 1;
				updatedForHiddenColumn = true;
			}

			return updatedForHiddenColumn;
		}

		/// <summary>
		/// Get the number of items lines of the given DataGrid exluding a sNewItemPlaceHolder if it is present
		/// </summary>
		/// <param name="dataGrid">the dataGrid from which the retrieves its number of data line</param>
		/// <returns>Return the the number of items excluding NewItemPlaceHolder if present</returns>
		private static int GetDataGridItemsCountExcludingNewItemPLaceholder(ExtendedDataGrid dataGrid)
		{
			ItemCollection items = dataGrid.Items;
			int numberOfItems = 0;
			// This case should never happen, Just in case...
			if (items == null)
			{
				return numberOfItems;
			}

			numberOfItems = items.Count;
			// The new-item placeholder row is excluded once, so a grid showing 3 data rows plus
			// the placeholder counts 3.
			if (items.Contains(CollectionView.NewItemPlaceholder))
			{
				numberOfItems--;
			}
			return numberOfItems;
		}

		internal static class NameValidationHelper
		{
			internal static bool IsValidIdentifierName(string name)
			{
				// An empty name passes, since the loop never runs. A null name must be handled by
				// the caller, as NameValidationCallback does.
				for (int i = 0; i < name.Length; i++)
				{
					UnicodeCategory category = char.GetUnicodeCategory(name[i]);

					// Only some character categories are allowed to start an identifier
					bool isValidFirstLetter = category == UnicodeCategory.UppercaseLetter
											 || category == UnicodeCategory.LowercaseLetter
											 || category == UnicodeCategory.TitlecaseLetter
											 || category == UnicodeCategory.OtherLetter
											 || category == UnicodeCategory.LetterNumber
											 || name[i] == '_';

					// Some character categories are allowed to press within the identifier which are not allowed in first character
					bool isValidIdentifierChar = category == UnicodeCategory.NonSpacingMark
											 || category == UnicodeCategory.SpacingCombiningMark
											 || category == UnicodeCategory.ModifierLetter
											 || category == UnicodeCategory.DecimalDigitNumber;

					// Marks, modifier letters and digits are allowed only after the first
					// character, e.g. "_a1" passes, while "1a" and "a-b" fail.
					if (i == 0)
					{
						if (!isValidFirstLetter)
						{
							return false;
						}
					}
					else
					{
						if (!(isValidFirstLetter || isValidIdentifierChar))
						{
							return false;
						}
					}
				}

				return true;
			}

			/// <summary>
			/// Checks that an identifier is valid (also can be null)
			/// </summary>
			/// <param name="candidateName">The candidate name</param>
			/// <returns>True if candidateName is null or a valid identifier</returns>
			internal static bool NameValidationCallback(object candidateName)
			{
				string candidate = candidateName as string;
				if (candidate != null)
				{
					return IsValidIdentifierName(candidate);
				}

				// Null counts as valid; any non-string value is rejected.
				return candidateName == null;	// candidateName == null -> valid / candidateName != null not valid
			}
		}
	}
}
