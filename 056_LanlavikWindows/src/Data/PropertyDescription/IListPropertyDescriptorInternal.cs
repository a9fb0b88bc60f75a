/*
 * Declares the callbacks that a list property descriptor receives from a
 * ListView<TPropertyListEntityView>. They cover creation, selection, filtering, current-item
 * change, add, insert, delete, request messages, and grouping or sorting changes. It also brings
 * in the public list descriptor and the visibility and load-on-visible members. Each callback
 * takes the ListView as sender plus typed event arguments.
 */
using System.Collections.Generic;
using System.ComponentModel;

using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Transformer.Paml;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    ///   List PropertyDescriptor Interface for manipulate a property
    /// </summary>
    /// <typeparam name = "TPropertyListEntityView">Type of object in the list</typeparam>
    internal interface IListPropertyDescriptorInternal<TPropertyListEntityView> : IListPropertyDescriptor<TPropertyListEntityView>,
                                                                                  IInputPropertyDescriptor, IReadOnlyPropertyDescriptorInternal where TPropertyListEntityView : class
    {
        #region Methods
        void OnCreated(ListView<TPropertyListEntityView> sender, ListPropertyEventArgs<TPropertyListEntityView> e);

        void OnManageSelectedItems(ListView<TPropertyListEntityView> sender, SelectedItemsWeakEventArgs<TPropertyListEntityView> e);

        /// <summary>
        /// Unlike OnManageSelectedItems, this gets only base WeakEventArgs and answers with a bool
        /// rather than receiving typed selection arguments.
        /// </summary>
        bool IsManageSelectedItems(ListView<TPropertyListEntityView> sender, WeakEventArgs e);

        /// <summary>
        /// Filtering has only a preview callback here, with no matching follow-up member.
        /// </summary>
        void OnPreviewFilter(ListView<TPropertyListEntityView> sender, PreviewFilterEventArgs<TPropertyListEntityView> e);

        /// <summary>
        /// Current-item change is split into a preview and a follow-up call, each with its own
        /// argument type.
        /// </summary>
        void OnPreviewCurrentItemChange(ListView<TPropertyListEntityView> sender, PreviewCurrentItemChangeEventArgs<TPropertyListEntityView> e);

        void OnCurrentItemChange(ListView<TPropertyListEntityView> sender, CurrentItemChangeEventArgs<TPropertyListEntityView> e);

        void OnPreviewAddItem(ListView<TPropertyListEntityView> sender, PreviewAddItemEventArgs<TPropertyListEntityView> e);

        void OnAddItem(ListView<TPropertyListEntityView> sender, AddItemEventArgs<TPropertyListEntityView> e);

        void OnPreviewInsertItem(ListView<TPropertyListEntityView> sender, PreviewInsertItemEventArgs<TPropertyListEntityView> e);

        void OnInsertItem(ListView<TPropertyListEntityView> sender, InsertItemEventArgs<TPropertyListEntityView> e);

        /// <summary>
        /// Delete callbacks are named for several items, while add and insert are named for one.
        /// </summary>
        void OnPreviewDeleteItems(ListView<TPropertyListEntityView> sender, PreviewDeleteItemsEventArgs<TPropertyListEntityView> e);

        void OnDeleteItems(ListView<TPropertyListEntityView> sender, DeleteItemsEventArgs<TPropertyListEntityView> e);
        /// <summary>
        /// The delete and cancel request-message callbacks have no Preview counterpart.
        /// </summary>
        void OnDeleteRequestMessage(ListView<TPropertyListEntityView> sender, DeleteRequestMessageEventArgs<TPropertyListEntityView> e);
        void OnCancelRequestMessage(ListView<TPropertyListEntityView> sender, CancelRequestMessageEventArgs<TPropertyListEntityView> e);

        /// <summary>
        /// Group and sort changes share the
        /// NotifyCollectionChangedEventArgs&lt;TPropertyListEntityView&gt; type, so a handler tells
        /// them apart only by which method is called.
        /// </summary>
        void OnGroupDescriptionsChanged(ListView<TPropertyListEntityView> sender, NotifyCollectionChangedEventArgs<TPropertyListEntityView> e);

        void OnSortDescriptionsChanged(ListView<TPropertyListEntityView> sender, NotifyCollectionChangedEventArgs<TPropertyListEntityView> e);

        #endregion
    }
}
