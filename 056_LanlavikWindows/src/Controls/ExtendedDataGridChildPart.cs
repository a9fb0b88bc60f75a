/*
 * Runs a data grid as a child part of a master grid. Its expand-all and collapse-all group
 * commands are passed on to the master grid. Its ActionsOnGroupsRightType is bound to the master's
 * value, and its width can be bound so that it follows the master's viewport and columns. When it
 * loads, it finds its rows presenter and marks that presenter's bring-into-view requests as
 * handled. It also turns off mouse-wheel handling in its own scroll viewer, so the wheel is not
 * consumed there.
 */
using System;
using System.Text;
using Microsoft.Windows.Controls;
using Lanlavik.Windows.Input;
using Microsoft.Windows.Controls.Primitives;
using System.Windows.Data;
using Lanlavik.Windows.Media;
using System.Windows;
using Action = Lanlavik.Windows.Input.Action;

namespace Lanlavik.Windows.Controls
{
	public class ExtendedDataGridChildPart : ExtendedDataGrid
    {
        DataGridRowsPresenter _rowsPresenter;

        /// <summary>
        /// Unhooks the old presenter before hooking the new one, so a replaced presenter no longer
        /// has its requests suppressed and none is hooked twice.
        /// </summary>
        private DataGridRowsPresenter RowsPresenter
        {
            set
            {
                if (_rowsPresenter != null)
                    _rowsPresenter.RequestBringIntoView -= _rowsPresenter_RequestBringIntoView;

                _rowsPresenter = value;

                if (_rowsPresenter != null)
                    _rowsPresenter.RequestBringIntoView += _rowsPresenter_RequestBringIntoView;
            }
        }

        void _rowsPresenter_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Marking the request handled stops it from bubbling, so ancestor scroll viewers do
            // not scroll to bring a row into view.
            e.Handled = true;
        }

        public ExtendedDataGridChildPart()
		{
            this.Loaded += ExtendedDataGridChildPart_Loaded;

            // Keeps this grid's right type for group actions equal to the master grid's value; the
            // context actions built below bind to it.
            Binding bindingActionsOnGroupsRightType = new Binding(ActionsOnGroupsRightTypeProperty.Name) { Source = this.MasterDataGridObject };
            BindingOperations.SetBinding(this, ActionsOnGroupsRightTypeProperty, bindingActionsOnGroupsRightType);
        }

        void ExtendedDataGridChildPart_Loaded(object sender, RoutedEventArgs e)
        {
            // Looked up on Loaded because the template part exists only after the template has
            // been applied.
            this.RowsPresenter = ExtendedVisualTreeHelper.GetChildByName<DataGridRowsPresenter>(this, "PART_RowsPresenter");
            // The cast requires the template's scroll viewer to be an ExtendedScrollViewer.
            if (this.InternalScrollViewer != null)
            {
                ((ExtendedScrollViewer)this.InternalScrollViewer).HandlesMouseWheel = false;
            }
        }

		/// <summary>
		/// Group commands are passed to the master grid, so the master decides both whether a
		/// command can run and what it does.
		/// </summary>
		internal override bool CollapseAllGroupsCommand_CanExecute(object parameter)
		{
			return this.MasterDataGridObject.CollapseAllGroupsCommand_CanExecute(parameter);
		}

		internal override void CollapseAllGroupsCommand_Execute(object parameter)
		{
			this.MasterDataGridObject.CollapseAllGroupsCommand_Execute(parameter);
		}

		internal override bool ExpandAllGroupsCommand_CanExecute(object parameter)
		{
			return this.MasterDataGridObject.ExpandAllGroupsCommand_CanExecute(parameter);
		}

		internal override void ExpandAllGroupsCommand_Execute(object parameter)
		{
			this.MasterDataGridObject.ExpandAllGroupsCommand_Execute(parameter);
		}

        internal override void BuildContextualActionsOfMyOwn()
        {
            Action expandAllGroups;
            Action collapseAllGroups;

            // The expand action's right type comes from a converter that combines this grid's
            // right type with the master's CanOpenAllGroups. The collapse action below uses the
            // right type alone.
            expandAllGroups = new Action() { Header = FrameworkResources.Instance.GetString("Controls.ExpandAllGroups"), Command = this.ExpandAllGroupsCommand, Uid = "x_iActionDG_1" };
            MultiBinding multiBinding = new MultiBinding();
            multiBinding.Converter = new ExtendedDataGridOpenAllGroupsConverter();
            Binding binding = new Binding(ActionsOnGroupsRightTypeProperty.Name) { Source = this };
            multiBinding.Bindings.Add(binding);
            binding = new Binding("CanOpenAllGroups") { Source = this.MasterDataGridObject };
            multiBinding.Bindings.Add(binding);
            BindingOperations.SetBinding(expandAllGroups, Rights.FunctionManager.OverrideRightTypeProperty, multiBinding);
            this._contextMenuInternal.Items.Add(expandAllGroups);

            collapseAllGroups = new Action() { Header = FrameworkResources.Instance.GetString("Controls.CollapseAllGroups"), Command = this.CollapseAllGroupsCommand, Uid = "x_iActionDG_2" };
            binding = new Binding(ActionsOnGroupsRightTypeProperty.Name) { Source = this };
            BindingOperations.SetBinding(collapseAllGroups, Rights.FunctionManager.OverrideRightTypeProperty, binding);
            this._contextMenuInternal.Items.Add(collapseAllGroups);
        }

		/// <summary>
		/// Left empty so that columns added to this child part get no per-column rights update
		/// here.
		/// </summary>
		protected override void UpdateRightsOnAddedColumn(DataGridColumn column)
		{
		}

        /// <summary>
        /// Le ExtendedDataGridRowHeader acceptant comme propriété WidthRow, il est nécessaire d'écouter les changements de largeur des colonnes de la masterDataGrid.
        /// </summary>
        internal void SetWidthMultiBindingToSynchronizeWithOwnerWidth()
        {
            // The converter receives the master grid as its parameter, along with the viewport
            // width, the scrollable width, and for each master column its actual width, visibility
            // and the column itself. A change in any of these recomputes this grid's width.
            MultiBinding multiBinding = new MultiBinding() 
            {
                Converter = new ExtendedDataGridSynchronizationHeaderOrFooterWidthConverter(),
                ConverterParameter = this.MasterDataGridObject
            };

            multiBinding.Bindings.Add(new Binding("ViewportWidth") { Source = this.MasterDataGridObject.InternalScrollViewer });
            multiBinding.Bindings.Add(new Binding("ScrollableWidth") { Source = this.MasterDataGridObject.InternalScrollHost }); 

            // Columns are enumerated once, so master columns added later join the binding only if
            // this method runs again.
            foreach (DataGridColumn column in this.MasterDataGridObject.Columns)
            {
                multiBinding.Bindings.Add(new Binding() { Source = column, Path = new PropertyPath(DataGridColumn.ActualWidthProperty) });
                multiBinding.Bindings.Add(new Binding() { Source = column, Path = new PropertyPath(DataGridColumn.VisibilityProperty) });
                multiBinding.Bindings.Add(new Binding() { Source = column });
            }

            BindingOperations.SetBinding(this, FrameworkElement.WidthProperty, multiBinding);
        }
	}
}
