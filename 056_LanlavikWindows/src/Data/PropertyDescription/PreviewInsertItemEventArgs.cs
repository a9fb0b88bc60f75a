/*
 * Adds an index to the preview-add arguments, which already carry the property, the list view and
 * the new item; the internal constructor limits creation to this assembly.
 */
using System;

namespace Lanlavik.Windows.Data.PropertyDescription
{

    public class PreviewInsertItemEventArgs<TEntityView> : ListPreviewAddItemEventArgsBase<TEntityView> where TEntityView : class
    {

        private readonly int _index;

        internal PreviewInsertItemEventArgs(IListPropertyDescriptor<TEntityView> property, ListView<TEntityView> listView, TEntityView newItem, int index) : base(property, listView, newItem)
        {
            _index = index;
        }

        public int Index
        {
            get { return _index; }
        }
    }
}
