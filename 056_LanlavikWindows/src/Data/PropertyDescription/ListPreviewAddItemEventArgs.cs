/*
 * Event argument types for adding an item to a list property. ListPreviewAddItemEventArgsBase
 * carries the new item alongside the property and list view held by ListPropertyEventArgs.
 * InsertItemEventArgs passes the property, list view, new item and an insertion index on to
 * ListAddItemEventArgsBase.
 */
namespace Lanlavik.Windows.Data.PropertyDescription
{
    public class ListPreviewAddItemEventArgsBase<TEntityView> : ListPropertyEventArgs<TEntityView> where TEntityView : class
    {
        private readonly TEntityView _newItem;

        /// <summary>
        /// Leaves NewItem null, and the base property and list view unset as well.
        /// </summary>
        protected ListPreviewAddItemEventArgsBase()
            : base()
        {

        }

        internal ListPreviewAddItemEventArgsBase( IListPropertyDescriptor<TEntityView> property, ListView<TEntityView> listView, TEntityView newItem )
            : base( property, listView )
        {
            _newItem = newItem;
        }

        public TEntityView NewItem
        {
            get { return _newItem; }
        }
    }

    public class InsertItemEventArgs<TEntityView> : ListAddItemEventArgsBase<TEntityView> where TEntityView : class
    {
        internal InsertItemEventArgs( IListPropertyDescriptor<TEntityView> property, ListView<TEntityView> listView, TEntityView newItem, int index )
            : base( property, listView, newItem, index )
        {
        }
    }
}
