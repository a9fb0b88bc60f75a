/*
 * Holds an item for a list property together with its index, alongside the property and list view
 * kept by the base class; both values are set once by the internal constructor.
 */
using System;

namespace Lanlavik.Windows.Data.PropertyDescription
{

    public class ListAddItemEventArgsBase<TEntityView> : ListPropertyEventArgs<TEntityView> where TEntityView : class
    {

        private readonly int _index;

        private readonly TEntityView _newItem;

        /// <summary>
        /// Being private, this constructor stops code outside the class from creating arguments
        /// without an item and index.
        /// </summary>
        private ListAddItemEventArgsBase()
        {
        }

        internal ListAddItemEventArgsBase(IListPropertyDescriptor<TEntityView> property, ListView<TEntityView> listView, TEntityView newItem, int index) : base(property, listView)
        {
            _newItem = newItem;
            _index = index;
        }

        public int Index
        {
            get { return _index; }
        }

        public TEntityView NewItem
        {
            get { return _newItem; }
        }
    }
}
