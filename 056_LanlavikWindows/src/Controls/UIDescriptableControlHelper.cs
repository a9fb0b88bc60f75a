using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Rights;
using Microsoft.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Builds the grid used by lookups from cloned descriptor columns, so the descriptor's own
    /// columns are never added to a grid.
    /// </summary>
    internal static class UIDescriptableControlHelper
    {
        internal static DisplayDataItemsControl CreateDisplayDataItemsControl(
            IEnumerable<DataGridColumn> columns,
            LookupKindBase kind,
            bool isModal)
        {
            var result = new DisplayDataItemsControl();
            var starColumns = new List<DataGridColumn>();
            // A single column always gets star width in modal display, and horizontal scrolling is
            // turned off for it.
            bool isOneColumn = columns.Count() == 1;

            foreach (DataGridColumn column in columns)
            {
                if (column.Header == null &&
                    BindingOperations.IsDataBound(column, DataGridColumn.HeaderProperty) == false)
                {
                    // A column with no header and no header binding gets an empty header, so it
                    // never shows null.
                    column.Header = string.Empty;
                }
                // The resource context is copied from the kind before cloning, so the clone
                // carries localized text in that context.
                column.SetValue(LocalizedResourceManager.ResourceContextProperty, kind.GetValue(LocalizedResourceManager.ResourceContextProperty));
                LocalizedResourceManager.RefreshResourceStringFrom(column);
                DataGridColumn newColumn = UIElementUtils.CreateClone(column);

                // Appliquer une largeur "*" sur les colonnes fait que celles-ci s'ajustent dynamiquement à l'affichage des
                // "ComboBox" et de "ListView". Cependant cela pose problèmes à l'affichage des composants en modalité.
                // Car la zone de contenu des composants affichées en modalité s'ajuste à la taille des contenus
                // lorsque celle-ci est plus petite que le composant porteur de la modalité.
                // Donc en cas d'affichage en modalité on attribue une largeur concrète aux colonnes cloné, pour ensuite
                // lancer la bascule en "*" et ainsi permettre le retaillage des colonnes lors d'un scrolling de la liste.
                if (isModal)
                {
                    bool letsStar = false;
                    if (isOneColumn)
                    {
                        letsStar = true;
                        result.HorizontalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Disabled;
                    }
                    else if (newColumn.Width != null)
                    {
                        if (newColumn.Width.IsStar)
                        {
                            letsStar = true;
                        }
                    }

                    if (letsStar)
                    {
                        starColumns.Add(newColumn);
                        // The column starts at Auto width so that it first takes the width of its
                        // content; it switches to star once layout has run.
                        newColumn.Width = new DataGridLength(1, DataGridLengthUnitType.Auto);
                    }
                }
                IDisplayDataColumn displayColumn = newColumn as IDisplayDataColumn;
                if (displayColumn != null)
                {
                    // The display name comes from the source column's ColumnNameProperty, which
                    // may be null.
                    displayColumn.Name = (string)column.GetValue(UILookupKind.ColumnNameProperty);
                }

                result.Columns.Add(newColumn);
            }

            // Queued at Loaded priority so that the grid has a parent and actual sizes before it
            // is sized and the columns go back to star.
            Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(() =>
            {
                if (isModal)
                {
                    FrameworkElement parentControl = result.Parent as FrameworkElement;
                    if (parentControl != null)
                    {
                        result.Height = parentControl.ActualHeight;
                        result.Width = parentControl.ActualWidth;
                    }

                    foreach (DataGridColumn column in starColumns)
                    {
                        column.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
                    }
                }

            }), DispatcherPriority.Loaded);

            // Rights checks are turned off for the grid by setting its right type to Denied.
            result.SetValue(FunctionManager.OverrideRightTypeProperty, Lanlavik.Rights.RightType.Hidden);

            if (result.Columns.Any() == false)
            {
                // With no descriptor columns, the grid generates columns from the items.
                result.AutoGenerateColumns = true;
            }

            return result;
        }
    }
}
