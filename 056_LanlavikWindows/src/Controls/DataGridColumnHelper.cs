/*
 * Extension helpers for DataGrid columns that find the data binding a column shows, copy a value
 * from the row above into a target row, and turn a cell value into image bytes. GetBindingPath and
 * CopyPreviousData both depend on FindBindingColumn. FindBindingColumn tries the column's own
 * binding first, then a template column's sort path, then the clipboard binding. CopyPreviousData
 * uses the resulting path to read the property on the preceding item and write it onto the target
 * through reflection helpers. While it writes, the owning view model is told which property is
 * changing.
 */
using System;
using System.Collections.Generic;
using Microsoft.Windows.Controls;


namespace Lanlavik.Windows.Controls
{
    public static class DataGridColumnHelper
    {
        /// <summary>
        /// Returns the Path string of the binding FindBindingColumn finds, or an empty string when
        /// none is found, so callers test for emptiness rather than null.
        /// </summary>
        public static string GetBindingPath(this DataGridColumn column)
        {
            if (column == null)
            {
                throw new ArgumentNullException("column");
            }

            string path = string.Empty;
            System.Windows.Data.Binding binding = FindBindingColumn(column);
            if (binding != null)
            {
                path = binding.Path.Path;
            }
            return path;
        }

        /// <summary>
        /// Resolution order is the bound column's binding (via FindBindingOnBoundColumn), then a
        /// new Binding built from an ExtendedDataGridTemplateColumn's SortMemberPath, then
        /// ClipboardContentBinding. Each later step runs only while result is still null, and null
        /// is returned when none applies, such as a plain template column with no clipboard
        /// binding.
        /// </summary>
        internal static System.Windows.Data.Binding FindBindingColumn(DataGridColumn column)
        {
            System.Windows.Data.Binding result = null;

            DataGridBoundColumn boundColumn = column as DataGridBoundColumn;
            if (boundColumn != null)
            {
                result = FindBindingOnBoundColumn(boundColumn);
            }

            if (result == null)
            {
                ExtendedDataGridTemplateColumn templateColumn = column as ExtendedDataGridTemplateColumn;
                if (templateColumn != null)
                {
                    if (!string.IsNullOrEmpty(templateColumn.SortMemberPath))
                    {
                        // A template column has no binding of its own, so its sort path stands in
                        // as the bound property path; this Binding is new and attached to no
                        // element.
                        result = new System.Windows.Data.Binding(templateColumn.SortMemberPath);
                    }
                }

                if (result == null && column.ClipboardContentBinding != null)
                {
                    // The as-cast yields null for a MultiBinding or PriorityBinding, which leaves
                    // result null.
                    result = column.ClipboardContentBinding as System.Windows.Data.Binding;
                }
            }
            return result;
        }
        private static System.Windows.Data.Binding FindBindingOnBoundColumn(DataGridBoundColumn boundColumn)
        {
            System.Windows.Data.Binding result = null;
            // Dynamic columns are handled exclusively: if DynamicBinding is not a plain Binding,
            // the ordinary Binding is never consulted.
            ExtendedDataGridDynamicColumn dynamicColumn = boundColumn as ExtendedDataGridDynamicColumn;
            if (dynamicColumn != null)
            {
                result = dynamicColumn.DynamicBinding as System.Windows.Data.Binding;
            }

            else
            {
                result = boundColumn.Binding as System.Windows.Data.Binding;

                // TimeBinding is only a fallback for text columns whose main Binding is missing or
                // is not a plain Binding.
                if (result == null)
                {
                    ExtendedDataGridTextColumn extendedDataGridColumn = boundColumn as ExtendedDataGridTextColumn;
                    if (extendedDataGridColumn != null && extendedDataGridColumn.TimeBinding != null)
                    {
                        result = extendedDataGridColumn.TimeBinding as System.Windows.Data.Binding;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Copies the bound property value from the item just above targetItem in the grid's Items
        /// into targetItem. It returns false and changes nothing in several cases: no owner grid, a
        /// read-only column or item, a target that is first or absent, a visible cell that is
        /// read-only or disabled, or any failed property lookup or set. A null targetItem throws.
        /// </summary>
        public static bool CopyPreviousData(this DataGridColumn column, object targetItem)
        {
            if (targetItem == null)
            {
                throw new ArgumentNullException("targetItem");
            }

            Microsoft.Windows.Controls.DataGrid dg = column.DataGridOwner;
            if (dg == null
                || column.IsReadOnly)
            {
                return false;
            }

            Lanlavik.Data.IEditableObject targetEditableObjectItem = targetItem as Lanlavik.Data.IEditableObject;
            if (targetEditableObjectItem != null && targetEditableObjectItem.IsReadOnly)
            {
                return false;
            }

            // Example: a target at index 3 gives 2; a target at index 0 gives -1, and a target not
            // in Items gives -2, both of which return false.
            int lastItemIndex = dg.Items.IndexOf(targetItem) - 1;
            if (lastItemIndex < 0)
            {
                return false;
            }

            // we need to check the visibility first because we can't see if the cell exist
            if (column.Visibility == System.Windows.Visibility.Visible)
            {
                // Rows are virtualized, so the cell may not exist yet; scrolling the target into
                // view realizes it so that the read-only and enabled checks can run.
                Microsoft.Windows.Controls.DataGridCell cell = dg.TryFindCell(targetItem, column);
                if (cell == null)
                {
                    // scroll to targetitem
                    dg.ScrollIntoView(targetItem, column);
                    
                    // try find again
                    cell = dg.TryFindCell(targetItem, column);
                }

                // Fails when the cell is still missing, is read-only per ExtendedDataGridHelper,
                // or is disabled; the OR short-circuits, so IsEnabled is only read on a found
                // cell.
                if(!(cell != null && !ExtendedDataGridHelper.GetIsCellReadOnly(cell)) || !cell.IsEnabled)
                {
                    return false;
                }
            }

            // Hidden or collapsed columns skip the cell checks and reach this point directly; an
            // empty path is passed on unchanged.
            string targetItemProperty = column.GetBindingPath();

            object lastItem = dg.Items[lastItemIndex];

            System.ComponentModel.PropertyDescriptor lastItemProperty;
            object lastItemObject;
            object[] lastItemIndexObject;
            // The path must resolve on both the previous item and the target, or nothing is
            // copied.
            if (!Lanlavik.Reflection.PropertyUtils.TryGetPropertyDescriptor(lastItem, targetItemProperty, out lastItemProperty, out lastItemObject, out lastItemIndexObject))
                return false;

            System.ComponentModel.PropertyDescriptor targetItemProperty2;
            object targetItemObject;
            if (!Lanlavik.Reflection.PropertyUtils.TryGetPropertyDescriptor(targetItem, targetItemProperty, out targetItemProperty2, out targetItemObject, out lastItemIndexObject))
                return false;

            object otherItemValue;
            // The value is read from the previous item by path, not through the descriptor found
            // above.
            if (!Lanlavik.Reflection.PropertyUtils.GetValueProperty(lastItem, targetItemProperty, out otherItemValue))
                return false;

            // Only targetItemObject from the second lookup is tested for the view model that
            // receives the change marker.
            Lanlavik.Windows.Data.Internal.IViewBaseInternal viewBaseInternal = targetItemObject as Lanlavik.Windows.Data.Internal.IViewBaseInternal;
            try
            {
                if (viewBaseInternal != null)
                {
                    // The marker holds the property name for the length of the set and is cleared
                    // in finally, whether the set succeeds, returns false or throws.
                    viewBaseInternal.PropertyChangingByVisual = lastItemProperty.Name;
                }
                if (!Lanlavik.Reflection.PropertyUtils.SetValueProperty(targetItem, targetItemProperty, otherItemValue))
                {
                    return false;
                }
            }
            #region CatchException
            catch (System.Reflection.TargetInvocationException exx)
            {
                // Reflection wraps setter exceptions in TargetInvocationException. A non-warning
                // inner exception is rethrown unwrapped. An IWWarningException only returns false,
                // and if it has a message the view shows the violation.
                Exception innerException = exx.InnerException;
                Lanlavik.Data.IWWarningException warningException = innerException as Lanlavik.Data.IWWarningException;
                if (warningException == null)
                {
                    throw exx.InnerException;
                }
                else
                {
                    if (!string.IsNullOrEmpty(warningException.Message))
                    {
                        if (viewBaseInternal != null)
                        {
                            viewBaseInternal.DisplayViolationNotManagedVisually();
                        }
                    }
                }

                return false;
            }
            #endregion CatchException
            finally
            {
                if (viewBaseInternal != null)
                {
                    viewBaseInternal.PropertyChangingByVisual = null;
                }
            }
            return true;
        }

        /// <summary>
        /// Turns a cell value into image bytes. A string is loaded through
        /// ImageHelper.GetDrawingImage and a DrawingImage is used directly; both are rendered into
        /// a square whose side is the column's displayed width. Any other value must already be a
        /// Stream. Null or unsupported values return false with resultImage null. Example: a column
        /// 32 wide renders the drawing into a 32 by 32 rect.
        /// </summary>
        internal static bool TryGetImage(this DataGridColumn column, object dataValue, out byte[] resultImage)
        {
            resultImage = null;
            if (dataValue == null)
            {
                return false;
            }

            System.Windows.Media.DrawingImage drawImage = null;

            string pathValue = dataValue as string;
            if (pathValue == null)
            {
                drawImage = dataValue as System.Windows.Media.DrawingImage;
            }
            else
            {
                drawImage = Lanlavik.Windows.IO.ImageHelper.GetDrawingImage(pathValue);
            }

            System.IO.Stream resultStream = null;
            if (drawImage == null)
            {
                resultStream = dataValue as System.IO.Stream;
            }
            else
            {
                System.Windows.Rect imageDrawingBounds = new System.Windows.Rect(0, 0, column.Width.DisplayValue, column.Width.DisplayValue);
                resultStream = Lanlavik.Windows.IO.ImageHelper.GetImageStream(drawImage, imageDrawingBounds);
            }

            if (resultStream == null)
            {
                return false;
            }

            // A stream passed in as dataValue is disposed here as well, so callers must not use it
            // afterwards.
            using (resultStream)
            {
                // Seekable streams are rewound so that the whole content is copied; the buffer is
                // sized from Length.
                if (resultStream.CanSeek)
                {
                    resultStream.Seek(0, System.IO.SeekOrigin.Begin);
                }
                resultImage = new byte[resultStream.Length];
                Lanlavik.IO.StreamHelper.CopyTo(resultStream, resultImage, 0, resultStream.Length);
            }
            return true;
        }
    }
}
