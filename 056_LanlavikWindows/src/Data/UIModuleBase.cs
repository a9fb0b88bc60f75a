namespace Lanlavik.Windows.Data
{
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Controls;
using Lanlavik.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Data.MetaData;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ComponentModel;

/// <summary>
/// Represents the base of any module of graphic user interface.
/// </summary>
/// <typeparam name="TRootModel">The type of the root data model.</typeparam>
public class UIModuleBase<TRootModel, TModuleManager> :
        ViewBase<TRootModel>, IUIModuleInternal, IHandlersRepository
                where TRootModel : class
                where TModuleManager : UIModuleManager, new()
    {
        #region Private Variables
        private bool _viewIsRecordable;
        private ReadOnlyObservableCollection<UIModuleOption> _options;
        private ObservableCollection<UIModuleOption> _optionsInternal;
        private TModuleManager _manager;
        private StatesManager _states;
        private ObjectContext _context;
		#endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="UIModuleBase{TRootModel, TModuleManager}"/> class.
        /// </summary>
        public UIModuleBase()
            : this(new UIModuleOption[0])
        {
        }

        #region isAlive Management

        /// <summary>
        /// isAlive allows you to manage the lifetime of module via forms; it is based on whether or not module is used for a form.
        /// </summary>
        private bool _isAlive = false;

        /// <summary>
        /// _isAlwaysAlive allows you to advance the call to the ReleaseContext module at the end of each form even if the module is still used for a form; it is_isAlive which serves as a basis
        /// </summary>
        private bool _isAlwaysAlive = false;

        /// <summary>
        /// _userInterfacesInputBinding is the list to store shortcut commands for a form.
        /// </summary>
        private Dictionary<UserControl, HashSet<KeyBinding>> _userInterfacesInputBinding = new Dictionary<UserControl, HashSet<KeyBinding>>();

        /// <summary>
        /// _isInSave is a flag that indicates whether the Save button was clicked. For example when a shortcut is used to save the command Save is run. This variable is used to be bypassed the methods BeforeSaveExecuted.
        /// </summary>
        private bool _isInSave = false;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="UIModuleBase{TRootModel, TModuleManager}"/> class.
        /// </summary>
        public UIModuleBase(params UIModuleOption[] options)
                    : base()
        {
            // The manager is created and linked to this module before options are added, so
            // handlers reacting to the initial options can already reach Manager.
            _manager = new TModuleManager();
            _manager.UIModule = this;
            // IsCriticalStateProperty is static, so this subscribes every instance to a shared
            // event; each instance forwards every change it receives to its own
            // InternalIsCriticalStateChanging listeners.
            UIModuleBase<TRootModel, TModuleManager>.IsCriticalStateProperty.Changing += IsCriticalState_Changing;
            // Options passed here go through the same CollectionChanged path as later additions,
            // so OnOptionsChanged runs once per initial option, including immutable ones.
            InitializeOptions(options);
        }

        internal sealed override void AfterInitializeAdapterFactory()
        {
            this.AdapterFactory.InventoryOfAdapters(typeof(TRootModel));
        }

        internal virtual EditableAdapterFactory CreateAdapterFactory()
        {
            return new WindowsEditableAdapterFactory();
        }

        EditableAdapterFactory IUIModuleInternal.CreateAdapterFactory()
        {
            return CreateAdapterFactory();
        }

        /// <summary>
        /// Sets the adapter factory to edit state
        /// </summary>
        /// <param name="state">Edit state of module</param>
        protected override void BeginEditInternal(EditState state)
        {
            ((IWindowsEditableAdapterFactoryInternal)this.AdapterFactory).SetState(EditableAdapterFactoryState.Editing);
            // The factory is switched to Editing before base.BeginEditInternal runs, so adapters
            // created during the base step already see the editing state.
            base.BeginEditInternal(state);
        }

        /// <summary>
        /// Sets the adapter factory to normale state
        /// </summary>
        protected sealed override void EndEditInternal()
        {
            // Here the order is reversed: base ends editing first and the factory returns to
            // Normale afterwards, so the base step still runs with adapters in the editing state.
            base.EndEditInternal();
            ((IWindowsEditableAdapterFactoryInternal)this.AdapterFactory).SetState(EditableAdapterFactoryState.Normale);
        }

        /// <summary>
        /// Sets the adapter factory to normale state
        /// </summary>
        protected override void ClearCancelEditInternal()
        {
            base.ClearCancelEditInternal();
            ((IWindowsEditableAdapterFactoryInternal)this.AdapterFactory).SetState(EditableAdapterFactoryState.Normale);
        }

        private void InitializeOptions(UIModuleOption[] options)
        {
            // The handler is attached before the loop so that the initial options also raise
            // OnOptionsChanged; AddOption and RemoveOption reject immutable options, so those can
            // only enter here.
            _optionsInternal = new ObservableCollection<UIModuleOption>();
            OptionsInternal.CollectionChanged += Options_CollectionChanged;

            foreach (UIModuleOption item in options)
            {
                OptionsInternal.Add(item);
            }
        }

        /// <summary>
        /// Adds an option to the module.
        /// </summary>
        public void AddOption(UIModuleOption option)
        {
            // Immutability is checked first, so an immutable option is rejected even when it is
            // already present or the module is editing.
            if (option.IsImmutable)
            {
                throw new NotSupportedException("This option is immutable! It should only be added in the constructor and can not be deleted.");
            }

            // Duplicates are refused because Remove on ObservableCollection drops only the first
            // match, so a second copy would keep the option active after removal.
            if (OptionsInternal.Contains(option))
            {
                throw new NotSupportedException("This option already exists on the module.");
            }

            // Options may only change outside editing, so an edit session always sees a fixed
            // option set from BeginEdit to its end.
            if (this.IsEditing)
            {
                throw new NotSupportedException("The module should not be editing.");
            }

            OptionsInternal.Add(option);
        }

        /// <summary>
        /// Removes an option from the module.
        /// </summary>
        public void RemoveOption(UIModuleOption option)
        {
            if (option.IsImmutable)
            {
                throw new NotSupportedException("This option is immutable! It should only be added in the constructor and can not be deleted.");
            }

            if (this.IsEditing)
            {
                throw new NotSupportedException("The module should not be editing.");
            }

            // Removing an option that is not present does nothing and raises no OnOptionsChanged,
            // because the collection fires no event then.
            OptionsInternal.Remove(option);
        }

        private void Options_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Replace, Move and Reset are refused, so subclasses overriding OnOptionsChanged only
            // have to handle single additions and removals.
            if (e.Action != NotifyCollectionChangedAction.Add && e.Action != NotifyCollectionChangedAction.Remove)
            {
                throw new NotSupportedException("The options can only be added or removed");
            }

            this.OnOptionsChanged(new UIModuleOptionsChangedEventArgs(e));
        }

        /// <summary>
        /// Called when options changed.
        /// </summary>
        protected virtual void OnOptionsChanged(UIModuleOptionsChangedEventArgs e)
        {
        }

        internal event EventHandler<CriticalStateEventArgs> InternalIsCriticalStateChanging;

        /// <summary> IsCriticalState is a flag used to specify if a module is in a critical state.
        /// </summary>
        internal static readonly ViewValueProperty<TRootModel, UIModuleBase<TRootModel, TModuleManager>, bool> IsCriticalStateProperty =
            new ViewValueProperty<TRootModel, UIModuleBase<TRootModel, TModuleManager>, bool>("IsCriticalState");

        /// <summary>
        /// Listeners get only the proposed value; the event fires before the new value is stored,
        /// so reading IsCriticalState inside a handler still returns the old value.
        /// </summary>
        private void IsCriticalState_Changing(object sender, UpdatablePropertyChangingEventArgs<TRootModel, UIModuleBase<TRootModel, TModuleManager>, bool> e)
        {
            if (InternalIsCriticalStateChanging != null)
            {
                CriticalStateEventArgs args = new CriticalStateEventArgs();
                args.Value = e.ProposedValue;
                InternalIsCriticalStateChanging(sender, args);
            }
        }

        sealed protected override void BeforeSetCurrent(object entity)
        {
            // SetDefaultValues decides whether the incoming entity is recordable;
            // LaunchInitialisation reads the result later, so it must be set before
            // base.BeforeSetCurrent continues the set-current sequence.
            SetDefaultValues(entity, out _viewIsRecordable);

            base.BeforeSetCurrent(entity);
        }

        sealed protected override void LaunchInitialisation()
        {
            // Base initialisation completes before editing starts, so a recordable entity enters
            // Inserting only after the view is fully initialised.
            base.LaunchInitialisation();

            if(_viewIsRecordable)
            {
                // BeginEdit must come before SetEditState, because BeginEditInternal switches the
                // adapter factory to Editing before the insert state is applied.
                this.BeginEdit();
                this.SetEditState(EditState.New);
            }
        }
        #region IModuleInternal Members

        /// <summary>
        /// Gets the options of the module. The options are defined at the time of the creation of the module.
        /// </summary>
		/// <value>
		/// The options of the module. The options are defined at the time of the creation of the module.
		/// </value>
        [NotifyPropertyChangedOptions(false)]
        public ReadOnlyObservableCollection<UIModuleOption> Options
        {
            get
            {
                if (_options == null)
                {
                    // Created lazily over the same inner collection, so the read-only view always
                    // reflects later AddOption and RemoveOption calls.
                    _options = new ReadOnlyObservableCollection<UIModuleOption>(OptionsInternal);
                }

                return _options;
            }
        }

        internal ObservableCollection<UIModuleOption> OptionsInternal
        {
            get
            {
                return _optionsInternal;
            }
        }

        /// <summary>
        /// Sets the Type of Backup for this ModuleBase.
        /// </summary>
        protected BackupType? BackupType
        {
            get
            {
                return this.BackupTypeInternal;
            }

            set
            {
                // Assigning the current value is always allowed, even during editing; only a real
                // change is refused while editing.
                if (this.BackupTypeInternal != value)
                {

                    if (this.IsEditing)
                    {
                        throw new NotSupportedException("The type of backup can not be changed during editing.");
                    }

                    this.BackupTypeInternal = value;
                }
            }
        }

        /// <summary>
        /// Gets the manager of this module.
        /// </summary>
		/// <value>
		/// The manager of this module.
		/// </value>
        [NotifyPropertyChangedOptions(false)]
        public TModuleManager Manager
        {
            get
            {
                return _manager;
            }
        }

        UIModuleManager IUIModule.Manager
        {
            get
            {
                return Manager;
            }
        }

        /// <summary>
        /// Gets the Save request message.
        /// </summary>
        /// <returns> The message key that has to be displayed when the user wants to save and the manager Save command
        /// could not function.</returns>
        [NotifyPropertyChangedOptions(false)]
        public virtual string SaveRequestMessage
        {
            get
            {
                return "Main.ShowApplyUpdates";
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the module is in critical state or not.
        /// </summary>
		/// <value>
		///   <c>true</c> if the module is in critical state; otherwise, <c>false</c>.
		/// </value>
        [NotifyPropertyChangedOptions(false)]
        public bool IsCriticalState
        {
            get
            {
                return this.GetValue(IsCriticalStateProperty);
            }
            set
            {
                this.SetValue(IsCriticalStateProperty, value);
            }
        }

        /// <summary>
        /// If it returns <c>true</c>, the object is already in use or have been in use. In this case, ReleaseContext will be call when the using form is closed.
        /// Otherwise, it is up to the user to control the liberation of resources.
        /// </summary>
		/// <value>
		///   <c>true</c> if this instance is alive; otherwise, <c>false</c>.
		/// </value>
        [NotifyPropertyChangedOptions(false)]
        public override bool IsAlive
        {
            get
            {
                // IsAlwaysAlive overrides the form-based tracking: while it is set the module
                // reports alive even after all forms have unregistered.
                if (_isAlwaysAlive)
                {
                    return true;
                }
                return _isAlive;
            }
        }

        /// <summary>
        /// When it returns <c>true</c>, the ReleaseContext method is immediately called after the form closes even if the module was later acquired by another form. When the value is set to <c>false</c>, ReleaseContext method is called after the display form closes only if the module is no longer in use by other forms.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NotifyPropertyChangedOptions(false)]
        public bool IsAlwaysAlive
        {
            get
            {
                return _isAlwaysAlive;
            }
            set
            {
                _isAlwaysAlive = value;
            }
        }

        bool IUIModule.IsInSave
        {
            get
            {
                return _isInSave;
            }
        }

        void IUIModuleInternal.SetIsInSaveInternal(bool value)
        {
            _isInSave = value;
        }

        void IUIModuleInternal.AfterRegisterUserInterfaces(UserControl userInterface)
        {
            AfterRegisterUserInterface(userInterface);
        }

        /// <summary>
        /// Called after registering the form to store the input bindings declared via GetKeysBindingUserInterface.
        /// </summary>
        /// <param name="userInterface"></param>
        public void AfterRegisterUserInterface(UserControl userInterface)
        {
            HashSet<KeyBinding> keysBinding = new HashSet<KeyBinding>();
            // Dictionary.Add throws if the same control is registered twice without an
            // unregistration in between.
            _userInterfacesInputBinding.Add(userInterface, keysBinding);

            GetKeysBindingUserInterface(userInterface, keysBinding);

            foreach (KeyBinding item in keysBinding)
            {
                // Every binding passes this module as its command parameter, so the shared
                // UIModuleManager commands know which module the shortcut targets.
                item.CommandParameter = this;
                userInterface.InputBindings.Add(item);
            }
        }

        /// <summary>
        /// Defines the input bindings for a form.
        /// </summary>
        /// <param name="userInterface">UserInterface with which the input bindings should be associated.</param>
        /// <param name="keysBinding">Input bindings to associate</param>
        protected virtual void GetKeysBindingUserInterface(UserControl userInterface, HashSet<KeyBinding> keysBinding)
        {
            // Defaults: Ctrl+S post, Ctrl+Insert local append, Ctrl+Delete local delete, F5
            // refresh, Ctrl+N append. Overrides can add, remove or replace entries in the set
            // before they are attached.
            keysBinding.Add(new KeyBinding(UIModuleManager.PostCommand, new KeyGesture(Key.S, ModifierKeys.Control)));
            keysBinding.Add(new KeyBinding(UIModuleManager.AppendLocalCommand, new KeyGesture(Key.Insert, ModifierKeys.Control)));
            keysBinding.Add(new KeyBinding(UIModuleManager.DeleteLocalCommand, new KeyGesture(Key.Delete, ModifierKeys.Control)));
            keysBinding.Add(new KeyBinding(UIModuleManager.RefreshCommand, new KeyGesture(Key.F5)));
            keysBinding.Add(new KeyBinding(UIModuleManager.AppendCommand, new KeyGesture(Key.N, ModifierKeys.Control)));
        }

        void IUIModuleInternal.AfterUnregisterUserInterfaces(UserControl userInterface)
        {
            AfterUnregisterUserInterfaces(userInterface);
        }

        /// <summary>
        /// Called after unregistering the form to release the bindings of entries related to it.
        /// </summary>
        /// <param name="userInterface"></param>
        public void AfterUnregisterUserInterfaces(UserControl userInterface)
        {
            HashSet<KeyBinding> keysBinding;
            // Unregistering a control that was never registered, or was already unregistered, is a
            // no-op.
            if (_userInterfacesInputBinding.TryGetValue(userInterface, out keysBinding))
            {
                foreach (KeyBinding item in keysBinding)
                {
                    // The command parameter is cleared so that a detached binding no longer holds
                    // a reference to this module.
                    item.CommandParameter = null;
                    userInterface.InputBindings.Remove(item);
                }

                _userInterfacesInputBinding.Remove(userInterface);
            }
        }

        bool IUIModuleInternal.BeforeSaveExecuted()
        {
            return BeforeSaveExecuted();
        }

        /// <summary>
        /// Called before Save.
        /// </summary>
        /// <returns><c>false</c> if the Save command should be cancelled;otherwise, <c>true</c>.</returns>
        protected virtual bool BeforeSaveExecuted()
        {
            return true;
        }

        /// <summary>
        /// Gets the handlers repository of the module that owns this one; null for a module without owner.
        /// </summary>
        protected virtual IHandlersRepository ParentHandlersRepository
        {
            get { return null; }
        }

        /// <summary>
        /// If the ValidationScopeStable option is set to true, this method checks if the module can save.
        /// </summary>
        bool IUIModuleInternal.CheckValidationScope()
        {
            bool canSave = true;

            // Without the ValidationScopeStable option this method always allows saving and never
            // calls the manager's default save.
            if (Options.Contains(UIModuleBaseOptions.ValidationScopeStable))
            {
                // The && operators short-circuit: violations are checked only if
                // SaveExecutedDefault returns true, and a property-level error skips the
                // module-level check.
                canSave = this.Manager.SaveExecutedDefault(this) &&
                    !HasPropertiesViolation(BusinessViolationLevel.Error) && !HasViolation(BusinessViolationLevel.Error);
            }

            return canSave;
        }

        /// <summary>
        /// Manages the lifetime of the module. This method determines if the module is in use by UI User Interface.
        /// </summary>
        void IUIModule.RegisterUserInterface(UserControl userInterface)
        {
            // The module becomes alive as soon as any form registers, even if that form
            // unregisters straight away.
            _isAlive = true;
            this.Manager.RegisterUserInterface(userInterface);
        }

        /// <summary>
        /// Manages the lifetime of the module. This method determines if the module is in use by the UI User Interface when close.
        /// </summary>
        void IUIModule.UnregisterUserInterface(UserControl userInterface)
        {
            this.Manager.UnregisterUserInterface(userInterface);

            // The module stays alive until the manager's last form is gone; with two forms open,
            // closing one leaves it alive.
            if (this.Manager.UserInterfaces.Count == 0)
            {
                _isAlive = false;
            }
        }

        /// <summary>
        /// Clears the pending updates of the module.
        /// </summary>
        void IUIModuleInternal.ClearStates()
        {
            this.ClearUpdatesPending();
        }

		#endregion

		#region IViewBaseInternal Members

        void IViewBaseInternal.BeginAggregateBusinessResult()
        {
            this.BeginAggregateBusinessResult();
        }

        void IViewBaseInternal.EndAggregateBusinessResult()
        {
            this.EndAggregateBusinessResult();
        }


        void IViewBaseInternal.ClearBusinessResult()
        {
            // false is passed to ClearBusinessResultInternal here, as the only argument this
            // interface path ever uses.
            this.ClearBusinessResultInternal(false);
        }

        #endregion

        #region states

        /// <summary>
        /// Gets a ICustomPropertyDescriptor that allows managing the states of the module.
        /// </summary>
		/// <value>
		/// A ICustomPropertyDescriptor that allows managing the states of the module.
		/// </value>
        [NotifyPropertyChangedOptions(false)]
        public StatesManager States
        {
            get
            {
                if (_states == null)
                {
                    // Created on first access, so a module whose States are never read never
                    // allocates a StatesManager.
                    _states = new StatesManager();
                }

                return _states;
            }
        }

        #endregion

        #region IOwnerObject
        /// <summary>
        /// provides an instance of the requested object
        /// </summary>
        /// <typeparam name="T">class type</typeparam>
        /// <param name="description">class description</param>
        /// <returns>instance of class, by default null </returns>
        public T InstanceFor<T>(IObjectDescription<T> description) where T : class
        {
            // Both object-provider methods go through the lazily created ObjectContext, so the
            // first call also creates the context.
            return ((IObjectProviderOwner)this).Context.InstanceFor(description);
        }

        /// <summary>
        /// provides an instance of the requested object, by the description that its type publishes
        /// </summary>
        /// <typeparam name="T">class type</typeparam>
        public T InstanceFor<T>() where T : class
        {
            return ((IObjectProviderOwner)this).Context.InstanceFor(ObjectProviderExtensions.DescriptionOf<T>());
        }

        /// <summary>
        /// Contexte utilisateur de type <typeparamref name="TContext"/> associé à ce module
        /// </summary>
        /// <typeparam name="TContext">type du contexte</typeparam>
        protected TContext GetCurrentContext<TContext>() where TContext : UIContextBase<TContext>, new()
        {
            return UIContextBase<TContext>.GetContext(((IObjectProviderOwner)this).Context);
        }

        /// <summary>
        /// Do the translation between objects, a pre association between a key and an object to return (this mechanism is only for one item only reference)
        /// </summary>
        /// <param name="refDescription">description of request object</param>
        /// <param name="bindedDescription">description of object to return</param>
        /// <exception cref="ArgumentNullException">requested object is null</exception>
        /// <exception cref="ArgumentNullException">returned object is null</exception>
        public void TranslateFor(IObjectDescription refDescription, IObjectDescription bindedDescription)
        {
            ((IObjectProviderOwner)this).Context.TranslateFor(refDescription, bindedDescription);
        }

        ObjectContext IObjectProviderOwner.Context
        {
            get
            {
                // The context is created with this module as its owner, and the same instance is
                // reused for the module's whole lifetime.
                if (_context == null)
                    _context = new ObjectContext(this);

                return _context;
            }
        }
        #endregion

        #region IHandlersRepository Members

        /// <summary>
        /// The module keeps the weak-event handlers whose target it is: they live as long as the module.
        /// </summary>
        void IHandlersRepository.AddHandler(WeakEvent weakEvent, Delegate handler)
        {
            Lanlavik.ComponentModel.Internal.TargetHandlersRepository.For(this).AddHandler(weakEvent, handler);
        }

        void IHandlersRepository.RemoveHandler(WeakEvent weakEvent, Delegate handler)
        {
            Lanlavik.ComponentModel.Internal.TargetHandlersRepository.For(this).RemoveHandler(weakEvent, handler);
        }

        void IHandlersRepository.GetHandlers(WeakEvent weakEvent, object sender, ref List<Delegate> result)
        {
            Lanlavik.ComponentModel.Internal.TargetHandlersRepository.For(this).GetHandlers(weakEvent, sender, ref result);
        }
        #endregion

        #region INotifyInitialized Members

        /// <summary>
        /// Occurs when the module is initialized.
		/// <para><note type="implement">If override this method call the base</note></para>
		/// <para><note type="important">This method is called only once when the module is created.</note></para>
        /// </summary>
        public virtual void OnInitialized()
        {
        }
        #endregion

        event EventHandler<CriticalStateEventArgs> IUIModuleInternal.IsCriticalStateChanging
        {
            add
            {
                InternalIsCriticalStateChanging += value;
            }

            remove
            {
                InternalIsCriticalStateChanging -= value;
            }
        }
}

/// <summary>
/// Stores UI options.
/// </summary>
public class UIOptionsBase
{
    public UIOptionsBase()
    {
    }
}

/// <summary>
/// Contains some UI options related to an uiModule
/// </summary>
public class UIModuleBaseOptions : UIOptionsBase
{
    /// <summary>
    /// NotNotifyEditing marks the module  to be excluded from group Save SaveResult messages alert.
    /// <para><note type="important">If you set this option to true the implement BeforeSaveExecuted in UIModuleBase is not call.</note></para>
    /// <para><note type="important">With this option you will be not have the OnChildrenSave call in root model.</note></para>
    /// </summary>
    public static readonly UIModuleOption NotNotifyEditing = new UIModuleOption("NotNotifyEditing", true);

    /// <summary>
    /// ReadOnly marks the module as read only for insert and update objects, use also in case of criticalState.
    /// </summary>
    public static readonly UIModuleOption ReadOnly = new UIModuleOption("ReadOnly", true);

    /// <summary>
    ///ValidationScopeStable marks the module as an area of validation for the SAVE command. Thus, if there is an error in this module, it is not saved even if it is not active.
    /// </summary>
    public static readonly UIModuleOption ValidationScopeStable = new UIModuleOption("ValidationScopeStable", true);

    private static readonly UIModuleBaseOptions Instance;

    /// <summary>
    /// Initializes a new instance of the <see cref="UIModuleBaseOptions"/> class.
    /// </summary>
    protected UIModuleBaseOptions()
    {
    }

    static UIModuleBaseOptions()
    {
        // Static constructors run once per type, so Instance is null here; the check never skips
        // the assignment.
        if (Instance == null)
        {
            Instance = new UIModuleBaseOptions();
        }
    }
}
}
