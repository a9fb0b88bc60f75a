/*
 * Describes a DynamicEntity property that holds a list of other dynamic entities, each shown
 * through a DynamicView. Every list event it receives is passed with its original sender and
 * arguments to DynamicView.ListsProperty. These include current-item, add, insert and delete
 * previews and results, filtering, sorting, grouping, selection, request messages and visible
 * loading. Each call goes through a cast to the internal interface, so the interface's
 * implementation of each member is the one called. The visible-load flag is read from that same
 * object, so this class keeps no event logic or state of its own, and every instance routes to one
 * shared descriptor.
 */
using System.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.MetaData;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Represents a list dynamic entity property.
    /// </summary>
    /// <seealso cref="DynamicEntity"/>
    public sealed class DynamicEntityListProperty : EntityListProperty<DynamicEntity, DynamicView,DynamicEntity, DynamicView>,
        IListPropertyDescriptorInternal<DynamicView>,
        IReadOnlyPropertyDescriptorInternal,
        IDynamicPropertyDescriptor
    {
        /// <summary>
        /// Only the name is taken from propertyInfo, and nothing else from it is kept here. Apart
        /// from the name, two instances differ in nothing this class controls, since both defer to
        /// DynamicView.ListsProperty. The constructor is internal, so only code in this assembly
        /// can create one. A null propertyInfo fails when its Name is read for the base call.
        /// </summary>
        internal DynamicEntityListProperty(DynamicEntityPropertyInfo propertyInfo)
            : base(propertyInfo.Name)
        {
        }

        #region Events

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnCurrentItemChange(
            Data.ListView<DynamicView> sender, 
            CurrentItemChangeEventArgs<DynamicView> e)
        {
            ((IListPropertyDescriptorInternal<DynamicView>)DynamicView.ListsProperty).OnCurrentItemChange(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnPreviewCurrentItemChange(
            Data.ListView<DynamicView> sender,
            PreviewCurrentItemChangeEventArgs<DynamicView> e)
        {
            ((IListPropertyDescriptorInternal<DynamicView>)DynamicView.ListsProperty).OnPreviewCurrentItemChange(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnPreviewAddItem(
            Data.ListView<DynamicView> sender, 
            PreviewAddItemEventArgs<DynamicView> e)
        {
            ((IListPropertyDescriptorInternal<DynamicView>)DynamicView.ListsProperty).OnPreviewAddItem(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnAddItem(
            Data.ListView<DynamicView> sender, 
            AddItemEventArgs<DynamicView> e)
        {
            ((IListPropertyDescriptorInternal<DynamicView>)DynamicView.ListsProperty).OnAddItem(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnPreviewInsertItem(
            Data.ListView<DynamicView> sender, 
            PreviewInsertItemEventArgs<DynamicView> e)
        {
            ((IListPropertyDescriptorInternal<DynamicView>)DynamicView.ListsProperty).OnPreviewInsertItem(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnInsertItem(
            Data.ListView<DynamicView> sender, 
            InsertItemEventArgs<DynamicView> e)
        {
            ((IListPropertyDescriptorInternal<DynamicView>)DynamicView.ListsProperty).OnInsertItem(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnPreviewDeleteItems(
            Data.ListView<DynamicView> sender, 
            PreviewDeleteItemsEventArgs<DynamicView> e)
        {
            ((IListPropertyDescriptorInternal<DynamicView>)DynamicView.ListsProperty).OnPreviewDeleteItems(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnDeleteItems(
            Data.ListView<DynamicView> sender, 
            DeleteItemsEventArgs<DynamicView> e)
        {
            ((IListPropertyDescriptorInternal<DynamicView>)DynamicView.ListsProperty).OnDeleteItems(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnCancelRequestMessage(
            Data.ListView<DynamicView> sender, 
            CancelRequestMessageEventArgs<DynamicView> e)
        {
            ((IListPropertyDescriptorInternal<DynamicView>)DynamicView.ListsProperty).OnCancelRequestMessage(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void IListPropertyDescriptorInternal<DynamicView>.OnCreated(
            Data.ListView<DynamicView> sender, 
            ListPropertyEventArgs<DynamicView> e)
        {
            ((IListPropertyDescriptorInternal<DynamicView>)DynamicView.ListsProperty).OnCreated(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnDeleteRequestMessage(
            Data.ListView<DynamicView> sender, 
            DeleteRequestMessageEventArgs<DynamicView> e)
        {
            ((IListPropertyDescriptorInternal<DynamicView>)DynamicView.ListsProperty).OnDeleteRequestMessage(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void IReadOnlyPropertyDescriptorInternal.OnLoadingValueOnVisible(object sender, Lanlavik.ComponentModel.WeakEventArgs e)
        {
            ((IReadOnlyPropertyDescriptorInternal)DynamicView.ListsProperty).OnLoadingValueOnVisible(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IReadOnlyPropertyDescriptorInternal.IsLoadingValueOnVisible
        {
            // The flag is read on every access rather than cached, so every dynamic list property
            // sees a change in the shared descriptor's state at once. It pairs with the explicit
            // OnLoadingValueOnVisible above. A caller holding this object as
            // IReadOnlyPropertyDescriptorInternal gets both the flag and the handler from
            // DynamicView.ListsProperty. Whether and how a list loads when it becomes visible is
            // therefore decided in one place for all such properties.
            get
            {
                // The visible-load state and the load event are taken from
                // DynamicView.ListsProperty, like the other list events.
                return ((IReadOnlyPropertyDescriptorInternal)DynamicView.ListsProperty).IsLoadingValueOnVisible;
            }
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnGroupDescriptionsChanged(
            Data.ListView<DynamicView> sender, 
            NotifyCollectionChangedEventArgs<DynamicView> e)
        {
            ((IListPropertyDescriptorInternal<DynamicView>)DynamicView.ListsProperty).OnGroupDescriptionsChanged(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void IListPropertyDescriptorInternal<DynamicView>.OnManageSelectedItems(
            Data.ListView<DynamicView> sender,
            SelectedItemsWeakEventArgs<DynamicView> e)
        {
            ((IListPropertyDescriptorInternal<DynamicView>)DynamicView.ListsProperty).OnManageSelectedItems(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnPreviewFilter(
            Data.ListView<DynamicView> sender, 
            PreviewFilterEventArgs<DynamicView> e)
        {
            ((IListPropertyDescriptorInternal<DynamicView>)DynamicView.ListsProperty).OnPreviewFilter(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnSortDescriptionsChanged(
            Data.ListView<DynamicView> sender,
            NotifyCollectionChangedEventArgs<DynamicView> e)
        {
            ((IListPropertyDescriptorInternal<DynamicView>)DynamicView.ListsProperty).OnSortDescriptionsChanged(sender, e);
        }

        #endregion Events

    }
}
