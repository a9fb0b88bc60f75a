/*
 * Base event arguments for list properties, pairing the property descriptor that raised an event
 * with the list view concerned. The primitive-list variant also keeps the ListPrimitive and takes
 * its list view from that list's PrimitiveViews.
 */
using Lanlavik.ComponentModel;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    public class ListPropertyEventArgs<TEntityView> : WeakEventArgs where TEntityView : class
    {
        private readonly IListPropertyDescriptor<TEntityView> _property;
        private ListView<TEntityView> _listView;

        protected ListPropertyEventArgs()
        {
        }

        internal ListPropertyEventArgs( IListPropertyDescriptor<TEntityView> property, ListView<TEntityView> listView )
        {
            _property = property;
            _listView = listView;
        }

        public IListPropertyDescriptor<TEntityView> Property
        {
            get { return _property; }
        }

        public ListView<TEntityView> ListView
        {
            get { return _listView; }
            // The internal setter lets code in this assembly point the arguments at another list
            // view after construction.
            internal set { _listView = value; }
        }
    }

    public abstract class ListPrimitivePropertyEventArgs<TPrimitive> : ListPropertyEventArgs<PrimitiveView<TPrimitive>>
    {
        private ListPrimitive<TPrimitive> _listPrimitive;

        /// <summary>
        /// Private, so derived types must use the internal constructor that takes a property and a
        /// list.
        /// </summary>
        private ListPrimitivePropertyEventArgs()
            : base()
        {

        }

        /// <summary>
        /// A null listPrimitive gives a null ListView as well as a null ListPrimitive.
        /// </summary>
        internal ListPrimitivePropertyEventArgs( IListPropertyDescriptor<PrimitiveView<TPrimitive>> property, ListPrimitive<TPrimitive> listPrimitive )
            : base( property, listPrimitive != null ? listPrimitive.PrimitiveViews : null )
        {
            _listPrimitive = listPrimitive;
        }

        public ListPrimitive<TPrimitive> ListPrimitive
        {
            get { return _listPrimitive; }
            internal set { _listPrimitive = value; }
        }
    }
}
