/*
 * Holds the selection state and lifecycle of a lookup control, and concrete managers supply the
 * data side through the abstract members (items, key/text/item conversions, filtering, searching,
 * initialization). A selection goes through two lists: an uncommitted list that the popup edits,
 * and a committed list (SelectedKeys) that is replaced only inside a commit. Showing copies the
 * committed keys into the uncommitted list, and committing builds a new committed list from the
 * uncommitted one and then clears it. Initialization runs through CallInitialize, where trigger
 * flags decide whether new parameters are created and whether Initialize runs. The class also
 * serves as a value converter, filter/search resolver, object provider and comparer provider for
 * the same lookup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups.Internal.Events;
using Lanlavik.Windows.Lookups.Internal.Events.Providers;
using Lanlavik.Windows.Lookups.Managers;
using System.Globalization;
using System.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Microsoft.Windows.Controls;
using System.Windows.Threading;
using Lanlavik.Windows.Lookups.Internal.Containers;
using Lanlavik.Data.Query;
using Lanlavik.Data.Query.Internal;
using Lanlavik.Windows.Controls.Lookups.Internal;


namespace Lanlavik.Windows.Lookups
{
  public abstract class LookupManagerBase : ILookupEventsProvider, ILookupManagerProvider, IValueConverter, IFilterResolver, ISearchResolver, IObjectProvider, IObjectProviderOwner, IComparerProvider
  {
    /// <summary>
    /// Marker value for the converter parameter; when the parameter equals this boxed int, an item
    /// is converted with ItemToLongText instead of ItemToText.
    /// </summary>
    internal const int ConvertMode_LongText = 546812;
    private IInputElement _control = null;
    private LookupKindBase _kind;
    private IList _commitedSelectedKeys;
    private IList _uncommitedSelectedKeys;
    /// <summary>
    /// True only while OnCommitSelectionExecuted runs, so the default OnSelectionChanging accepts
    /// selection changes only during a commit.
    /// </summary>
    private bool _commiting = false;
    private bool _isMultiSelection = false;
    private Dictionary<object, object> _keyToItemDictionary;
    private LookupEventsProvider _internalProvider;
    private LookupManagerBase _parent = null;
    private SelectionPropertySourceDelegate _selectionPropertySource;
    private bool _canCommit = false;
    /// <summary>
    /// Cached result of IsNullable; null means not yet resolved, and the SelectionProperty setter
    /// resets it.
    /// </summary>
    private bool? _isNullable = null;
    private bool _inFilter = false;
    private bool _inSearch = false;
    private bool _changeNotificationOnSameValueIsSupported = false;
    private bool _paramsIsExpired = true;
    private bool? _lastItemFound = null;
    private object _params;
    private QueryParamsBase _queryParams;
    private QueryParamsBase _lastQueryParams;
    private InitializeTrigger _currentTrigger;
    private LookupLoadedItemsStatus _itemsStatus = LookupLoadedItemsStatus.NotLoaded;

    private ExtendedDataGridLookupColumn _column = null;

    /// <summary>
    /// Both trigger sets start from the default values of the matching Lookup dependency
    /// properties.
    /// </summary>
    private InitializeTrigger _initializeCallTriggers = (InitializeTrigger)Lookup.InitializeCallTriggersProperty.DefaultMetadata.DefaultValue;

    private InitializeTrigger _newParamsTriggers = (InitializeTrigger)Lookup.NewParamsTriggersProperty.DefaultMetadata.DefaultValue;

    private bool _uncommitedSelectedKeySetByPlugin = false;

    private bool _keyToItemInCache = false;

    private InputPropertyDescriptor _selectionProperty = null;

    private ObjectContext _context;

    private object _paramUsedForLastLoadItems = null;

    private IComparer _sortComparer;

    #region ILookupManagerProvider Members

    LookupManagerBase ILookupManagerProvider.Manager { get { return this; } }

    #endregion

    internal bool ParamsIsExpired
    {
      get { return _paramsIsExpired; }
      set { _paramsIsExpired = value; }
    }

    internal LookupManagerBase Parent
    {
      get { return _parent; }
      set { _parent = value; }
    }
    private bool _isNewParam = true;

    /// <summary>
    /// The events provider is created with this manager as its owner, and the RegisterEvents,
    /// UnregisterEvents and GetEvents methods below pass through to it.
    /// </summary>
    internal LookupManagerBase()
    {
      _internalProvider = new LookupEventsProvider();
      _internalProvider.Owner = this;
    } 

    #region Events

    public event EventHandler Closed;
    public event EventHandler<CancelEventArgs> Closing;
    public event EventHandler Commited;
    public event EventHandler<CancelEventArgs> Commiting;
    public event EventHandler Showed;
    public event EventHandler<CancelEventArgs> Showing;
    #endregion

    #region Properties

    protected virtual System.Type KeyType { get { return Kind.KeyType; } }
    protected virtual System.Type ItemType { get { return Kind.ItemType; } }
    protected internal bool WasClosedByButton { get; set; }
    public bool IsMultiSelection { get { return _isMultiSelection; } set { _isMultiSelection = value; } }
    /// <summary>
    /// The result is resolved once and cached. The selection property descriptor is asked first,
    /// then a dynamic cell returned by SelectionPropertySource; if neither is available,
    /// multi-selection counts as nullable and single selection does not.
    /// </summary>
    public virtual bool IsNullable
    {
      get
      {
        if (!_isNullable.HasValue)
        {
          IValuePropertyDescriptor valuePd = SelectionProperty as IValuePropertyDescriptor;
          if (valuePd != null)
          {
            _isNullable = valuePd.IsNullable;
          }
          else
          {
            IDynamicCellBase dynamicCell = SelectionPropertySource as IDynamicCellBase;
            if (dynamicCell != null)
            {
              _isNullable = dynamicCell.IsNullable;
            }
            else if (IsMultiSelection)
            {
              _isNullable = true;
            }
            else
            {
              _isNullable = false;
            }
          }
        }
        return _isNullable.Value;
      }
    }
    internal bool? LastItemFound { get { return _lastItemFound; } set { _lastItemFound = value; } }
    /// <summary>
    /// A selection is valid when no cancel is pending and either multi-selection is on, a non-empty
    /// key is selected, or nothing was searched yet (LastItemFound null) on a nullable lookup. For
    /// example, a single-selection, non-nullable lookup with an empty selection is not valid.
    /// </summary>
    internal bool HasValidSelection { get { return !IsCancelPending && (IsMultiSelection || !IsSelectionEmpty(SelectedKeys) || (LastItemFound == null && IsNullable)); } }
    internal bool IsCancelPending { get; set; }
    internal bool InFilter { get { return _inFilter; } set { _inFilter = value; } }
    internal bool InSearch { get { return _inSearch; } set { _inSearch = value; } }
    public bool ChangeNotificationOnSameValueIsSupported { get { return _changeNotificationOnSameValueIsSupported; } set { _changeNotificationOnSameValueIsSupported = value; } }
    
    /// <summary>
    /// When a grid column is attached, it takes precedence: the lookup being edited in the column
    /// if there is one, otherwise the grid itself. The stored control is used only when no column
    /// is set.
    /// </summary>
    protected internal IInputElement Control
    {
      get
      { 
        if (_column != null)
        {
          if (_column.CurrentEditingLookup != null)
            return _column.CurrentEditingLookup;
          else
            return _column.DataGridOwner;
        }
        else
          return _control;
      }
    }


    /// <summary>
    /// Détermine si les items dans la collection Items sont complète par rapport à la Key de la sélection en cours.
    /// </summary>
    public LookupLoadedItemsStatus ItemsStatus
    {
      get { return _itemsStatus; }
      // Changes are allowed only to or from NotLoaded. For example, NotLoaded to another status,
      // or another status back to NotLoaded, is accepted, but going directly from one loaded
      // status to another throws.
      internal set
      {
        if (_itemsStatus != value)
        {
          if (_itemsStatus != LookupLoadedItemsStatus.NotLoaded && value != LookupLoadedItemsStatus.NotLoaded)
            throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "The flag {0} can't change to {1}", _itemsStatus, value));
          _itemsStatus = value;
        }
      }
    }

    #region Conversions
    /// <summary>
    /// Joins the text of each key with ';'. Wrapped primitive views are unwrapped to their Value
    /// first. If KeyToText gives "A" and "B" for two keys, the result is "A;B"; a null list gives
    /// an empty string.
    /// </summary>
    internal string SelectedKeysToText(IList selectedKeys)
    {
      if (selectedKeys == null)
        return string.Empty;
      StringBuilder builder = new StringBuilder();
      foreach (object keyOrValue in selectedKeys)
      {
        object key;
        if (keyOrValue is IPrimitiveViewInternal)
          key = (keyOrValue as IPrimitiveViewInternal).Value;
        else
          key = keyOrValue;
        if (builder.Length > 0)
          builder.Append(';');
        builder.Append(KeyToText(key));
      }
      return builder.ToString();
    }
    /// <summary>
    /// Adds keys to the given list without clearing it first. In multi-selection the text is split
    /// on ';' and each part is converted on its own, so "A;B" yields up to two keys.
    /// </summary>
    protected internal virtual void TextToSelectedKeys(IList selectedKeys, string text)
    {
      if (IsMultiSelection)
      {
        string[] values = text.Split(';');
        foreach (string t in values)
          TextToSelectedKeysInternal(selectedKeys, t);
      }
      else
      {
        TextToSelectedKeysInternal(selectedKeys, text);
      }
    }

    /// <summary>
    /// Keys that convert to null or equal DefaultKey are dropped, so blank or unknown text adds
    /// nothing.
    /// </summary>
    private void TextToSelectedKeysInternal(IList selectedKeys, string text)
    {
      object key = TextToKey(text);
      if (key != null && !key.Equals(DefaultKey))
        selectedKeys.Add(key);
    }

    #endregion

    /// <summary>
    /// Does nothing once a column is attached, because the Control getter then reads from the
    /// column.
    /// </summary>
    internal void SetControl(IInputElement control)
    {
      if (_column == null)
        _control = control;
    }

    internal void SetColumn(ExtendedDataGridLookupColumn column)
    {
      _column = column;
      _control = null;
    }

    public LookupKindBase Kind
    {
      get { return _kind; }
      // OnKindChanging can veto the change, and then the old kind and selection stay. After a
      // change the committed selection is reset to null, which also raises OnSelectedKeysChanged.
      set
      {
        if (!OnKindChanging(value))
          return;
        _kind = value;
        OnKindChanged();
        // on annule la sélection, car son type est lié au type Key de la classe
        SelectedKeys = null;
      }
    }

    /// <summary>
    /// Indique dans quelle circonstance on doit initialiser la collection Items de la classe de base.
    /// Combinaison de valeurs de start / unknown key / filter / or search
    /// </summary>
    public InitializeTrigger InitializeCallTriggers { get { return _initializeCallTriggers; } set { _initializeCallTriggers = value; } }

    /// <summary>
    /// Indique dans quelle circonstance on doit créer une nouvelle instance des paramêtres.
    /// Combinaison de valeurs de start / unknown key / filter / or searh
    /// </summary>
    public InitializeTrigger NewParamsTriggers { get { return _newParamsTriggers; } set { _newParamsTriggers = value; } }

    /// <summary>
    /// Liste de keys sélectionnées (commited seulement).
    /// En single selection, 0 ou 1 élément.
    /// </summary>
    /// <remarks>Rend NULL si pas de sélection.</remarks>
    public IList SelectedKeys
    {
      get { return _commitedSelectedKeys; }
      // The list is stored by reference, not copied, and OnSelectedKeysChanged is called on every
      // assignment, including assignments of the same list.
      set
      {
        _commitedSelectedKeys = value;
        OnSelectedKeysChanged();
      }
    }


    #region UncommitedSelectedKeys
    internal virtual IList UncommitedSelectedKeys
    {
      // On first read, the list is created through ProcessUncommitedSelectedKeys so that the
      // change handler is attached.
      get
      {
        if (_uncommitedSelectedKeys == null)
        {
          ProcessUncommitedSelectedKeys(null);
        }

        return _uncommitedSelectedKeys;
      }
      // Assigning null does not leave the field null; it clears the existing list.
      set { ProcessUncommitedSelectedKeys(value); }
    }

    /// <summary>
    /// Flag setté par le plugin dans le cas on on ne souhaite pas avoir la sélection
    /// courante en tant que liste des keys sélectionnée du popup.
    /// </summary>
    internal bool UncommitedSelectedKeySetByPlugin { get { return !IsMultiSelection && _uncommitedSelectedKeySetByPlugin; } set { _uncommitedSelectedKeySetByPlugin = value; } }

    /// <summary>
    /// InitializeUncommitedSelection must return a list that implements INotifyCollectionChanged,
    /// because the casts below would fail otherwise. The handler is detached before Clear and the
    /// copy, then attached again, so replacing the contents raises one
    /// UncommitedSelectedKeysChanged instead of one per item. The values are copied, so the
    /// caller's list is not shared.
    /// </summary>
    protected void ProcessUncommitedSelectedKeys(IList values)
    {
      if (_uncommitedSelectedKeys == null)
      {
        _uncommitedSelectedKeys = InitializeUncommitedSelection();
      }
      else
      {
        ((INotifyCollectionChanged)_uncommitedSelectedKeys).CollectionChanged -= OnUncommitedSelectedKeysCollectionChanged;
        _uncommitedSelectedKeys.Clear();
      }
      if (values != null)
      {
        for (int i = 0; i < values.Count; i++)
        {
          _uncommitedSelectedKeys.Add(values[i]);
        }
      }
      ((INotifyCollectionChanged)_uncommitedSelectedKeys).CollectionChanged += OnUncommitedSelectedKeysCollectionChanged;
      OnUncommitedSelectedKeysChanged();
    }

    /// <summary>
    /// Passes every later change made directly to the uncommitted list on to
    /// UncommitedSelectedKeysChanged.
    /// </summary>
    void OnUncommitedSelectedKeysCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) { OnUncommitedSelectedKeysChanged(); }

    internal event EventHandler<EventArgs> UncommitedSelectedKeysChanged;
    internal void OnUncommitedSelectedKeysChanged()
    {
      if (UncommitedSelectedKeysChanged != null)
        UncommitedSelectedKeysChanged(this, new System.EventArgs());
    } 
    #endregion

    /// <summary>
    /// The base implementation does nothing; derived managers can override it.
    /// </summary>
    internal virtual void SynchronizeSelection()
    {
    }

    protected internal bool CanCommit { get { return _canCommit; } set { _canCommit = value; } }

    /// <summary>
    /// Returns false when a Commiting handler cancels. The trace end call runs even if a handler
    /// throws.
    /// </summary>
    internal bool OnCommiting()
    {
      TraceLookup.OnCommiting_Begin(this);
      try
      {
        return OnBeforeEvent(Commiting);
      }
      finally
      {
        TraceLookup.OnCommiting_End(this);
      }
    }

    /// <summary>
    /// After the Commited handlers run, CanCommit is reset and the uncommitted list is cleared,
    /// ready for the next show.
    /// </summary>
    internal void OnCommited()
    {
      TraceLookup.OnCommited_Begin(this);
      try
      {
        OnAfterEvent(Commited);
        CanCommit = false;
        UncommitedSelectedKeys = null;
      }
      finally
      {
        TraceLookup.OnCommited_End(this);
      }
    }


    private void OnAfterEvent(EventHandler handler)
    {
      if (handler != null)
        handler(this, EventArgs.Empty);
    }

    /// <summary>
    /// Returns true when there are no handlers. All handlers share one CancelEventArgs, so the
    /// Cancel value left by the last handler decides the result.
    /// </summary>
    private bool OnBeforeEvent(EventHandler<CancelEventArgs> handler)
    {
      if (handler == null)
        return true;
      CancelEventArgs e = new CancelEventArgs();
      handler(this, e);
      return !e.Cancel;
    }

    /// <summary>
    /// A cancel from Closing stops the close entirely, and Closed is then not raised.
    /// </summary>
    internal void OnCloseExecutedInternal(object parameter)
    {
      if (!OnBeforeEvent(Closing))
        return;
      // on doit raiser Commit ou Cancel dans OnCloseExecuted
      OnCloseExecuted(parameter);
      OnAfterEvent(Closed);
    }

    internal bool CloseLookupCommand_CanExecute(object parameter)
    {
      return OnCloseCanExecute(parameter);
    }

    protected virtual bool OnCommitSelectionCanExecute(object parameter)
    {
      return CanCommit;
    }

    protected virtual void OnCommitSelectionExecuted(object parameter)
    {
      TraceLookup.OnCommitSelectionExecuted(this);
      SelectedKeys = InitializeSelection(UncommitedSelectedKeys);
    }

    /// <summary>
    /// Steps run in a fixed order: can-execute check, Commiting veto, the commit itself with
    /// _commiting set, then Commited. The finally block resets _commiting even if the commit
    /// throws, but Commited is then skipped.
    /// </summary>
    internal void OnCommitSelectionExecutedInternal(object parameter)
    {
      if (!OnCommitSelectionCanExecute(parameter))
        return;
      if (!OnCommiting())
        return;
      try
      {
        _commiting = true;
        OnCommitSelectionExecuted(parameter);
      }
      finally
      {
        _commiting = false;
      }
      OnCommited();
    }
    protected virtual bool OnCancelSelectionCanExecute(object parameter)
    {
      return true;
    }
    /// <summary>
    /// Cancelling acts only when Control is a Lookup with a binding behavior: its pending binding
    /// expressions are cancelled through that behavior.
    /// </summary>
    internal void OnCancelSelectionExecutedInternal(object parameter)
    {
      if (!OnCancelSelectionCanExecute(parameter))
        return;
      TraceLookup.OnCancel_Begin(this);
      try
      {
        Lookup l = Control as Lookup;
        if (l != null)
        {
            IUpdatableBindingBehavior bindingBehavior = BindingBehavior.GetBindingBehavior(l);
            if (bindingBehavior != null)
            {
                bindingBehavior.CancelOnBindingExpression(l.GetBindingExpressions(), l);
            }
        }
      }
      finally
      {
        TraceLookup.OnCancel_End(this);
      }
    }

    protected virtual bool OnKindChanging(LookupKindBase newKind) { return true; }
    protected virtual void OnKindChanged() { }

    /// <summary>
    /// Returns _commiting, so by default a new selection is accepted only while a commit is
    /// running.
    /// </summary>
    protected virtual bool OnSelectionChanging(IEnumerable newSelection) { return _commiting; }

    protected virtual void OnSelectedKeysChanged() { }

    /// <summary>
    /// Permet de forcer la sélection de l'item courant de la lookup.
    /// </summary>
    protected internal virtual void SetInitialLookupSelection()
    {
    }

    /// <summary>
    /// The work is queued on the current thread's dispatcher at Loaded priority, so it runs after
    /// pending layout. When Control is not a Lookup, the focus step is skipped.
    /// </summary>
    internal void OnShowExecutedInternal(object parameter)
    {
      Action action = new Action(() =>
      {
          Lookup lookup = Control as Lookup;
          if (lookup != null)
          {
              // This branch is taken for ImageOnly, TextOnly or Date display modes, where the
              // internal text box gets focus. Image and Custom modes focus the lookup itself. If
              // focusing fails, the popup is not shown.
              if (!(lookup.DisplayMode != LookupDisplayMode.ImageOnly && lookup.DisplayMode != LookupDisplayMode.TextOnly) || (lookup.DisplayMode == LookupDisplayMode.Date))
              {
                  System.Windows.Controls.TextBox controlTextBox = lookup.InternalTextBox;
                  if (controlTextBox != null)
                  {
                      if (!controlTextBox.Focus())
                          return;
                  }
              }
              else if (lookup.DisplayMode == LookupDisplayMode.Image || lookup.DisplayMode == LookupDisplayMode.Custom)
              {
                  if (!lookup.Focus())
                      return;
              }
          }

          if (!ShowLookupCommand_CanExecute(parameter))
              return;
          if (!OnBeforeEvent(Showing))
              return;
          // Unless a plugin has already set the uncommitted keys, the popup starts from a copy of
          // the committed keys.
          if (!UncommitedSelectedKeySetByPlugin)
              UncommitedSelectedKeys = InitializeSelection(SelectedKeys);

          OnShowExecuted(parameter);
          OnAfterEvent(Showed);
      });
      Dispatcher.CurrentDispatcher.BeginInvoke(action, DispatcherPriority.Loaded);
    }

    internal bool ShowLookupCommand_CanExecute(object parameter)
    {
      return OnShowCanExecute(parameter);
    }

    internal virtual void OnShowingInternal(object sender, CancelEventArgs e) { e.Cancel = false; }

    /// <summary>
    /// Created on first access and never set back to null; it is cleared when KeyToItemInCache is
    /// turned off.
    /// </summary>
    protected Dictionary<object, object> KeyToItemDictionary
    {
      get
      {
        if (_keyToItemDictionary == null)
          _keyToItemDictionary = new Dictionary<object, object>();
        return _keyToItemDictionary;
      }
    }

    internal bool KeyToItemInCache
    {
      get { return _keyToItemInCache; }
      // Turning the cache off clears every stored key-to-item entry, and turning it on again
      // starts from an empty dictionary.
      set 
      { 
        if(_keyToItemInCache != value)
        {
          _keyToItemInCache = value;
          if(!_keyToItemInCache)
            KeyToItemDictionary.Clear();
        }
      }
    }

    public abstract IList Items { get; set; }
    protected internal abstract object DefaultKey { get; }
    protected internal abstract bool IsOpened { get; }
    protected internal abstract IUILookupContainer Container { get; set; }
    protected abstract bool OnCloseCanExecute(object parameter);
    protected abstract void OnCloseExecuted(object parameter);
    protected abstract bool OnShowCanExecute(object parameter);
    protected abstract void OnShowExecuted(object parameter);
    public abstract string ItemToText(object item);
    public abstract string ItemToLongText(object item);
    public abstract object ItemToKey(object item);
    public abstract object TextToKey(string text);
    public abstract object TextToItem(string text);
    public abstract object KeyToItem(object value);
    public abstract string KeyToText(object value);

    #endregion

    #region IEventsProvider Members

    void ILookupEventsProvider.RegisterEvents(Type lookupModuleType, ILookupEventsManager events)
    {
      this.RegisterEvents(lookupModuleType, events);
    }

    void ILookupEventsProvider.UnregisterEvents(Type lookupModuleType)
    {
      this.UnregisterEvents(lookupModuleType);
    }

    ILookupEventsManager ILookupEventsProvider.GetEvents(Type lookupModuleType)
    {
      return this.GetEvents(lookupModuleType);
    }

    private void RegisterEvents(Type lookupModuleType, ILookupEventsManager events)
    {
      _internalProvider.RegisterEvents(lookupModuleType, events);
    }

    private void UnregisterEvents(Type lookupModuleType)
    {
      _internalProvider.UnregisterEvents(lookupModuleType);
    }

    private ILookupEventsManager GetEvents(Type lookupModuleType)
    {
      return _internalProvider.GetEvents(lookupModuleType);
    }

    #endregion


    protected internal virtual void OnSelectionPropertyChanged(InputPropertyDescriptor selectionProperty) { }


    /// <summary>
    /// Setting the property clears the cached IsNullable result, so it is resolved again against
    /// the new descriptor.
    /// </summary>
    public InputPropertyDescriptor SelectionProperty
    {
      get { return _selectionProperty; }
      set
      {
        _selectionProperty = value;
        _isNullable = null;
        OnSelectionPropertyChanged(_selectionProperty);
      }
    }

    /// <summary>
    /// The chooser delegate is called on every read, with this manager as its argument, so the
    /// result is not cached.
    /// </summary>
    public object SelectionPropertySource
    {
      get
      {
        if (_selectionPropertySource != null)
          return _selectionPropertySource(this);
        return null;
      }
    }



    public SelectionPropertySourceDelegate SelectionPropertySourceChooser
    {
      get { return _selectionPropertySource; }
      // Set-once rule: a value is stored only while no chooser is set, and later assignments are
      // ignored.
      set
      {
        if (_selectionPropertySource == null)
          _selectionPropertySource = value;
      }
    }

    /// <summary>
    /// Clears the current chooser first so that the set-once setter accepts the new one.
    /// </summary>
    public void ForceSelectionPropertySourceChooser(SelectionPropertySourceDelegate chooser)
    {
      _selectionPropertySource = null;
      SelectionPropertySourceChooser = chooser;
    }

    protected internal virtual void Initialize()
    {
      this.Initialize(SelectionProperty);
    }




    #region Params
    public object Params
    {
      // Parameters are created lazily, and creating them here also marks them as new.
      get
      {
        if (_params == null)
        {
          _params = CreateInitializeParams();
          _isNewParam = true;
        }
        return _params;
      }
      internal set { _params = value; }
    }

    internal object ParamUsedForLastLoadItems
    {
      get { return _paramUsedForLastLoadItems; }
      set { _paramUsedForLastLoadItems = value; }
    }

    internal bool IsNewParam
    {
      get { return _isNewParam; }
    }

    #endregion

    #region QueryParams
    /// <summary>
    /// Returns null when the current query parameters are search parameters or are missing.
    /// </summary>
    public Lanlavik.Data.Query.QueryFilterParams FilterParams
    {
      get { return _queryParams as Lanlavik.Data.Query.QueryFilterParams; }
    }

    public Lanlavik.Data.Query.QuerySearchParams SearchParams
    {
      get { return _queryParams as Lanlavik.Data.Query.QuerySearchParams; }
    }

    public QueryParamsBase QueryParams
    {
      get { return _queryParams; }
      // The last non-null value is also kept in _lastQueryParams, so LastQueryParams still holds
      // it after QueryParams is set back to null.
      internal set
      {
        _queryParams = value;
        if (value != null)
          _lastQueryParams = value;
      }
    }

    internal QueryParamsBase LastQueryParams
    {
      get { return _lastQueryParams; }
    }
    #endregion

    internal InitializeTrigger CurrentTrigger
    {
      get
      {
        return _currentTrigger;
      }
    }

    /// <summary>
    /// Triggers are flags, and a set matches only if it contains every bit of the trigger. For
    /// example, if NewParamsTriggers holds A|B and the trigger is A, then (A|B)&amp;A == A, so new
    /// parameters are created; a trigger of A|C would not match.
    /// </summary>
    protected internal void CallInitialize(InitializeTrigger trigger)
    {
      TraceLookup.CallInitialize_Begin(this, trigger);
      try
      {
        object oldParams = _params;
        if ((NewParamsTriggers & trigger) == trigger)
        {
          TraceLookup.CreateInitializeParams(this);
          _params = CreateInitializeParams();
          _isNewParam = true;
        }

        // OnInitialize can change or replace the parameters through the ref argument. Change
        // detection compares references only, so changes made inside the same object do not raise
        // RaiseParamsChanged.
        OnInitialize(trigger, ref _params);

        if (_params != oldParams)
          RaiseParamsChanged();

        // CurrentTrigger is set before Initialize runs so that the initialization can read which
        // trigger started it. The new-params flag is cleared only after Initialize completes.
        if (((InitializeCallTriggers & trigger) == trigger))
        {
          _currentTrigger = trigger;
          TraceLookup.Initialize(this);
          Initialize();
          _isNewParam = false;
        }
      }
      finally
      {
        TraceLookup.CallInitialize_End(this, trigger);
      }
    }

    protected virtual void RaiseParamsChanged() { }


    protected abstract object CreateInitializeParams();
    protected internal abstract void Initialize(Lanlavik.Data.PropertyDescription.IInputPropertyDescriptor propertyToInitialize);
    protected internal abstract IList InitializeSelection(IEnumerable values);
    protected internal abstract IList InitializeUncommitedSelection();

    protected virtual void OnInitialize(InitializeTrigger trigger, ref object param)
    {
    }

    protected internal virtual void SaveNewItem(object item)
    {
      throw new NotImplementedException();
    }

    protected internal virtual object UnknownValueToNewItem(string text, UnknownValueToNewItemArgs e)
    {
      return null;
    }

    protected internal virtual bool CheckIsEmptyEntity(object entity)
    {
      return false;
    }

    protected abstract IEnumerable Filter(QueryFilterParams param, Lanlavik.Data.Query.QueryFilterOptions options, out string autocompletion);

    /// <summary>
    /// Recherche une seule clé en fonction des paramètres de recherche du filtre
    /// </summary>
    /// <param name="param">Paramètres de recherche</param>
    /// <param name="options">Options de filtre</param>
    /// <returns>Item trouvé ou null</returns>
    protected abstract object Search(QuerySearchParams param, Lanlavik.Data.Query.QuerySearchOptions options, out string autocompletion);


    /// <summary>
    /// Raffraichit le message dans la barre de messages en effaçant le message "existant"
    /// dont l'id est UIServices.BusinessResultMessageId
    /// </summary>
    /// <remarks>Voir aussi <see cref="ThrowBusinessResult"/> avant de lever une BusinessResult directement.</remarks>
    protected internal abstract bool ClearBusinessResult();

    /// <summary>
    /// Interface permettant au code de pouvoir lever une <see cref="BusinessResult"/> en dehors du flow des évenements.
    /// </summary>
    /// <remarks>Avant de lever une results avec cette methode, il pourrait être nécessaire de refraichir<br/>
    /// le message dans la barre de messages en effaçant le message "existant".<br/>
    /// Ce point tient du fait que Lanlavik.Windows a de nombreuses méthodes permettant différente implémentation!
    /// </remarks>
    /// <param name="br">Une <see cref="BusinessResult"/> à lever par le biais d'un mécanisme propriétaire.</param>
    protected internal abstract bool ThrowBusinessResult(BusinessResult br);

    #region IValueConverter Members

    /// <summary>
    /// The result depends on the runtime type of the value: a list becomes joined key text, a
    /// single key is wrapped in a selection list and then joined, and an item becomes its short or
    /// long text. A null value gives an empty string, and any other type throws
    /// NotSupportedException.
    /// </summary>
    object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if(value == null)
        return string.Empty;
      Type ctType = value.GetType();
      // key de type liste
      if (typeof(IList).IsAssignableFrom(ctType))
        return SelectedKeysToText(value as IList);
      // valeur de type Key
      if (ctType == KeyType || (!ctType.IsClass && typeof(Nullable<>).MakeGenericType(new Type[] { ctType }) == KeyType))
      {
        IList values = InitializeSelection(null);
        values.Add(value);
        return SelectedKeysToText(values);
      }
      // valeur de type Item
      if (ctType == ItemType)
      {
        // The parameter must be the boxed int constant. Another type holding the same digits, such
        // as a string, does not match, and the short text is used.
        if (parameter != null && parameter.Equals(ConvertMode_LongText))
          return ItemToLongText(value);
        return ItemToText(value);
      }
      throw new NotSupportedException();
    }

    object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new NotImplementedException();
    }

    #endregion

    #region IFilterResolver Membersz

    /// <summary>
    /// InFilter stays true while the concrete Filter runs, and it is reset in the outer finally
    /// block even if the call throws.
    /// </summary>
    IEnumerable IFilterResolver.Filter(QueryFilterParams param, Lanlavik.Data.Query.QueryFilterOptions options, out string autocompletion)
    {
      _inFilter = true;
      try
      {
        TraceLookup.Filter_Begin(this, param, options.WithAutoCompletion);
        try
        {
          return Filter(param, options, out autocompletion);
        }
        finally
        {
          TraceLookup.Filter_End(this, param, options.WithAutoCompletion);
        }
      }
      finally
      {
        _inFilter = false;
      }
    }

    #endregion

    #region ISearchResolver Members

    /// <summary>
    /// InSearch works the same way as InFilter, but around the concrete Search.
    /// </summary>
    object ISearchResolver.Search(QuerySearchParams param, Lanlavik.Data.Query.QuerySearchOptions options, out string autocompletion)
    {

      _inSearch = true;

      try
      {
        TraceLookup.Search_Begin(this, param, options.WithAutoCompletion);
        try
        {
          return Search(param, options, out autocompletion);
        }
        finally
        {
          TraceLookup.Search_End(this, param, options.WithAutoCompletion);
        }
      }
      finally
      {
        _inSearch = false;
      }
    }

    #endregion

    /// <summary>
    /// Compares the popup's uncommitted keys with the committed keys.
    /// </summary>
    internal bool SelectionChanged()
    {
      return SelectionChanged(this.UncommitedSelectedKeys, this.SelectedKeys);
    }

    /// <summary>
    /// Order does not matter. For example, old [1,2] and new [2,1] have the same count, each old
    /// key is in the new set, so the result is false. Two empty lists are equal, and an empty list
    /// compared with a non-empty one counts as changed.
    /// </summary>
    internal static bool SelectionChanged(IList oldList, IList newList)
    {
      if (IsSelectionEmpty(oldList))
        return !IsSelectionEmpty(newList);
      if (IsSelectionEmpty(newList))
        return true;
      if (oldList.Count != newList.Count)
        return true;
      // on remplace la collection par une collection rapide
      FastCollection newCollection = new FastCollection(newList);
      foreach (object oldKey in oldList)
        if (!newCollection.Contains(oldKey))
          return true;
      return false;
    }

    internal static bool IsSelectionEmpty(IList list)
    {
      // Only the first element is checked for the empty markers, so a list that starts with
      // string.Empty or Guid.Empty is treated as empty whatever follows.
      return list == null || list.Count == 0 || string.Empty.Equals(list[0])  || Guid.Empty.Equals(list[0]);
    }

    #region IObjectProvider Membres

    public TDescriptableObject InstanceFor<TDescriptableObject>(IObjectDescription<TDescriptableObject> description) where TDescriptableObject : class
    {
      return (this as IObjectProviderOwner).Context.InstanceFor(description);
    }

    public void TranslateFor(IObjectDescription refDescription, IObjectDescription bindedDescription)
    {
      (this as IObjectProviderOwner).Context.TranslateFor(refDescription, bindedDescription);
    }

    /// <summary>
    /// The object context is created on first use with this manager as its owner, and InstanceFor
    /// and TranslateFor go through it.
    /// </summary>
    ObjectContext IObjectProviderOwner.Context
    {
      get
      {
        if (_context == null)
          _context = new ObjectContext(this);
        return _context;
      }
    }

    #endregion


    #region IComparerProvider Membres
    System.Collections.IComparer IComparerProvider.SortComparer
    {
      get
      {
        return SortComparer;
      }
    }

    /// <summary>
    /// The comparer is created on first read and keeps the culture that was current at that moment,
    /// even if the current culture changes later.
    /// </summary>
    protected IComparer SortComparer
    {
      get
      {
        if (_sortComparer == null)
        {
          _sortComparer = new LookupSortComparer(this, CultureInfo.CurrentCulture);
        }
        return _sortComparer;
      }
    }
    #endregion
  }
}
