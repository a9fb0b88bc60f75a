/*
 * Describes a DynamicEntity property that holds a list of primitive values and is named after a
 * DynamicEntityPropertyInfo. It does not handle its own list events. Each event override, and each
 * explicitly implemented interface hook, passes its sender and event arguments unchanged to the
 * matching member of DynamicView.ListsPrimitiveProperty. As a result, one descriptor reached
 * through the DynamicView type receives the events of every dynamic primitive list property. The
 * class declares no fields, so adding, deleting, inserting, filtering, sorting, grouping and
 * visible loading behave however that shared descriptor handles the given sender and arguments.
 */
using System;
using System.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.MetaData;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Represents a primitive list dynamic entity property.
    /// </summary>
    /// <typeparam name="TPrimitive">The native type of primitive</typeparam>
    /// <seealso cref="DynamicEntity"/>
    public class DynamicEntityListPrimitiveProperty<TPrimitive> :
        EntityListPrimitiveProperty<DynamicEntity, DynamicView, TPrimitive>,
        IListPropertyDescriptorInternal<PrimitiveView<TPrimitive>>,
        IReadOnlyPropertyDescriptorInternal,
        IDynamicPropertyDescriptor
    {

        /// <summary>
        /// Initializes a new instance of <see cref="DynamicEntityListPrimitiveProperty{TPrimitive}"/>.
        /// </summary>
        /// <param name="propertyInfo">The <see cref="DynamicEntityPropertyInfo"/> for the property</param>
        /// <exception cref="ArgumentNullException">propertyInfo is null</exception>
        public DynamicEntityListPrimitiveProperty(DynamicEntityPropertyInfo propertyInfo)
            :base(propertyInfo.Name)
        {
            if (propertyInfo == null)
                throw new ArgumentNullException("propertyInfo");
        }

        #region Events

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnCurrentItemChange(
            Data.ListView<PrimitiveView<TPrimitive>> sender, 
            CurrentItemChangeEventArgs<PrimitiveView<TPrimitive>> e)
        {
            // The original sender is passed on. Because many properties forward to the same
            // descriptor, the sender is what lets it tell which list view raised the current-item
            // change.
            DynamicView.ListsPrimitiveProperty.OnCurrentItemChange(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnPreviewCurrentItemChange(
            Data.ListView<PrimitiveView<TPrimitive>> sender,
            PreviewCurrentItemChangeEventArgs<PrimitiveView<TPrimitive>> e)
        {
            // The preview half of a current-item change reaches the same shared descriptor as the
            // change itself, so both steps are seen by one object.
            DynamicView.ListsPrimitiveProperty.OnPreviewCurrentItemChange(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnPreviewAddItem(
            Data.ListView<PrimitiveView<TPrimitive>> sender, 
            PreviewAddItemEventArgs<PrimitiveView<TPrimitive>> e)
        {
            // Runs before an item is added to the primitive list. The whole decision is left to
            // DynamicView.ListsPrimitiveProperty.
            DynamicView.ListsPrimitiveProperty.OnPreviewAddItem(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnAddItem(
            Data.ListView<PrimitiveView<TPrimitive>> sender, 
            AddItemEventArgs<PrimitiveView<TPrimitive>> e)
        {
            // Counterpart of OnPreviewAddItem, raised for the add itself. Both halves go to the
            // same shared descriptor.
            DynamicView.ListsPrimitiveProperty.OnAddItem(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnPreviewDeleteItems(
            Data.ListView<PrimitiveView<TPrimitive>> sender, 
            PreviewDeleteItemsEventArgs<PrimitiveView<TPrimitive>> e)
        {
            // Deletion is split the same way as adding: this preview hook and OnDeleteItems below
            // both forward to the shared descriptor.
            DynamicView.ListsPrimitiveProperty.OnPreviewDeleteItems(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnDeleteItems(
            Data.ListView<PrimitiveView<TPrimitive>> sender, 
            DeleteItemsEventArgs<PrimitiveView<TPrimitive>> e)
        {
            // Forwards the completed deletion of the items described by e.
            DynamicView.ListsPrimitiveProperty.OnDeleteItems(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnPreviewInsertItem(
            Data.ListView<PrimitiveView<TPrimitive>> sender, 
            PreviewInsertItemEventArgs<PrimitiveView<TPrimitive>> e)
        {
            ((IListPropertyDescriptorInternal<PrimitiveView<TPrimitive>>)DynamicView.ListsPrimitiveProperty).OnPreviewInsertItem(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnInsertItem(
            Data.ListView<PrimitiveView<TPrimitive>> sender, 
            InsertItemEventArgs<PrimitiveView<TPrimitive>> e)
        {
            // Forwards the insertion of a single item at a position in the list.
            DynamicView.ListsPrimitiveProperty.OnInsertItem(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnPreviewFilter(
            Data.ListView<PrimitiveView<TPrimitive>> sender, 
            PreviewFilterEventArgs<PrimitiveView<TPrimitive>> e)
        {
            // No filter logic runs here. Filtering for this property is whatever the shared
            // descriptor decides for the given sender and arguments.
            DynamicView.ListsPrimitiveProperty.OnPreviewFilter(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void IReadOnlyPropertyDescriptorInternal.OnLoadingValueOnVisible(object sender, Lanlavik.ComponentModel.WeakEventArgs e)
        {
            ((IReadOnlyPropertyDescriptorInternal)DynamicView.ListsPrimitiveProperty).OnLoadingValueOnVisible(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnCancelRequestMessage(
            Data.ListView<PrimitiveView<TPrimitive>> sender, 
            CancelRequestMessageEventArgs<PrimitiveView<TPrimitive>> e)
        {
            // Cancel-request messages from the list view are forwarded unchanged.
            DynamicView.ListsPrimitiveProperty.OnCancelRequestMessage(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void IListPropertyDescriptorInternal<PrimitiveView<TPrimitive>>.OnCreated(
            Data.ListView<PrimitiveView<TPrimitive>> sender, 
            ListPropertyEventArgs<PrimitiveView<TPrimitive>> e)
        {
            // Creation of the list view is reported to the shared descriptor. This is an explicit
            // interface member, so it can be reached only through IListPropertyDescriptorInternal.
            DynamicView.ListsPrimitiveProperty.OnCreated(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnDeleteRequestMessage(
            Data.ListView<PrimitiveView<TPrimitive>> sender, 
            DeleteRequestMessageEventArgs<PrimitiveView<TPrimitive>> e)
        {
            // Delete-request messages are forwarded the same way as the cancel-request ones above.
            DynamicView.ListsPrimitiveProperty.OnDeleteRequestMessage(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnGroupDescriptionsChanged(
            Data.ListView<PrimitiveView<TPrimitive>> sender, 
            NotifyCollectionChangedEventArgs<PrimitiveView<TPrimitive>> e)
        {
            // Changes to the list view's group descriptions are passed on, so grouping is handled
            // by the shared descriptor.
            DynamicView.ListsPrimitiveProperty.OnGroupDescriptionsChanged(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void IListPropertyDescriptorInternal<PrimitiveView<TPrimitive>>.OnManageSelectedItems(
            Data.ListView<PrimitiveView<TPrimitive>> sender,
            SelectedItemsWeakEventArgs<PrimitiveView<TPrimitive>> e)
        {
            // Selected-item management is another explicit interface member. It forwards its weak
            // event arguments unchanged.
            DynamicView.ListsPrimitiveProperty.OnManageSelectedItems(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal override void OnSortDescriptionsChanged(
            Data.ListView<PrimitiveView<TPrimitive>> sender,
            NotifyCollectionChangedEventArgs<PrimitiveView<TPrimitive>> e)
        {
            // Sort description changes are forwarded the same way as group description changes.
            DynamicView.ListsPrimitiveProperty.OnSortDescriptionsChanged(sender, e);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed override void OnItemChanging(
            ListPrimitiveView<TPrimitive> sender,
            UpdatablePropertyChangingEventArgs<PrimitiveEntity<TPrimitive>, PrimitiveView<TPrimitive>, TPrimitive> eventArgs)
        {
            // The four item-change hooks below are sealed, so a subclass of this non-sealed class
            // cannot route them away from the shared descriptor. This hook runs before the value
            // of a single primitive item changes.
            DynamicView.ListsPrimitiveProperty.OnItemChanging(sender, eventArgs);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed override void OnItemChanged(
            ListPrimitiveView<TPrimitive> sender,
            UpdatablePropertyChangedEventArgs<PrimitiveEntity<TPrimitive>, PrimitiveView<TPrimitive>, TPrimitive> eventArgs)
        {
            // Runs after a single item's value has changed, pairing with OnItemChanging.
            DynamicView.ListsPrimitiveProperty.OnItemChanged(sender, eventArgs);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed override void OnItemsChanging(
            object sender, 
            PrimitiveItemsChangingEventArgs<TPrimitive> eventArgs)
        {
            // Unlike the per-item hooks, the sender here is typed only as object, and it is passed
            // on as is.
            DynamicView.ListsPrimitiveProperty.OnItemsChanging(sender, eventArgs);
        }

        /// <inheritdoc/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed override void OnItemsChanged(
            object sender,
            PrimitiveItemsChangedEventArgs<TPrimitive> eventArgs)
        {
            // Completion counterpart of OnItemsChanging, forwarded with the same untyped sender.
            DynamicView.ListsPrimitiveProperty.OnItemsChanged(sender, eventArgs);
        }
        #endregion Events
    }
}
