/*
 * Group view models act as the data context of a ListView group template.
 * IGroupEntityView.Initialize ties a view to its list view, its CollectionViewGroup, its criteria
 * path, an optional entity and a column. Load and UnLoad attach and detach the two event handlers.
 * Those handlers turn collection changes and group-modified events into property change
 * notifications for item lists, counts and total paths. Totals are read from the list view's
 * DataTotal using the group's criteria. RecursiveGroupEnumerator walks nested groups depth first
 * and yields the items of bottom-level groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Windows;
using System.Collections.ObjectModel;
using System.Collections;
using Lanlavik.Data;
using Lanlavik.Data.Totalization;
using Lanlavik.Data.Totalization.Internal;
using System.Collections.Specialized;
using System.Globalization;


namespace Lanlavik.Windows.Data
{
  /// <summary>
  /// Base class implementing IGroupEntityView and being a DataTemplate's data context for ListView's groups 
  /// </summary>
  public class GroupEntityViewBase<T> : EntityViewBase<T>, IGroupEntityView, IDataTotalParametersProvider where T : class
  {
    #region Constructors

    public GroupEntityViewBase()
    {
     
    }

    #endregion

    #region IGroupEntityView implementation

    /// <summary>
    /// Only the parts that differ from the current state are rewired, so the same view can be
    /// re-initialized for another group. Criteria, entity and column are taken on every call.
    /// </summary>
    void IGroupEntityView.Initialize(IListViewInternal listView, CollectionViewGroup internalCollection, IList<object> criterias, object entity, IConvertedValueColumn column)
    {
      if (_listView != listView)
      {
        _listView = listView;

        if(_listView != null)
        {
          _listView.ListViewGroupModified += new EventHandler<ListViewGroupModifiedEventArgs>(_listView_ListViewGroupModified);
        }

        // An owner is adopted from the list view only when none is set yet and the list view's
        // owner is an OwnedEditableObjectBase; the owner property name comes with it.
        if (Owner == null && _listView != null)
        {
          var ownedListView = _listView.Owner as OwnedEditableObjectBase;
          if (ownedListView != null)
          {
            SetOwner(ownedListView);
            SetOwnerPropertyName(_listView.OwnerPropertyName);
          }
        }       
      }

      // The handler is removed before the field is replaced because Items reads
      // _internalCollection; after the assignment it would point at the new group's items.
      if (_internalCollection != internalCollection)
      {
        if(_internalCollection != null)
        {
          ((INotifyCollectionChanged)Items).CollectionChanged -= new NotifyCollectionChangedEventHandler(GroupEntityViewBase_CollectionChanged);
        }
          
        _internalCollection = internalCollection;

        RaisePropertyChanged(InternalCollectionPropertyName);
        RaisePropertyChanged(ItemsPropertyName);

        if(_internalCollection != null)
        {
          ((INotifyCollectionChanged)Items).CollectionChanged += new NotifyCollectionChangedEventHandler(GroupEntityViewBase_CollectionChanged);
        }
      }

      // The field is written directly, so the notifications raised by the Criterias setter for
      // Criterias, GroupName and ConvertedGroupName are not raised here.
      _criterias = criterias;
      
      if (entity != null)
      {
        InitializeEntity(entity);
      }

      Column = column;

      AfterInitialize();
    }

    /// <summary>
    /// Load and UnLoad attach and detach the same two handlers, so each Load must be paired with an
    /// UnLoad to keep the subscriptions balanced.
    /// </summary>
    void IGroupEntityView.Load()
    {
      if (_listView != null)
      {
        _listView.ListViewGroupModified += new EventHandler<ListViewGroupModifiedEventArgs>(_listView_ListViewGroupModified);
      }

      if (_internalCollection != null)
      {
        ((INotifyCollectionChanged)Items).CollectionChanged += new NotifyCollectionChangedEventHandler(GroupEntityViewBase_CollectionChanged);
      }
    }

    void IGroupEntityView.UnLoad()
    {
      if (_listView != null)
      {
        _listView.ListViewGroupModified -= new EventHandler<ListViewGroupModifiedEventArgs>(_listView_ListViewGroupModified);
      }

      if (_internalCollection != null)
      {
        ((INotifyCollectionChanged)Items).CollectionChanged -= new NotifyCollectionChangedEventHandler(GroupEntityViewBase_CollectionChanged);
      }
    }
    #endregion

    protected virtual void AfterInitialize()
    {
    }

    #region Properties

    internal IListViewInternal InternalListView
    {
      get
      {
        return _listView;
      }
    }

    /// <summary>
    /// The last criterion is the key of the deepest level: criteria ["Europe", "North"] give
    /// "North". A null or empty list gives null.
    /// </summary>
    public object GroupName
    {
      get
      {
        if(_criterias != null && _criterias.Count > 0)
        {
          return _criterias[_criterias.Count - 1];
        }

        return null;
      }
    }

    public IList<object> Criterias
    {
      get 
      { 
        return _criterias; 
      }
      protected set
      {
        if (_criterias != value)
        {
          _criterias = value;
          RaisePropertyChanged(CriteriasPropertyName);
          RaisePropertyChanged(GroupNamePropertyName);
          RaisePropertyChanged(ConvertedGroupNamePropertyName);
        }
      }
    }

    /// <summary>
    /// Get the current DataTotal 
    /// </summary>
    public DataTotalBase DataTotal
    {
      get
      {
        // DataTotal is null unless the list view reports that it has one, and so is
        // DataTotalSelectedItems.
        if (InternalListView != null && InternalListView.HasDataTotal)
        {
          return InternalListView.DataTotal;
        }

        return null;
      }
    }


    /// <summary>
    /// Get the current DataTotal linked to SelectedItems for this list
    /// </summary>
    public DataTotalBase DataTotalSelectedItems
    {
      get
      {
        if (InternalListView != null && InternalListView.HasDataTotalSelectedItems)
        {
          return InternalListView.DataTotalSelectedItems;
        }

        return null;
      }
    }



    public ReadOnlyObservableCollection<object> Items
    {
      get
      {
        if (InternalCollection != null)
        {
          // The cast uses as, so a group whose Items is not a ReadOnlyObservableCollection yields
          // null here even though InternalCollection exists.
          return InternalCollection.Items as ReadOnlyObservableCollection<object>;
        }

        return null;
      }
    }

    public CollectionViewGroup InternalCollection
    {
      get
      {
        return _internalCollection;
      }
    }

    /// <summary>
    /// Each read creates a fresh enumerator. A binding that reads the property again after a
    /// RecursiveItems notification therefore restarts from the first item.
    /// </summary>
    public RecursiveGroupEnumerator RecursiveItems
    {
      get
      {
        return new RecursiveGroupEnumerator(InternalCollection);
      }
    }

    /// <summary>
    /// CollectionViewGroup.ItemCount counts items in the whole subtree, whereas ItemsCount below
    /// counts only direct children, which may be subgroups.
    /// </summary>
    public int RecursiveItemsCount
    {
      get
      {
        if(InternalCollection != null)
        {
          return InternalCollection.ItemCount;
        }

        return 0;
      }
    }

    public int ItemsCount
    {
      get
      {
        if (InternalCollection != null)
        {
          return InternalCollection.Items.Count;
        }

        return 0;
      }
    }


    internal IConvertedValueColumn Column
    {
      get
      {
        if (_columnReference != null)
        {
          return _columnReference.Target as IConvertedValueColumn;
        }
        else
        {
          return null;
        }
      }

      // The column is held through a weak reference, so this view does not keep it alive; once it
      // is collected, Column returns null and ConvertedGroupName gets a null column.
      private set
      {
        if (value == null)
        {
          _columnReference = null;
        }
        else
        {
          if (_columnReference == null || _columnReference.Target != value)
          {
            _columnReference = new WeakReference(value);
          }
        }
      }
    }


    /// <summary>
    /// Get the representation of the GroupName for the current level using the column converter
    /// </summary>
    public string ConvertedGroupName
    {
      get 
      {
        return GroupNameHelper.GetGroupLabel(InternalCollection, Column, CultureInfo.CurrentUICulture);
      }
    }

    #endregion

    /// <summary>
    /// Any change to the direct items can change the recursive view too, so all four item-related
    /// properties are refreshed together.
    /// </summary>
    private void GroupEntityViewBase_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      RaisePropertyChanged(ItemsPropertyName);
      RaisePropertyChanged(ItemsCountPropertyName);
      RaisePropertyChanged(RecursiveItemsPropertyName);
      RaisePropertyChanged(RecursiveItemsCountPropertyName);
    }

    /// <summary>
    /// Events for every group of the list view arrive here, so only those for this view's own
    /// CollectionViewGroup are handled.
    /// </summary>
    private void _listView_ListViewGroupModified(object sender, ListViewGroupModifiedEventArgs e)
    {
      if (e.CollectionViewGroup == InternalCollection)
      {
        if (e.Action == ListViewGroupAction.ItemModified)
        {
          // There can be the 2 lists in the template
          if (InternalCollection.IsBottomLevel)
          {
            // Only a bottom-level group holds entities directly in Items; for upper levels only
            // the recursive list reflects an item change.
            RaisePropertyChanged(ItemsPropertyName);
          }

          RaisePropertyChanged(RecursiveItemsPropertyName);
        }
        else if (e.Action == ListViewGroupAction.TotalModified)
        {
          if (e.ForSelectedItems)
          {
            // The dependent path is built from the total key, so a key "Amount" refreshes bindings
            // on "DataTotalSelectedItems.Amount" here and on the owner.
            this.RaiseDependOnProperties(DataTotalSelectedItems, DataTotalSelectedItems, "DataTotalSelectedItems." + e.TotalKey);

            if (Owner != null)
            {
              Owner.RaiseDependOnProperties(DataTotalSelectedItems, DataTotalSelectedItems, "DataTotalSelectedItems." + e.TotalKey);
            }
          }
          else
          {
            // Same refresh as above for the main total, on the path "DataTotal." plus the key.
            this.RaiseDependOnProperties(DataTotal, DataTotal, "DataTotal." + e.TotalKey);

            if (Owner != null)
            {
              Owner.RaiseDependOnProperties(DataTotal, DataTotal, "DataTotal." + e.TotalKey);
            }
          }

        }
      }
    }

    /// <summary>
    /// DataTotal
    /// </summary>
    /// <param name="key">Key for this Total.
    /// </param>
    /// <returns></returns>
    protected decimal? GetTotal(string key)
    {
      // A null or empty key throws. Without a DataTotal the result is zero rather than null, and
      // otherwise the group's Criterias, which may be null, select the group.
      if (string.IsNullOrEmpty(key))
        throw new ArgumentNullException("key");

      if (DataTotal != null)
      {
        return DataTotal.GetTotal(key, Criterias);
      }

      return decimal.Zero;
    }


    #region IDataTotalParametersProvider Members

    IList<object> IDataTotalParametersProvider.DataTotalCriterias
    {
      get { return Criterias; }
    }

    string IDataTotalParametersProvider.DataTotalPath
    {
      // This path is the name of the DataTotal property above, for consumers that bind through
      // IDataTotalParametersProvider.
      get { return "DataTotal"; }
    }

    #endregion

    /// <summary>
    /// These names are what RaisePropertyChanged sends, so each must match its property name for
    /// bindings to refresh.
    /// </summary>
    public const string CriteriasPropertyName = "Criterias";
        public const string GroupNamePropertyName = "GroupName";
        public const string ItemsPropertyName = "Items";
        public const string RecursiveItemsPropertyName = "RecursiveItems";
        public const string ItemsCountPropertyName = "ItemsCount";
        public const string RecursiveItemsCountPropertyName = "RecursiveItemsCount";
        protected const string InternalCollectionPropertyName = "InternalCollection";
        public const string ConvertedGroupNamePropertyName = "ConvertedGroupName";
    private IListViewInternal _listView;
    private IList<object> _criterias;
    private WeakReference _columnReference;
    private CollectionViewGroup _internalCollection;
  }


  /// <summary>
  /// You SHOULD NOT use it. Entity type used by group views that have no entity.
  /// </summary>
  public sealed class EmptyEntity
  {
    public EmptyEntity()
    {
    }
  }

  /// <summary>
  /// Base class for DataTemplates without RootEntityView
  /// </summary>
  public abstract class GroupEntityViewBase : GroupEntityViewBase<EmptyEntity>
  {
    protected GroupEntityViewBase() { }
  }

  /// <summary>
  /// You SHOULD NOT use it. Class is used in ListViewGroup used when a new EntityView is created at run time and no DataTemplate was defined
  /// </summary>
  internal class EmptyGroupEntityViewBase : GroupEntityViewBase<EmptyEntity>
  {
    public EmptyGroupEntityViewBase()
    { }
  }


  /// <summary>
  /// You SHOULD NOT use it. Class is used in case of a RootEntityView is provided for ListView OR ListViewGroup
  /// </summary>
  public class RootGroupEntityViewBase<TGV> : GroupEntityViewBase<EmptyEntity>
  {
    public RootGroupEntityViewBase()
    {
    }

    public RootGroupEntityViewBase(TGV groupItem)
    {
      _groupItem = groupItem;
    }

    public TGV GroupItem
    {
      get
      {
        return _groupItem;
      }
      // The notification is raised on every assignment, even when the value is unchanged.
      set
      {
        _groupItem = value;
        RaisePropertyChanged(GroupItemPropertyName);
      }
    }
    public const string GroupItemPropertyName = "GroupItem";
    private TGV _groupItem;
  }

  /// <summary>
  /// Enumerators to cover items in all recursive levels
  /// </summary>
  public class RecursiveGroupEnumerator : IEnumerator, IEnumerable
  {
    /// <summary>
    /// The stack of enumerators is built lazily on the first MoveNext, so constructing this object
    /// does not touch the group.
    /// </summary>
    internal RecursiveGroupEnumerator(CollectionViewGroup viewGroup)
    {
      _current = null;
      _enumerators = null;
      _viewGroup = viewGroup;
    }

    #region IEnumerator Member

    /// <summary>
    /// Returns the current element of the enumeration
    /// </summary>
    public object Current
    {
      get
      {
        return _current;
      }
    }

    /// <summary>
    /// Moves to the next element of the enumeration
    /// </summary>
    /// <returns></returns>
    public bool MoveNext()
    {
      // On the first call the top group's enumerator is pushed and, unless that group already
      // holds items, the walk descends to the first bottom-level group.
      if (_enumerators == null)
      {
        _enumerators = new Stack<IEnumerator>();
        _enumerators.Push(_viewGroup.Items.GetEnumerator());

        if (!_viewGroup.IsBottomLevel)
        {
          GoToNextLastLevel();
        }
      }

      if (_enumerators.Count == 0)
      {
        return false;
      }
      else
      {
        // On a Stack, First returns the most recently pushed enumerator, which is the deepest
        // level currently being read.
        var enumerator = _enumerators.First();

        if (enumerator.MoveNext())
        {
          _current = enumerator.Current;
          return true;
        }
        else
        {
          // When a bottom-level group is exhausted, its enumerator is popped and the walk moves to
          // the next sibling group before trying again; an empty stack ends the enumeration.
          _enumerators.Pop();
          GoToNextLastLevel();
          return MoveNext();
        }
      }
    }

    /// <summary>
    /// Take a root with subgroups A (a1, a2) and B (b1). The root enumerator advances to A and A's
    /// enumerator is pushed, so a1 and a2 are yielded. When A runs out it is popped, the root
    /// advances to B and B is pushed, yielding b1. Then B and the root are popped and MoveNext
    /// returns false.
    /// </summary>
    private void GoToNextLastLevel()
    {
      if (_enumerators.Count == 0)
      {
        return;
      }

      var enumerator = _enumerators.First();
      if (enumerator.MoveNext())
      {
        var group = enumerator.Current;
        if (group != null)
        {
          var subGroup = group as CollectionViewGroup;
          if (subGroup != null)
          {
            var newSubEnumerator = subGroup.Items.GetEnumerator();
            _enumerators.Push(newSubEnumerator);

            if (!subGroup.IsBottomLevel)
            {
              GoToNextLastLevel();
            }
          }
        }
      }
      else
      {
        _enumerators.Pop();
        GoToNextLastLevel();
      }
    }

    /// <summary>
    /// Resets the enumerator
    /// </summary>
    public void Reset()
    {
      // Clearing the stack makes the next MoveNext rebuild it from _viewGroup and restart from the
      // first item.
      _current = null;
      _enumerators = null;
    }

    #endregion

    #region IEnumerable Member

    /// <summary>
    /// Returns an instance of this enumerator
    /// </summary>
    /// <returns></returns>
    public IEnumerator GetEnumerator()
    {
      // The same instance is returned, so two loops over one RecursiveGroupEnumerator share
      // position; the second continues where the first stopped unless Reset is called.
      return this;
    }

    #endregion

    private object _current;
    private CollectionViewGroup _viewGroup;
    private Stack<IEnumerator> _enumerators;
  }
}
