using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Data.Query;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Lookups;
using Lanlavik.Windows.Controls.Lookups.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Internal.Containers;
using Lanlavik.Windows.Lookups.Internal.Events;
using Lanlavik.Windows.Lookups.Internal.Events.Providers;

namespace Lanlavik.Windows.Lookups.Managers
{
    /// <summary>
    /// Base Manager for Lookup deriving from <see cref="LookupManagerWithModule{TModule}"/>
    /// Must be inherited for creating Lookup Manager for using in Plugin
    /// </summary>
    /// <typeparam name="TModule">Type of Model</typeparam>
    public abstract class LookupManagerWithModule<TModule> : LookupManagerBase, IInternalLookupManagerWithModule where TModule : class, ILookupModule
    {
        #region Constructors 

        /// <summary>
        /// Initializes a new instance of <see cref="LookupManagerWithModule{TModule}"/>.
        /// </summary>
        public LookupManagerWithModule() : base()
        {
            // Module validation on commit may add errors; the commit is cancelled only if it
            // raised the count of RaiseError violations. Errors that were already there before the
            // module ran never block it.
            this.Commiting += (sender, e) =>
                {
                    //by default, a cancelable error is not strict for the CanCommit property 
                    //so we allow the Lookup Control to commit if there are only cancelable errors.
                    //this will work only if your LookupModule overrides OnCommit with the code 
                    //to validate (and set violations)
                    int strictViolationsCountBefore = int.MaxValue;
                    // When the control is not a Lookup, both counts are skipped and the module's
                    // result cannot cancel the commit.
                    Lookup lookup = this.Control as Lookup;
                    if (lookup != null)
                    {
                        strictViolationsCountBefore = lookup.GetViolationsCount(BusinessViolationLevel.Error);
                    }
                    Module.OnCommiting();
                    if(lookup != null)
                    {
                        int strictViolationsCountAfter = lookup.GetViolationsCount(BusinessViolationLevel.Error);
                        // Uses |= so a cancel already set by another handler is kept. Example: 1
                        // strict error before and 2 after cancels; 2 before and 2 after leaves
                        // e.Cancel as it was.
                        e.Cancel |= strictViolationsCountAfter > strictViolationsCountBefore;
                    }
                };

            // The module is told about the commit only after it has gone through, so this runs
            // once per successful commit.
            this.Commited += (sender, e) =>
                {
                    this.Module.OnCommited();
                };
        }

        #endregion

        #region Properties

        private TModule _module;
        /// <summary>
        /// Gets the model of the Lookup
        /// </summary>
        protected internal virtual TModule Module
        {
            get
            {
                // The module is built lazily from Kind on first use. It stays null while Kind is
                // null, so callers that dereference Module without a check fail until a Kind is
                // set.
                if (_module == null && this.Kind != null)
                {
                    _module = (TModule)LookupManagerHelper.GetModule(this.Kind, this);
                }
                if (_module != null)
                {
                    // CurrentManager is reassigned on every read, so a module shared between
                    // managers always points at the manager that read it last.
                    _module.CurrentManager = this;
                }
                return _module;
            }
            set
            {
                _module = value;
            }
        }
        /// <summary>
        /// Gives the internal interface view of the module; it is null when the module does not
        /// implement IUIInternalLookupModule.
        /// </summary>
        IUIInternalLookupModule IInternalLookupManagerWithModule.Module
        {
            get
            {
                return this.Module as IUIInternalLookupModule;
            }
        }
        /// <summary>
        /// Gets or sets the context of manager 
        /// <para>
        /// It is a Lookup kind with module defining connexion to model
        /// </para>
        /// </summary>
        public ILookupKindWithModule Kind
        {
            get
            {
                return base.Kind as ILookupKindWithModule;
            }
            set
            {
                // The cast throws when the value is not a LookupKindBase. Reading back returns
                // null when the stored kind has no module.
                base.Kind = (LookupKindBase)value;
            }
        }
        /// <summary>
        /// Gets the default key
        /// </summary>
        protected internal override object DefaultKey
        {
            get
            {
                return this.Module.DefaultKey;
            }
        }
        /// <summary>
        /// Gets the real type of item
        /// </summary>
        protected override Type ItemType
        {
            get
            {
                if (this.Module != null)
                {
                    return this.Module.ItemType;
                }
                else
                {
                    return base.ItemType;
                }
            }
        }
        /// <summary>
        /// Gets the real type of key
        /// </summary>
        protected override Type KeyType
        {
            get
            {
                if (this.Module != null)
                {
                    return this.Module.KeyType;
                }
                else
                {
                    return base.KeyType;
                }
            }
        }
        /// <summary>
        /// True if item is empty
        /// </summary>
        /// <param name="entity">Item to test</param>
        /// <returns>True if item is empty</returns>
        protected internal override bool CheckIsEmptyEntity(object entity)
        {
            var mod = this.Module as ILookupModule;
            // An entity counts as empty only when the module defines an EmptyEntity equal to it.
            // With no module or no EmptyEntity, nothing is empty.
            return mod != null && mod.EmptyEntity != null && mod.EmptyEntity.Equals(entity);
        }
        /// <summary>
        /// Called when the value of the current selection property changed
        /// </summary>
        /// <param name="selectionProperty">The current selection property</param>
        protected internal override void OnSelectionPropertyChanged(InputPropertyDescriptor selectionProperty)
        {
            base.OnSelectionPropertyChanged(selectionProperty);
        }
        internal override void SynchronizeSelection()
        {
            base.SynchronizeSelection();
            // The base runs first, so the module syncs against selection state the base has
            // already updated.
            this.Module.SynchronizeSelection();
        }
        /// <summary>
        /// Saves the newly added value to the source.
        /// <para>
        /// Remark: the save operation is done in the same way as the others.
        /// </para>
        /// <para>If new value already exist in source value is not necessary saved</para>
        /// </summary>
        /// <param name="item">Value to save</param>
        protected internal override void SaveNewItem(object item)
        {
            this.Module.SaveNewItem(item);
        }
        /// <summary>
        /// Convert text to value of an item. 
        /// <para>
        /// Called when the typed text has no currently known matching item
        /// from Selection.
        /// The return value may be:
        /// <list type="bullet">
        /// <item>An item</item>
        /// <item>A value that could be the <see cref="KeyToItem "/> parameter</item>
        /// <item>Nothing if text isn't a valid value and can't be one.</item>
        /// </list>
        /// </para>
        /// </summary>
        /// <param name="text">Unknow text to convert</param>
        /// <param name="e">Additional parameters</param>
        /// <returns>Item, key or nothing </returns>
        protected internal override object UnknownValueToNewItem(string text, UnknownValueToNewItemArgs e)
        {
            return this.Module.UnknownValueToNewItem(text, e);
        }
        #endregion

        #region Methods - Showing

        /// <summary>
        /// Called when command Show is fired
        /// </summary>
        /// <param name="parameter">Additional parameter</param>
        protected override void OnShowExecuted(object parameter)
        {
        }

        /// <summary>
        /// Forwards the showing notification to the module
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Cancelable arguments</param>
        internal override void OnShowingInternal(object sender, CancelEventArgs e)
        {
            if (this.Module != null)
            {
                IUILookupModule uiModule = this.Module as IUILookupModule;
                if (uiModule != null)
                {
                    uiModule.OnShowing(e);
                }
                else
                {
                    IExternalLookupModule externalModule = this.Module as IExternalLookupModule;
                    if (externalModule != null)
                    {
                        externalModule.OnShowing(e);
                    }
                }
            }
        }

        #endregion

        #region Methods - Initializing Lookup

        /// <summary>
        /// Calling module if there is one
        /// </summary>
        /// <param name="propertyToInitialize">Property to register lookup</param>
        protected internal override void Initialize(IInputPropertyDescriptor propertyToInitialize)
        {
            // Event managers are keyed by the module's runtime type. The manager's own handlers
            // fire before the property's handlers.
            Type lookupType = this.Module.GetType();
            ILookupEventsManager lookupEvents = ((ILookupEventsProvider)this).GetEvents(lookupType);
            if (lookupEvents != null)
            {
                lookupEvents.OnInitialize(this);
            }

            if (propertyToInitialize != null)
            {
                // The as-cast turns into a null dereference here if the property does not
                // implement ILookupEventsProvider.
                lookupEvents = (propertyToInitialize as ILookupEventsProvider).GetEvents(lookupType);
                if (lookupEvents != null)
                {
                    lookupEvents.OnInitialize(this);
                }
            }
        }
        /// <summary>
        /// Manages the loading of the Lookup
        /// </summary>
        /// <param name="trigger">Type of event new load request</param>
        /// <param name="param">Current parameters</param>
        protected override void OnInitialize(InitializeTrigger trigger, ref object param)
        {
            this.Module.OnInitialize(trigger, ref param);
        }
        /// <summary>
        /// Returns the initialized selection
        /// </summary>
        /// <param name="values">New selected values</param>
        /// <returns>A new collection or null</returns>
        protected internal override IList InitializeSelection(IEnumerable values)
        {
            return this.Module.InitializeSelection(values);
        }
        /// <summary>
        /// Returns the initialized uncommited selection
        /// </summary>
        /// <returns>A new collection or null</returns>
        protected internal override IList InitializeUncommitedSelection()
        {
            return this.Module.InitializeUncommitedSelection();
        }       
        #endregion

        #region Methods - Conversion

        /// <summary>
        /// Convert an item to text for output.
        /// </summary>
        /// <param name="item">Item to convert</param>
        /// <returns>Text</returns>
        public override string ItemToText(object item)
        {
            return this.Module.ItemToText(item);
        }
        /// <summary>
        /// Convert an item to long text for output.
        /// </summary>
        /// <param name="item">Item to convert</param>
        /// <returns>Text</returns>
        public override string ItemToLongText(object item)
        {
            return this.Module.ItemToLongText(item);
        }
        /// <summary>
        /// Convert an item to key.
        /// </summary>
        /// <param name="item">Item to convert</param>
        /// <returns>Key</returns>
        public override object ItemToKey(object item)
        {
            return this.Module.ItemToKey(item);
        }
        /// <summary>
        /// Converts text to a key, used to allow the user to enter arbitrary values.
        /// </summary>
        /// <param name="text">Text to convert</param>
        /// <returns>Key</returns>
        public override object TextToKey(string text)
        {
            //les deux sont nécessaires car
            //- l'item peut ne pas contenir la clé
            //- la clé peut ne pas pouvoir retrouver les informations nécessaires pour créer l'item
            return ItemToKey(TextToItem(text));
        }
        /// <summary>
        /// Converts text to an item       
        /// </summary>
        /// <remarks>
        /// It's prefered to use this overload if you have the correct type
        /// </remarks>
        /// <param name="text">Text to convert</param>
        /// <returns>Item</returns>
        public override object TextToItem(string text)
        {
            return this.Module.TextToItem(text);
        }
        /// <summary>
        /// Convert a key to item
        /// </summary>
        /// <param name="key">Key to convert</param>
        /// <returns>Item</returns>
        public override object KeyToItem(object key)
        {
            // With caching on, each key reaches the module once. The result is stored even when it
            // is null, so a key that misses once keeps returning null until the dictionary is
            // cleared.
            if (KeyToItemInCache)
            {
                object item = null;
                // Dictionary lookups throw on a null key, so a null key cannot be used on the
                // cached path.
                if (KeyToItemDictionary.ContainsKey(key))
                {
                    item = KeyToItemDictionary[key];
                }
                else
                {
                    item = this.Module.KeyToItem(key);
                    KeyToItemDictionary.Add(key, item);
                }
                return item;
            }
            else
            {
                return this.Module.KeyToItem(key);
            }
        }
        /// <summary>
        /// Convert a key to text
        /// </summary>
        /// <param name="key">Key to convert</param>
        /// <returns>Text</returns>
        public override string KeyToText(object key)
        {
            // Always resolves through KeyToItem, so text lookups use and fill the cache too.
            return ItemToText(KeyToItem(key));
        }
        #endregion

        #region Methods - Filtering and Searching

        /// <summary>
        /// Creates the parameter of Initialize
        /// </summary>
        /// <returns>Parameters</returns>
        protected override object CreateInitializeParams()
        {
            // Without a module there are no params; the trace is written only when params really
            // are created.
            if (this.Module == null)
            {
                return null;
            }

            TraceLookup.CreateParams(this);
            return this.Module.CreateParams();
        }

        /// <summary>
        /// When current <see cref="Params"/> of Lookup changed
        /// </summary>
        protected override void RaiseParamsChanged()
        {
            if (this.Module == null)
            {
                return;
            }

            this.Module.RaiseParamsChanged();
        }

        /// <summary>
        /// Filters the value of a Lookup resolver
        /// </summary>
        /// <param name="param">Params for the request</param>
        /// <param name="options">Operations to do with the request</param>
        /// <param name="autocompletion">Text of auto completion found</param>
        /// <returns>The filtered items</returns>
        protected override IEnumerable Filter(QueryFilterParams param, QueryFilterOptions options, out string autocompletion)
        {
            // The module must implement IFilterResolver, or the cast throws InvalidCastException.
            return ((IFilterResolver)this.Module).Filter(param, options, out autocompletion);
        }
        /// <summary>
        /// Search the value of a Lookup resolver
        /// </summary>
        /// <param name="param">Params for the request</param>
        /// <param name="options">Operations to do with the request</param>
        /// <param name="autocompletion">Text of auto completion found</param>
        /// <returns>The founded item</returns>
        protected override object Search(QuerySearchParams param, QuerySearchOptions options, out string autocompletion)
        {
            // The module must implement ISearchResolver, or the cast throws InvalidCastException.
            return ((ISearchResolver)this.Module).Search(param, options, out autocompletion);  
        }  
        #endregion

        #region Methods - Business result

        /// <summary>
        /// Clear business result on <see cref="SelectionPropertySource"/>
        /// </summary>
        /// <returns>True if the result has cleared on <see cref="SelectionPropertySource"/></returns>
        protected internal override bool ClearBusinessResult()
        {
            if (this.SelectionPropertySource != null && this.SelectionProperty != null)
            {
                // Ensures that we have a view to assign result to and that it hasn't been detached from dynamic cell
                var view = LookupManagerHelper.GetEditableModule(Control as FrameworkElement) as IViewBaseInternal;

                if (view != null)
                {
                    object viewOrCell = this.SelectionPropertySource;
                    IViewBaseInternal viewBase = viewOrCell as IViewBaseInternal;
                    // A dynamic cell is not a view; its ReferenceObject holds the view that owns
                    // the violations.
                    if (viewBase == null)
                    {
                        IDynamicCellBase cell = viewOrCell as IDynamicCellBase;
                        if (cell != null)
                        {
                            viewBase = cell.ReferenceObject as IViewBaseInternal;
                        }
                    }

                    if (viewBase != null)
                    {
                        var viol = viewBase.PropertiesViolations[this.SelectionProperty.Name];
                        if (viol != null && viol.Any())
                        {
                            // Returns true whenever a view was found, even when there were no
                            // violations to clear.
                            viol.Clear();
                        }
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Throws business result on <see cref="SelectionPropertySource"/>
        /// </summary>
        /// <param name="br">The business result to throw</param>
        /// <returns>True if the result has thrown on <see cref="SelectionPropertySource"/></returns>
        protected internal override bool ThrowBusinessResult(BusinessResult br)
        {
            // Ensures that we have a view to assign result to
            var view = LookupManagerHelper.GetEditableModule(Control as FrameworkElement) as IViewBaseInternal;
            if (view == null)
            {
                return false;
            }

            // Only violations bound to this lookup's property are retargeted. Anything else goes
            // to the control's view unchanged, including a null result or one with no violations.
            if (this.SelectionPropertySource != null && this.SelectionProperty != null && br != null && br.AllViolations() != null && br.AllViolations().Any())
            {
                var newBr = new BusinessResult();

                object viewOrCell = this.SelectionPropertySource;
                IViewBaseInternal viewBase = viewOrCell as IViewBaseInternal;
                if (viewBase == null)
                {
                    IDynamicCellBase cell = viewOrCell as IDynamicCellBase;
                    if (cell != null)
                    {
                        viewBase = cell.ReferenceObject as IViewBaseInternal;
                    }
                }
                if(viewBase != null)
                {
                    // Violations are keyed by the view's entity, not the view, so they attach to
                    // the bound data object.
                    viewOrCell = viewBase.Entity;
                }

                // Every violation of the incoming result, whatever its original target, is copied
                // onto the selection property while keeping its kind, level, message and
                // parameters.
                var viol = newBr.EntitiesRef[viewOrCell].PropertiesRef[this.SelectionProperty.Name].Violations;
                foreach (var v in br.AllViolations())
                {
                    viol.Add(v.ErrorKind, v.Level, v.Message, v.Arguments);
                }

                br = newBr;
                // When SelectionPropertySource does not resolve to a view, the result goes to the
                // control's view.
                (viewBase ?? view).ThrowBusinessResultInternal(br);
            }
            else
            {
                view.ThrowBusinessResultInternal(br);
            }
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Base Manager for Lookup deriving from <see cref="LookupManagerWithModule{TModule}"/>
    /// Must be inherited for creating Lookup Manager for using in Plugin
    /// </summary>
    /// <typeparam name="TModule">Type of Model</typeparam>
    public abstract class UILookupManagerWithModule<TModule> : LookupManagerWithModule<TModule>, IDisplayableLookupManager where TModule : class, IUILookupModule
    {
        #region Properties 

        private IUILookupHost _host;

        /// <summary>
        /// True only while Show runs. OnCloseCanExecute reads it to stop a popup closing mid-show,
        /// or to let a non-popup host close only during that window.
        /// </summary>
        private bool _showing = false;

        /// <summary>
        /// Create a UI Lookup in a <see cref="IUILookupHost"/>
        /// </summary>
        /// <param name="control">Control to use in the host</param>
        /// <returns>An Host of Control</returns>
        protected abstract IUILookupHost CreateContainer(UIElement control);

        /// <summary>
        /// Gets or sets the lookup source
        /// </summary>
        public override IList Items
        {
            get
            {
                // Reloads on first access or after params expire. It is skipped while the module
                // is loading, so reading Items from inside a load does not start another one.
                if ((_items == null || ParamsIsExpired) && !this.Module.IsLoading)
                {
                    // Clears the query params before re-initializing so the LoadEntities pass
                    // starts without the previous query.
                    QueryParams = null;

                    CallInitialize(InitializeTrigger.LoadEntities);
                    // Items are reloaded only when there are none yet or the params differ from
                    // those used for the last load. Initialization that leaves the params
                    // unchanged reuses the current list.
                    if (_items == null || !CompareParams(Params, ParamUsedForLastLoadItems))
                    {
                        Module.LoadItems(false);
                    }
                    // The expired flag is cleared only after the load, so a throw above leaves it
                    // set and the next read tries again.
                    ParamsIsExpired = false;
                }
                return _items;
            }
            set
            {
                _items = value;
            }
        }

        private IList _items = null;

        private static bool CompareParams(object p1, object p2)
        {
            // Compares by value, so params rebuilt with the same content count as unchanged.
            CompareObjects compare = new CompareObjects();
            return compare.Compare(p1, p2);
        }
        /// <summary>
        /// Gets the host to used
        /// </summary>
        protected virtual IUILookupHost Host
        {
            get
            {
                return _host;
            }
            set
            {
                _host = value;
            }
        }
        /// <summary>
        /// Gets the control currently displayed
        /// </summary>
        protected internal override IUILookupContainer Container { get; set; }
        /// <summary>
        /// If the lookup is open
        /// </summary>
        protected internal override bool IsOpened
        {
            get
            {
                return Host != null && Host.IsShow;
            }
        }
        #endregion

        #region Methods - Container

        /// <summary>
        /// Attach a control contained in the host
        /// </summary>
        /// <param name="control">Control to attach</param>
        protected virtual void AttachContainer(UIElement control)
        {
            var uiContainer = control as UILookupContainer;
            if (uiContainer != null)
            {
                uiContainer.Manager = this;
            }
        }
        /// <summary>
        /// Closes the lookup selection popup
        /// </summary>
        protected virtual void Close()
        {
            if (this.Host == null)
            {
                return;
            }

            // The host is closed first. Notifications, detaching and the reset below all read Host
            // and Module, so they must come before the three fields are cleared.
            this.Host.Close();

            // Workaround to avoid the auto show of the Lookup Container when clicking several times on the button.
            Lookup lookup = this.Control as Lookup;
            if (lookup != null)
            {
                if (lookup.HadClickedOnButton)
                {
                    // Remembers a close that came from the button so the show that click triggers
                    // next is skipped once in OnShowExecuted.
                    WasClosedByButton = true;
                }

                lookup.HadClickedOnButton = false;
            }

            if (this.Host.Control is UILookupContainer)
            {
                (this.Host.Control as UILookupContainer).OnClose();
            }

            DetachContainer(this.Host.Control);

            Module.OnClosed();

            Type modelType = Module.GetType();
            ILookupEventsManager lookupEvents = ((ILookupEventsProvider)this).GetEvents(modelType);
            if (lookupEvents != null)
            {
                lookupEvents.OnClose(this);
            }

            ILookupEventsProvider property = SelectionProperty;

            if (property != null)
            {
                lookupEvents = property.GetEvents(modelType);
                if (lookupEvents != null)
                {
                    lookupEvents.OnClose(this);
                }
            }

            // Dropping Module makes the next access rebuild it from Kind, so each opening starts
            // with a fresh module.
            Container = null;
            Host = null;
            this.Module = null;
        }
        /// <summary>
        /// Removes the control from the host
        /// </summary>
        /// <param name="control">Control to remove</param>
        protected virtual void DetachContainer(UIElement control)
        {
            var uiContainer = control as UILookupContainer;
            if (uiContainer != null)
            {
                uiContainer.Manager = null;
            }

            // Removes all command bindings on the control, including any that the module did not
            // add.
            control.CommandBindings.Clear();

            // Undoes what Show set up: either UI registration with the module, or the DataContext
            // on the hosted element.
            if (Module is IUIModuleInternal)
            {
                if (this.Host is UserControl)
                {
                    (Module as IUIModuleInternal).UnregisterUserInterface(this.Host as UserControl);
                }
                else
                {
                    (Module as IUIModuleInternal).UnregisterUserInterface(this.Host.Control as UserControl);
                }
            }
            else if (this.Host.Control is FrameworkElement)
            {
                (this.Host.Control as FrameworkElement).DataContext = null;
            }
        }

        #endregion

        #region Methods - ICommand delegate

        /// <summary>
        /// If the lookup can close
        /// </summary>
        /// <param name="parameter">Additional parameter</param>
        /// <returns>If the close command can execute</returns>
        protected override bool OnCloseCanExecute(object parameter)
        {
            // Closing is blocked while a close is already running, which stops a re-entrant Close
            // from a handler.
            if (this.Host == null || this.Module.IsClosing)
            {
                return false;
            }

            if (this.Host is LookupPopup)
            {
                // A popup cannot close while it is being shown. Other hosts can close during the
                // show, or at any time when the lookup is in a form.
                return !_showing;
            }
            else
            {
                bool isFormLookup = Control as Lookup != null && ((Lookup)Control).DisplayMode == LookupDisplayMode.InForm;
                return _showing || isFormLookup;
            }
        }

        /// <summary>
        /// Called when command Close is fired
        /// </summary>
        /// <param name="parameter">Additional parameter</param>
        protected override void OnCloseExecuted(object parameter)
        {
            try
            {
                // Exceptions from Close are discarded. IsClosing is still reset, so a later close
                // is not blocked.
                this.Module.IsClosing = true;
                Close();
            }
            catch
            {
            }
            finally
            {
                this.Module.IsClosing = false;
            }
        }

        /// <summary>
        /// Hanlding of the change of the kind
        /// </summary>
        protected override void OnKindChanged()
        {
            if (this.Host != null && IsOpened)
            {
                // An open lookup is closed through the command so the full Close path runs for the
                // old kind before its module is dropped.
                Lookup.CloseLookupCommand.Execute(this.Host.Control as ILookupManagerProvider);
            }
            this.Module = null;
            Host = null;
            Container = null;
            base.OnKindChanged();
        }

        /// <summary>
        /// If the selection popup can show
        /// </summary>
        /// <param name="parameter">Additional parameter</param>
        /// <returns>If the show command can execute</returns>
        protected override bool OnShowCanExecute(object parameter)
        {
            Lookup lookup = Control as Lookup;
            if (lookup != null)
            {
                if (lookup.DisplayMode == LookupDisplayMode.InForm)
                {
                    return true;
                }
                else
                {
                    // A popup on a read-only lookup opens only when CanOpenWhenReadOnly is set.
                    // Form mode and other controls always open.
                    return lookup.CanOpenWhenReadOnly || !lookup.IsReadOnly;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Called when command Show is fired
        /// </summary>
        /// <param name="parameter">Additional parameter</param>
        protected override void OnShowExecuted(object parameter)
        {
            Lookup lookup = Control as Lookup;
            // Case where we don't need to load all items because lookup is readonly and mode is in polymorphic datagrid
            if (lookup != null && lookup.IsReadOnly && lookup.Kind != null && lookup.Kind.UIMode != LookupUIMode.Form)
            {
            }
            // Workaround to avoid that the Lookup Container is auto opened after clicking the button (It will be closed if we click several times on the button.)
            else if (WasClosedByButton)
            {
                // The flag is used up, so the click after next opens the lookup normally.
                WasClosedByButton = false;
            }
            else
            {
                if (!IsOpened)
                {
                    Show();
                }
            }
        }
        #endregion


        /// <summary>
        /// Setting up the lookup to be seen
        /// </summary>
        /// <returns>Dialog Result</returns>
        internal virtual DialogResult Show()
        {
            // Clears the items so the next read reloads them for this opening.
            Items = null;
            Host = CreateContainer(Control as UIElement);

            // Workaround to avoid the auto show of the Lookup Container when clicking several times on the button.
            Lookup lookup = Control as Lookup;
            if (lookup != null)
            {
                lookup.HadClickedOnButton = false;
            }

            if (this.Module is IUIModuleInternal)
            {
                if (Host is UserControl)
                {
                    (this.Module as IUIModuleInternal).RegisterUserInterface(Host as UserControl);
                }
                else
                {
                    (this.Module as IUIModuleInternal).RegisterUserInterface(this.Host.Control as UserControl);
                }
            }
            else if (this.Host.Control is FrameworkElement)
            {
                (this.Host.Control as FrameworkElement).DataContext = this.Module;
            }

            try
            {
                _showing = true;
                // _showing is set before OnShow, so close requests during the show are handled by
                // OnCloseCanExecute.
                if (Host.Control is UILookupContainer)
                {
                    (Host.Control as UILookupContainer).OnShow();
                }

                // Synchronize parent control with lookup item source
                if (Module.Items != null)
                {
                    FrameworkElement element = lookup;
                    if (element == null)
                    {
                        element = Container as FrameworkElement;
                    }
                    if (element != null)
                    {
                        // Posted to the dispatcher so the selection is positioned after the host
                        // and its items view are live, not during Show.
                        element.Dispatcher.BeginInvoke(new Action(SetInitialLookupSelection), System.Windows.Threading.DispatcherPriority.Normal);
                    }
                }
                // Host.Show may block for a dialog host, and _showing stays true until it returns.
                return Host.Show();
            }
            finally
            {
                _showing = false;
            }
        }

        /// <summary>
        /// Positions the items view of the lookup on its initial selection
        /// </summary>
        protected internal override void SetInitialLookupSelection()
        {
            LookupHelperControl helperControl = Control as LookupHelperControl;
            ICollectionView itemsView = System.Windows.Data.CollectionViewSource.GetDefaultView(this.Module.Items);
            if (itemsView != null)
            {
                // With no selection, or a single selection whose first key differs from the parent
                // control's, the view goes to the first row. This does not apply when the plugin
                // set the uncommitted key.
                bool hasNoSelection = this.Module.SelectedKeys.Count == 0;
                // helperControl.Parent is dereferenced without a null check when the control is a
                // LookupHelperControl.
                bool differsFromParent = helperControl != null && !hasNoSelection && helperControl.Parent.SelectedKeys != null
                    && (helperControl.Parent.SelectedKeys.Count == 0 || !this.Module.SelectedKeys[0].Equals(helperControl.Parent.SelectedKeys[0]));
                if (!UncommitedSelectedKeySetByPlugin && (hasNoSelection || !IsMultiSelection && differsFromParent))
                {
                    itemsView.MoveCurrentToPosition(0);
                }
                else
                {
                    object item = null;
                    foreach (object key in this.Module.SelectedKeys)
                    {
                        item = this.Module.KeyToItem(key);
                        if (item != null)
                        {
                            break;
                        }
                    }
                    // The loop only checks whether some selected key resolves to an item; the view
                    // is moved only when none does.
                    if (item == null)
                    {
                        itemsView.MoveCurrentToFirst();
                    }
                    // The plugin flag is cleared only on this branch. After the first-row branch
                    // it stays set.
                    UncommitedSelectedKeySetByPlugin = false;
                }
            }
        }


        /// <summary>
        /// Throw business result
        /// </summary>
        /// <param name="br">A result to throw</param>
        /// <returns>True if the result has thrown</returns>
        protected internal override bool ThrowBusinessResult(BusinessResult br)
        {
            if (this.Host is LookupForm)
            {
                // A form host shows the too-many-items state instead of throwing the result, and
                // reports that nothing was thrown.
                CheckThreshold();
                return false;
            }
            else
            {
                return base.ThrowBusinessResult(br);
            }
        }

        /// <summary>
        /// Creates the parameter of Initialize
        /// </summary>
        /// <returns>Parameters</returns>
        protected override object CreateInitializeParams()
        {
            return base.CreateInitializeParams();
        }

        #region IDisplayableLookupManager
        /// <summary>
        /// Setting up the lookup to be seen
        /// </summary>
        /// <returns>Dialog Result</returns>
        DialogResult IDisplayableLookupManager.Show()
        {
            return this.Show();
        }
        /// <summary>
        /// Closes the lookup selection popup
        /// </summary>
        void IDisplayableLookupManager.Close()
        {
            this.Close();
        }
        #endregion

        #region Private & protected methods

        /// <summary>
        /// Checking the responses number
        /// </summary>
        protected void CheckThreshold()
        {
            UIFormLookupContainer formContainer = Host.Control as UIFormLookupContainer;
            if (formContainer != null)
            {
                var uiFormLookup = formContainer.Content as UIFormLookupControl;
                if (uiFormLookup != null)
                {
                    // The threshold flag is set from the Error_HasTooManyItems bit of ItemsStatus,
                    // whatever other status bits are set.
                    uiFormLookup.IsThresholdHit = (ItemsStatus & LookupLoadedItemsStatus.Error_HasTooManyItems) == LookupLoadedItemsStatus.Error_HasTooManyItems;
                }
            }
        }
        #endregion
    }
}
