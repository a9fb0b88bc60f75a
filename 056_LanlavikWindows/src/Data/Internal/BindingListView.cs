/*
 * Adapts an inner list that implements IBindingList so WPF binding can use it through this
 * ListView. Binding, sorting, searching and change notification calls go straight to the inner
 * list. The adapter AddNew returns is an adapter from AdapterFactory rather than the raw entity.
 * When the inner list also implements IBindingListView, filtering and multi-column sorting go
 * through to it as well. CreateViewInternal wraps the whole object in a WPF
 * BindingListCollectionView, so WPF drives the inner list through these members.
 */
using System.Windows.Data;
using System.ComponentModel;
using System.Collections;

namespace Lanlavik.Windows.Data.Internal
{
    class BindingListView<TEntityView> : ListView<TEntityView>, IBindingList, IBindingListView where TEntityView : Lanlavik.Data.OwnedEditableObjectBase
    {
        /// <summary>
        /// Set only in Initialize, from the same inner list that the base class receives.
        /// </summary>
        System.ComponentModel.IBindingList _bindingList;
        /// <summary>
        /// Null when the inner list does not implement IBindingListView; the two Supports* getters
        /// below then report false.
        /// </summary>
        IBindingListView _blv;

        protected override void Initialize(System.Collections.IList innerList)
        {
            base.Initialize(innerList);

            // A direct cast, so Initialize throws if the inner list is not an IBindingList.
            _bindingList = (IBindingList)innerList;
            _bindingList.ListChanged += _bindingList_ListChanged;

            _blv = innerList as IBindingListView;
        }

        /// <summary>
        /// Re-raises the inner list's event with its own sender and arguments, so the indices in e
        /// refer to positions in the inner list.
        /// </summary>
        void _bindingList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (ListChanged != null)
            {
                ListChanged(sender, e);
            }
        }

        public void AddIndex(PropertyDescriptor property)
        {
            _bindingList.AddIndex(property);
        }

        /// <summary>
        /// Adds the entity on the inner list, then hands back its adapter in adding state.
        /// BeginEdit on this view runs before the adapter is switched to adding.
        /// </summary>
        public object AddNew()
        {
            object entity = _bindingList.AddNew();
            object view = AdapterFactory.GetAdapter(entity, this);
            this.BeginEdit();
            ((Lanlavik.Data.IUpdatableObjectInternal)view).TransformToAddingObject();
            return view;
        }

        public bool AllowEdit
        {
            get { return _bindingList.AllowEdit; }
        }

        public bool AllowNew
        {
            get { return _bindingList.AllowNew; }
        }

        public bool AllowRemove
        {
            get { return _bindingList.AllowRemove; }
        }

        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            _bindingList.ApplySort(property, direction);
        }

        public int Find(PropertyDescriptor property, object key)
        {
            return _bindingList.Find(property, key);
        }

        public bool IsSorted
        {
            get { return _bindingList.IsSorted; }
        }

        public event ListChangedEventHandler ListChanged;

        public void RemoveIndex(PropertyDescriptor property)
        {
            _bindingList.RemoveIndex(property);
        }

        public void RemoveSort()
        {
            _bindingList.RemoveSort();
        }

        public ListSortDirection SortDirection
        {
            get { return _bindingList.SortDirection; }
        }

        public PropertyDescriptor SortProperty
        {
            get { return _bindingList.SortProperty; }
        }

        public bool SupportsChangeNotification
        {
            get { return _bindingList.SupportsChangeNotification; }
        }

        public bool SupportsSearching
        {
            get { return _bindingList.SupportsSearching; }
        }

        public bool SupportsSorting
        {
            get { return _bindingList.SupportsSorting; }
        }

        public void ApplySort(ListSortDescriptionCollection sorts)
        {
            _blv.ApplySort(sorts);
        }

        public string Filter
        {
            get
            {
                return _blv.Filter;
            }
            set
            {
                _blv.Filter = value;
            }
        }

        public void RemoveFilter()
        {
            _blv.RemoveFilter();
        }

        public ListSortDescriptionCollection SortDescriptions
        {
            get { return _blv.SortDescriptions; }
        }

        public bool SupportsAdvancedSorting
        {
            get
            {
                if (_blv != null)
                    return _blv.SupportsAdvancedSorting;
                else
                    return false;
            }
        }

        public bool SupportsFiltering
        {
            get
            {
                if (_blv != null)
                    return _blv.SupportsFiltering;
                else 
                    return false;
            }
        }

        /// <summary>
        /// Gives WPF a BindingListCollectionView over this object, so the view's own add, sort and
        /// filter calls come back through the members above.
        /// </summary>
        internal protected override System.ComponentModel.ICollectionView CreateViewInternal()
        {
            return new BindingListCollectionView((IBindingList)this);
        }
    }
}
