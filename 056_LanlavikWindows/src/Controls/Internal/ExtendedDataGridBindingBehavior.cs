/*
 * Binding behavior for ExtendedDataGrid that extends the selector logic with a lazy-loading
 * refresh and with Tab routing into cells. When lazy loading is managed, attaching subscribes to
 * ItemsSourceChanged so that a new items source refreshes the lazy-loading properties. A Tab press
 * raised inside the grid's current cell is forwarded to the binding behavior of the element that
 * raised it, or to the cell itself. Only when nothing takes the key does the grid's own selector
 * handling run.
 */
using System;
using System.Windows.Input;
using System.Windows;
using Microsoft.Windows.Controls;

using Lanlavik.Windows.Media;

namespace Lanlavik.Windows.Controls.Internal
{
    internal class ExtendedDataGridBindingBehavior : SelectorBindingBehavior
    {
        protected override Type InternalGetType()
        {
            return typeof(ExtendedDataGrid);
        }

        protected override void OnAttach(FrameworkElement frameworkElement)
        {
            base.OnAttach(frameworkElement);

            // if lazy loading is managed we add a behavior to it
            if (FrameworkElementBindingBehavior.ShouldManagerLazyLoading(frameworkElement))
            {
                ExtendedDataGrid dataGrid = (ExtendedDataGrid)frameworkElement;
                dataGrid.ItemsSourceChanged += new DependencyPropertyChangedEventHandler(dataGrid_ItemsSourceChanged);
            }
        }

        /// <summary>
        /// Unsubscribes whether or not OnAttach subscribed, since the lazy-loading check is not
        /// repeated here.
        /// </summary>
        protected override void OnDetach(FrameworkElement frameworkElement)
        {
            base.OnDetach(frameworkElement);

            ExtendedDataGrid dataGrid = (ExtendedDataGrid)frameworkElement;
            dataGrid.ItemsSourceChanged -= new DependencyPropertyChangedEventHandler(dataGrid_ItemsSourceChanged); 
        }

        /// <summary>
        /// manage when the item source is updated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_ItemsSourceChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement senderControl = (FrameworkElement)sender;

            // in this case we update for each binding because that indicates that the itemsource is updated

            UpdatePropertiesOfLazyLoading(senderControl, true);
        }

        /// <summary>
        /// Entry point for the grid's Tab handling: it processes the key through the override
        /// below, then sets CancelRestore on UIFocusManager in every case.
        /// </summary>
        internal void ProcessPreviewTabKeyDown(ExtendedDataGrid dataGrid, KeyEventArgs e)
        {
            OnPreviewTabKeyDown(dataGrid, e);

            UIFocusManager.CancelRestore = true;
        }

        protected internal override void OnPreviewTabKeyDown(FrameworkElement frameworkElement, KeyEventArgs e)
        {
            ExtendedDataGrid dataGrid = (ExtendedDataGrid)frameworkElement;
            FrameworkElement originalElement = e.OriginalSource as FrameworkElement;
            bool edited = false;
            if (originalElement != null)
            {
                // The cell that holds the element which raised the key event; only the grid's
                // current cell gets special handling.
                DataGridCell cell = originalElement.GetParentByType<DataGridCell>();
                if (Object.Equals(dataGrid.CurrentCellContainerFromBase, cell))
                {
                    FrameworkElement element = originalElement.GetRealComponent();
                    ControlBindingBehavior behavior = BindingBehavior.GetBindingBehavior(element) as ControlBindingBehavior;
                    // The grid itself is excluded so that the key is not handed back to this
                    // behavior, which could re-enter this method.
                    if (behavior != null && !Object.Equals(element, frameworkElement))
                    {
                        behavior.OnPreviewTabKeyDown(element, e);
                        edited = true;
                    }
                    else if (behavior == null)
                    {
                        // When the element has no behavior, the key is forwarded only if the
                        // element is itself a DataGridCell.
                        edited = TryToDelegateTabToElement(element, e);
                    }
                }
            }
            // Any Tab that was not forwarded, for example one raised outside the current cell,
            // falls back to the standard selector handling.
            if (!edited)
            {
                base.OnPreviewTabKeyDown(frameworkElement, e);
            }
        }

        private static bool TryToDelegateTabToElement(FrameworkElement element, KeyEventArgs e)
        {
            DataGridCell cell = element as DataGridCell;

            return TryToDelegateTabToDataGridCell(cell, e);
        }

        private static bool TryToDelegateTabToDataGridCell(DataGridCell cell, KeyEventArgs e)
        {
            bool edited = false;
            if (cell != null)
            {
                DelegateTabToDataGridCell(cell, e);
                edited = true;
            }
            return edited;
        }

        private static void DelegateTabToDataGridCell(DataGridCell cell, KeyEventArgs e)
        {
            // The behavior is attached before the lookup; the result is cast directly to
            // ControlBindingBehavior and then receives the original key event.
            Internal.BindingBehaviorFactory.AttachBehavior(cell);
            // on repasse le tab à la cellule pour traitement
            ControlBindingBehavior bindingBehavior = (ControlBindingBehavior)BindingBehavior.GetBindingBehavior(cell);
            bindingBehavior.OnPreviewTabKeyDown(cell, e);
        }
    }
}
