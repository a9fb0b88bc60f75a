/*
 * Wraps an inner ICommand so one object can be bound in toolbars, menus and ribbons as both a
 * command and a command source. When Command changes, the action moves its handler from the old
 * command's CanExecuteChanged to the new one's and re-evaluates. CanExecute works out the
 * parameter and target, asks the inner command, and caches the answer in InternalCanExecute; that
 * cache coerces IsEnabled, so the enabled state follows the command. Execute forwards the call the
 * same way, between the OnBeforeExecute and OnAfterExecute hooks. The static
 * CanUseCanExecuteChangedCommand flag decides whether CanExecuteChanged subscribers are kept on
 * the action or attached to CommandManager.RequerySuggested.
 */
namespace Lanlavik.Windows.Input.Primitives
{
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Input;
	using System.Windows.Markup;
	using Lanlavik.Windows.Host;
	using Lanlavik.Windows.Rights;
	using System.Globalization;
	using System.Linq;

	/// <summary>
	/// Represent an action that can be bind inside ToolBar, Menu and Ribbon component
	/// </summary>
	[RuntimeNameProperty("Name")]
	[TypeConverter(typeof(ActionConverter))]
	public abstract class ActionBase : DependencyObject, ICommandSource, ICommand, IComponentFunction
	{
		#region Dependency Properties

		/// <summary>
		/// Indicates whether CanExecuteChanged is raised by the action itself rather than by the CommandManager
		/// </summary>
		public static bool CanUseCanExecuteChangedCommand = true;

		/// <summary>
		/// Name
		/// </summary>
		public static readonly DependencyProperty NameProperty;

		/// <summary>
		/// Uid (for Help manager)
		/// </summary>
		public static readonly DependencyProperty UidProperty;

		/// <summary>
		/// Header
		/// </summary>
		public static readonly DependencyProperty HeaderProperty;

		/// <summary>
		/// HelpHeader
		/// </summary>
		public static readonly DependencyProperty HelpHeaderProperty;

		/// <summary>
		/// IsEnabled
		/// </summary>
		public static readonly DependencyProperty IsEnabledProperty;

		/// <summary>
		/// Icon
		/// </summary>
		public static readonly DependencyProperty IconProperty;

		/// <summary>
		/// HasIconBinding
		/// </summary>
		public static readonly DependencyProperty HasIconBindingProperty;

		/// <summary>
		/// Visibility
		/// </summary>
		public static readonly DependencyProperty VisibilityProperty;

		/// <summary>
		/// Command
		/// </summary>
		public static readonly DependencyProperty CommandProperty;

		/// <summary>
		/// Recomputed in CommandChanged. It is true for a RoutedCommand, or for an
		/// IDescriptorCommand whose BasedOnRequerySuggested is set. When true, CanExecute first
		/// asks AllowCanExecutePropagation, and CommandChanged does not raise CanExecuteChanged at
		/// once.
		/// </summary>
		private bool _canExecuteBasedOnRequerySuggested = false;
		/// <summary>
		/// CommandTarget
		/// </summary>
		public static readonly DependencyProperty CommandTargetProperty;

		/// <summary>
		/// CommandParameter
		/// </summary>
		public static readonly DependencyProperty CommandParameterProperty;

		/// <summary>
		/// Holds the subscribers added through CanExecuteChanged while
		/// CanUseCanExecuteChangedCommand is true; OnCanExecuteChanged forwards inner command
		/// notifications to them.
		/// </summary>
		private EventHandler _canExecuteChanged;
		/// <summary>
		/// Created once and then reused, so UnhookCommand removes the same delegate instance that
		/// HookCommand added.
		/// </summary>
		private EventHandler CanExecuteChangedHandler;

		/// <summary>
		/// Static constructor...
		/// </summary>
		static ActionBase()
		{
			// Name defaults to empty; OnNameChanged registers with ActionManager only for
			// non-empty values.
			NameProperty = DependencyProperty.Register("Name", typeof(string), typeof(ActionBase), new UIPropertyMetadata(string.Empty, OnNameChanged));
			UidProperty = DependencyProperty.Register("Uid", typeof(string), typeof(ActionBase), new UIPropertyMetadata(string.Empty));

			HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(ActionBase), new PropertyMetadata(null));
			HelpHeaderProperty = DependencyProperty.Register("HelpHeader", typeof(object), typeof(ActionBase), new UIPropertyMetadata(null));

			// IsEnabled has no change callback but has a coerce callback, so its effective value
			// always passes through OnIsEnabledChanging and is re-coerced whenever
			// InternalCanExecute flips.
			IsEnabledProperty = DependencyProperty.Register("IsEnabled", typeof(bool), typeof(ActionBase), new UIPropertyMetadata(true, null, IsEnabledPropertyCoerce));
			// Setting a non-null Icon turns HasIconBinding on.
			IconProperty = DependencyProperty.Register("Icon", typeof(object), typeof(ActionBase), new PropertyMetadata(null, IconPropertyChanged));
			HasIconBindingProperty = DependencyProperty.Register("HasIconBinding", typeof(bool), typeof(ActionBase));
			// Visibility is coerced through OnVisibilityChanging and then notifies toolbar or menu
			// subclasses once it changes.
			VisibilityProperty = DependencyProperty.Register("Visibility", typeof(Visibility), typeof(ActionBase), new UIPropertyMetadata(Visibility.Visible, VisibilityPropertyChanged, VisibilityPropertyCoerce));

			// Each command property uses a static coerce callback that hands off to a virtual
			// Coerce* hook; the base hooks return the value unchanged.
			CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(ActionBase), new UIPropertyMetadata((ICommand)null, CommandPropertyChanged, CommandPropertyCoerceValue));
			CommandTargetProperty = DependencyProperty.Register("CommandTarget", typeof(IInputElement), typeof(ActionBase), new UIPropertyMetadata((IInputElement)null, CommandTargetPropertyChanged, new CoerceValueCallback(CommandTargetPropertyCoerceValue)));
			CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(ActionBase), new UIPropertyMetadata(null, CommandParameterPropertyChanged, CommandParameterPropertyCoerceValue));

			// For this type, a function with right type None is collapsed by default instead of
			// using the FunctionManager default.
			FunctionManager.DefaultVisibilityWithRightTypeNoneProperty.OverrideMetadata(typeof(ActionBase), new FrameworkPropertyMetadata(Visibility.Collapsed));
		}
		#endregion

		#region ctor
		/// <summary>
		/// Constructor
		/// </summary>
		public ActionBase()
		{
		}
		#endregion

		#region Name
		/// <summary>
		/// Name
		/// </summary>
		public string Name
		{
			get { return (string)GetValue(NameProperty); }
			set { SetValue(NameProperty, value); }
		}

		private static void OnNameChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			ActionBase action = sender as ActionBase;
			// Only a non-empty new name is registered; clearing or emptying the name does not
			// unregister the action here.
			if (action != null && !string.IsNullOrEmpty((string)e.NewValue))
			{

				ActionManager.Instance.RegisterNamedAction(action);
			}
		}
		#endregion

		#region Uid
		/// <summary>
		/// Uid
		/// </summary>
		public string Uid
		{
			get { return (string)GetValue(UidProperty); }
			set { SetValue(UidProperty, value); }
		}
		#endregion

		#region Header
		/// <summary>
		/// Header
		/// </summary>
		public object Header
		{
			get { return (object)GetValue(HeaderProperty); }
			set { SetValue(HeaderProperty, value); }
		}
		#endregion

		#region HelpHeader
		/// <summary>
		/// HelpHeader
		/// </summary>
		public object HelpHeader
		{
			get { return (object)GetValue(HelpHeaderProperty); }
			set { SetValue(HelpHeaderProperty, value); }
		}
		#endregion

		#region IsEnabled
		/// <summary>
		/// IsEnabled
		/// </summary>
		public bool IsEnabled
		{
			get { return (bool)GetValue(IsEnabledProperty); }
			set { SetValue(IsEnabledProperty, value); }
		}

		/// <summary>
		/// Objects that are not ActionBase keep the value that was set.
		/// </summary>
		private static object IsEnabledPropertyCoerce(DependencyObject o, object value)
		{
			bool baseValue = (bool)value;

			ActionBase action = o as ActionBase;
			if (action != null)
			{
				return action.OnIsEnabledChanging(baseValue);
			}

			return baseValue;
		}

		/// <summary>
		/// Call when IsEnabled changed.
		/// </summary>
		/// <param name="isEnabled"></param>
		/// <returns></returns>
		protected virtual bool OnIsEnabledChanging(bool isEnabled)
		{
			// Example: IsEnabled is set to true but the last CanExecute returned false, so the
			// coerced value is false. Setting false always gives false.
			if (isEnabled == false)
			{
				return false;
			}

			return IsEnabledCore;
		}
		#endregion

		#region Icon
		/// <summary>
		/// Icon
		/// </summary>
		public object Icon
		{
			get { return (object)GetValue(IconProperty); }
			set { SetValue(IconProperty, value); }
		}
		#endregion

		#region HasIconBinding
		/// <summary>
		/// HasIconBinding
		/// </summary>
		public bool HasIconBinding
		{
			get { return (bool)GetValue(HasIconBindingProperty); }
			set { SetValue(HasIconBindingProperty, value); }
		}

		private static void IconPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			ActionBase actionBase = o as ActionBase;
			if (actionBase != null)
			{
				// HasIconBinding is never reset here; setting Icon back to null leaves it true.
				if (e.NewValue != null)
					actionBase.HasIconBinding = true;
			}
		}
		#endregion

		#region Visibility
		/// <summary>
		/// Visibility
		/// </summary>
		public Visibility Visibility
		{
			get { return (Visibility)GetValue(VisibilityProperty); }
			set { SetValue(VisibilityProperty, value); }
		}

		/// <summary>
		/// Calls OnVisibilityChanged on ToolBarActionBase and MenuActionBase instances; other
		/// ActionBase types get no notification from this callback.
		/// </summary>
		private static void VisibilityPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			ToolBarActionBase toolBarActionBase = o as ToolBarActionBase;
			if (toolBarActionBase != null)
				toolBarActionBase.OnVisibilityChanged();
			MenuActionBase menuActionBase = o as MenuActionBase;
			if (menuActionBase != null)
				menuActionBase.OnVisibilityChanged();
		}

		/// <summary>
		/// The coerced value is whatever the virtual OnVisibilityChanging returns; the base
		/// implementation returns it unchanged.
		/// </summary>
		private static object VisibilityPropertyCoerce(DependencyObject o, object newValue)
		{
			ActionBase action = o as ActionBase;
			Visibility visibility = (Visibility)newValue;

			if (action != null)
			{
				visibility = action.OnVisibilityChanging(visibility);
			}

			return visibility;
		}

		/// <summary>
		/// Called when the visibility is changing
		/// </summary>
		/// <param name="newValue"></param>
		/// <returns></returns>
		protected virtual Visibility OnVisibilityChanging(Visibility newValue)
		{
			return newValue;
		}

		/// <summary>
		/// Called when visibility has changed
		/// </summary>
		protected virtual void OnVisibilityChanged()
		{
		}
		#endregion

		#region Command
		/// <summary>
		/// CommandProperty
		/// </summary>
		public ICommand Command
		{
			get { return (ICommand)GetValue(CommandProperty); }
			set { this.SetValue(CommandProperty, value); }
		}

		private static void CommandPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			ActionBase action = o as ActionBase;
			if (action != null)
			{
				action.CommandChanged(e);
			}
		}

		/// <summary>
		/// CommandChanged
		/// </summary>
		/// <param name="e"></param>
		protected virtual void CommandChanged(DependencyPropertyChangedEventArgs e)
		{
			// When the flag is false, the requery setting keeps its previous value.
			if (CanUseCanExecuteChangedCommand)
			{
				// Example: assigning a built-in RoutedCommand sets the flag to true, while a plain
				// ICommand that is not an IDescriptorCommand sets it to false.
				if (e.NewValue is RoutedCommand)
				{
					// A RoutedCommand is focus-based and will therefore run the CanExecuteChanged when the focus changes
					_canExecuteBasedOnRequerySuggested = true;
				}
				else
				{
					IDescriptorCommand descriptorCommand = e.NewValue as IDescriptorCommand;
					_canExecuteBasedOnRequerySuggested = descriptorCommand != null && descriptorCommand.BasedOnRequerySuggested;
				}
			}

			// The old command is unhooked before the new one is hooked, so only the current
			// command can trigger OnCanExecuteChanged. Both steps re-evaluate against the value
			// Command already holds.
			ICommand oldCommand = e.OldValue as ICommand;
			ICommand newCommand = e.NewValue as ICommand;

			if (oldCommand != null)
			{
				UnhookCommand(oldCommand);
			}
			if (newCommand != null)
			{
				HookCommand(newCommand);
			}

			// For commands that are not driven by requery, subscribers are told at once so they
			// query CanExecute against the new command; assigning null raises nothing.
			if (e.NewValue != null && !_canExecuteBasedOnRequerySuggested && CanUseCanExecuteChangedCommand)
			{
				OnCanExecuteChanged(this, EventArgs.Empty);
			}
		}

		private static object CommandPropertyCoerceValue(DependencyObject d, object baseValue)
		{
			ActionBase action = d as ActionBase;
			if (action != null)
			{
				return action.CoerceCommand(baseValue);
			}
			return baseValue;
		}

		/// <summary>
		/// CoerceCommand
		/// </summary>
		/// <param name="baseValue"></param>
		/// <returns></returns>
		protected virtual object CoerceCommand(object baseValue)
		{
			return baseValue;
		}
		#endregion

		#region CommandTarget
		/// <summary>
		/// CommandTargetProperty
		/// </summary>
		public IInputElement CommandTarget
		{
			get { return (IInputElement)GetValue(CommandTargetProperty); }
			set { this.SetValue(CommandTargetProperty, value); }
		}

		private static void CommandTargetPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			ActionBase action = o as ActionBase;
			if (action != null)
			{
				action.CommandTargetChanged(e);
			}
		}

		/// <summary>
		/// CommandTargetChanged
		/// </summary>
		/// <param name="e"></param>
		protected virtual void CommandTargetChanged(DependencyPropertyChangedEventArgs e)
		{
			UpdateCanExecute();
		}

		private static object CommandTargetPropertyCoerceValue(DependencyObject d, object baseValue)
		{
			ActionBase action = d as ActionBase;
			if (action != null)
			{
				return action.CoerceCommandTarget(baseValue);
			}
			return baseValue;
		}

		/// <summary>
		/// CoerceCommandTarget
		/// </summary>
		/// <param name="baseValue"></param>
		/// <returns></returns>
		protected virtual object CoerceCommandTarget(object baseValue)
		{
			return baseValue;
		}
		#endregion

		#region CommandParameter
		/// <summary>
		/// CommandParameterProperty
		/// </summary>
		public object CommandParameter
		{
			get { return (object)GetValue(CommandParameterProperty); }
			set { SetValue(CommandParameterProperty, value); }
		}

		private static void CommandParameterPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			ActionBase action = o as ActionBase;
			if (action != null)
			{
				action.CommandParameterChanged(e);
			}
		}

		/// <summary>
		/// CommandParameterChanged
		/// </summary>
		/// <param name="e"></param>
		protected virtual void CommandParameterChanged(DependencyPropertyChangedEventArgs e)
		{
			UpdateCanExecute();
		}

		private static object CommandParameterPropertyCoerceValue(DependencyObject d, object baseValue)
		{
			ActionBase action = d as ActionBase;
			if (action != null)
			{
				return action.CoerceCommandParameter(baseValue);
			}
			return baseValue;
		}

		/// <summary>
		/// CoerceCommandParameter
		/// </summary>
		/// <param name="baseValue"></param>
		/// <returns></returns>
		protected virtual object CoerceCommandParameter(object baseValue)
		{
			return baseValue;
		}
		#endregion

		#region internal functions

		/// <summary>
		/// DoFinalize.
		/// </summary>
		protected internal virtual void DoFinalize()
		{
			// Clearing Command runs CommandChanged, which removes this action's handler from the
			// old command.
			Command = null; // Cut link between command and action
		}

		/// <summary>
		/// SetCommandTarget
		/// </summary>
		internal virtual void SetCommandTarget()
		{
		}

		/// <summary>
		/// Cached result of the last evaluation. It starts true, so IsEnabled starts true before
		/// any CanExecute runs.
		/// </summary>
		private bool _canExecute = true;

		/// <summary>
		/// CanExecute
		/// </summary>
		/// <param name="parameter"></param>
		/// <returns></returns>
		public bool CanExecute(object parameter)
		{
			// Starts false; AllowCanExecutePropagation may overwrite it through the ref argument.
			bool canExecute = false;

			// When evaluation is not allowed, the response set by AllowCanExecutePropagation is used.
			if (_canExecuteBasedOnRequerySuggested && !AllowCanExecutePropagation(parameter, ref canExecute))
			{
				// Even the short-circuit answer is cached, so a collapsed or hidden action also
				// reports IsEnabled false.
				InternalCanExecute = canExecute;
				return canExecute;
			}

			if (Command != null)
			{
				object commandParameter = CommandParameter;
				IInputElement parameterElement = parameter as IInputElement;

				// A non-null parameter that is not an IInputElement replaces CommandParameter.
				// Example: parameter "Save" becomes the command parameter, while a TextBox
				// parameter leaves CommandParameter in place and may become the target instead.
				if (parameter != null && parameterElement == null)
				{
					commandParameter = parameter;
				}

				// With a Presenter, the command receives a UIManagerContext that wraps the
				// resolved parameter and the presenter, not the bare value.
				if (Presenter != null)
				{
					// Permet d'optimiser le binding pour avoir la propriété source sur les commandes.
					commandParameter = new UIManagerContext(commandParameter, Presenter);
				}

				RoutedCommand routedCommand = Command as RoutedCommand;
				if (routedCommand != null)
				{
					// Lets subclasses fill in CommandTarget before it is read; the base does
					// nothing, and Execute does not call it.
					SetCommandTarget();
					IInputElement commandTarget = CommandTarget;
					// Falls back to the element parameter as target only when no CommandTarget is
					// set and the action is not under a contextual tab group. A non-element
					// parameter leaves parameterElement null, so the target stays null.
					if (parameter != null && commandTarget == null && !IsContextualToolBarAction)
					{
						commandTarget = parameterElement;
					}
					canExecute = routedCommand.CanExecute(commandParameter, commandTarget);
				}
				else
				{
					canExecute = Command.CanExecute(commandParameter);
				}
			}
			else
			{
				// With no inner command, the action counts as executable.
				canExecute = true;
			}

			InternalCanExecute = canExecute;

			return canExecute;
		}

		/// <summary>
		/// Walks Parent links up from a toolbar action until a ToolBarContextualTabGroupAction is
		/// found. The answer is cached on first read, so later reparenting does not change it.
		/// </summary>
		private bool IsContextualToolBarAction
		{
			get
			{
				if (_isContextualToolBarAction == null)
				{
					ToolBarActionBase toolbarActionBase = this as ToolBarActionBase;
					while (toolbarActionBase != null && (toolbarActionBase is ToolBarContextualTabGroupAction == false))
					{
						toolbarActionBase = toolbarActionBase.Parent;
					}

					_isContextualToolBarAction = (toolbarActionBase != null);
				}

				return _isContextualToolBarAction.Value;
			}
		}

		private Boolean? _isContextualToolBarAction = null;

		/// <summary>
		/// Exposes the stored subscriber list inside the assembly; it stays null while subscribers
		/// go to CommandManager instead.
		/// </summary>
		internal EventHandler CanExecuteChangedInternal
		{
			get { return _canExecuteChanged; }
		}

		/// <summary>
		/// CanExecuteChanged
		/// </summary>
		public event EventHandler CanExecuteChanged
		{
			// The flag is read on each add and remove, so a handler is only removed from the list
			// it was added to if the flag has the same value both times.
			add
			{
				if (CanUseCanExecuteChangedCommand)
					this._canExecuteChanged += value;
				else
					CommandManager.RequerySuggested += value;
			}

			remove
			{
				if (CanUseCanExecuteChangedCommand)
					this._canExecuteChanged -= value;
				else
					CommandManager.RequerySuggested -= value;
			}
		}

		/// <summary>
		/// Indicates whether the can-execute evaluation may go on; otherwise sets the response to use.
		/// </summary>
		/// <param name="parameter"></param>
		/// <param name="responseIfNotAllow"></param>
		protected virtual bool AllowCanExecutePropagation(object parameter, ref bool responseIfNotAllow)
		{
			// Base rule: only a Visible action is evaluated; Hidden or Collapsed answers false.
			if (Visibility == Visibility.Visible)
			{
				return true;
			}

			responseIfNotAllow = false;
			return false;
		}

		/// <summary>
		/// AfterExecute
		/// </summary>
		public event EventHandler AfterExecute;

		/// <summary>
		/// Execute
		/// </summary>
		/// <param name="parameter"></param>
		public void Execute(object parameter)
		{
			// Execute does not check CanExecute itself. The before and after hooks run even when
			// Command is null.
			OnBeforeExecute();

			if (Command != null)
			{
				object commandParameter = CommandParameter;
				IInputElement parameterElement = parameter as IInputElement;

				if (parameter != null && parameterElement == null)
				{
					commandParameter = parameter;
				}

				if (Presenter != null)
				{
					// Permet d'optimiser le binding pour avoir la propriété source sur les commandes.
					commandParameter = new UIManagerContext(commandParameter, Presenter);
				}

				RoutedCommand routedCommand = Command as RoutedCommand;
				if (routedCommand != null)
				{
					// Unlike CanExecute, this uses the current CommandTarget without calling
					// SetCommandTarget first.
					IInputElement commandTarget = CommandTarget;
					if (parameter != null && commandTarget == null && !IsContextualToolBarAction)
					{
						commandTarget = parameterElement;
					}
					routedCommand.Execute(commandParameter, commandTarget);
				}
				else
				{
					Command.Execute(commandParameter);
				}
			}

			// Reached only if the inner command returns normally.
			OnAfterExecute();
		}

		/// <summary>
		/// Called after execute
		/// </summary>
		protected virtual void OnAfterExecute()
		{
			if (this.AfterExecute != null)
			{
				this.AfterExecute(this, new EventArgs());
			}
		}

		/// <summary>
		/// Called before execute
		/// </summary>
		protected virtual void OnBeforeExecute()
		{
		}
		#endregion

		#region virtual methods
		/// <summary>
		/// Gets or sets the UIPresenter on which the action is running.
		/// </summary>
		public virtual UIPresenterBase Presenter
		{
			// The backing field is protected, so subclasses can set the presenter without
			// overriding this property.
			get { return _presenter; }
			set { _presenter = value; }
		}

		/// <summary>
		/// UIPresenter on which the action is running.
		/// </summary>
		protected UIPresenterBase _presenter = null;
		#endregion

		#region KeyBinding
		/// <summary>
		/// Keys bindings to this action
		/// </summary>
		public KeyBinding KeyBinding
		{
			get { return _keyBinding; }
			set { _keyBinding = value; }
		}

		/// <summary>
		/// The text that is displayed in the menu item of the command for the input gesture.
		/// </summary>
		public string KeyGestureText
		{
			// Returns the first KeyGesture among the inner RoutedCommand's or ExtendedCommand's
			// InputGestures, formatted for the current culture. Non-key gestures are skipped. The
			// stored text is returned only when no key gesture is found.
			get
			{
				InputGestureCollection inputs = null;
				RoutedCommand rc = Command as RoutedCommand;
				if (rc != null)
				{
					inputs = rc.InputGestures;
				}
				else
				{
					// Look for ExtendedCommand
					ExtendedCommand extCmd = Command as ExtendedCommand;
					if (extCmd != null)
					{
						inputs = extCmd.InputGestures;
					}
				}

				string gesture = _keyGestureText;
				if (inputs != null && inputs.Count > 0)
				{
					for (int i = 0; i < inputs.Count; i++)
					{
						KeyGesture kg = inputs[i] as KeyGesture;
						if (kg != null)
						{
							// Example: if the gestures are a MouseGesture followed by a
							// KeyGesture, the mouse gesture is skipped and the key gesture's
							// display string is returned.
							gesture = kg.GetDisplayStringForCulture(CultureInfo.CurrentCulture);
							break;
						}
					}
				}

				return gesture;
			}

			set
			{
				_keyGestureText = value;
			}
		}

		private KeyBinding _keyBinding = null;
		private string _keyGestureText = string.Empty;
		#endregion

		private void HookCommand(ICommand command)
		{
			if (CanExecuteChangedHandler == null)
			{
				CanExecuteChangedHandler = new EventHandler(OnCanExecuteChanged);
			}

			// Subscribes, then re-evaluates at once so IsEnabled reflects the new command without
			// waiting for an event.
			command.CanExecuteChanged += CanExecuteChangedHandler;
			UpdateCanExecute();
		}

		private void UnhookCommand(ICommand command)
		{
			if (CanExecuteChangedHandler != null)
			{
				command.CanExecuteChanged -= CanExecuteChangedHandler;
			}
			// Runs from the change callback, when Command already holds the new value, so this
			// evaluates the new command, or yields true if it is null.
			UpdateCanExecute();
		}

		/// <summary>
		/// Called both by inner commands and by CommandChanged.
		/// </summary>
		private void OnCanExecuteChanged(object sender, EventArgs e)
		{
			// With local subscribers, the event is passed on and the cache updates only when a
			// subscriber calls CanExecute. Without subscribers, the cache is refreshed directly.
			if (_canExecuteChanged != null && CanUseCanExecuteChangedCommand)
			{
				_canExecuteChanged(sender, e);
			}
			else
			{
				UpdateCanExecute();
			}
		}

		private void UpdateCanExecute()
		{
			if (Command != null)
			{
				// Passes CommandParameter as the parameter; in CanExecute a non-element value
				// simply replaces itself, so the result matches evaluating with no override.
				InternalCanExecute = CanExecute(CommandParameter);
			}
			else
			{
				InternalCanExecute = true;
			}
		}

		/// <summary>
		/// Evaluates the inner command as a command source without touching the cache, and returns
		/// false when there is no command.
		/// </summary>
		private bool CanExecuteCommandSource()
		{
			bool canExecute = false;

			if (_canExecuteBasedOnRequerySuggested && !AllowCanExecutePropagation(null, ref canExecute))
			{
			}

			if (Command == null)
			{
				return false;
			}

			object parameter = CommandParameter;
			IInputElement target = CommandTarget;

			RoutedCommand routedCommand = Command as RoutedCommand;
			if (routedCommand != null)
			{
				// A routed command with no target tries the action itself as an input element,
				// then the focused element in the active window's focus scope.
				if (target == null)
				{
					target = this as IInputElement;
					if (target == null)
					{
						if (Application.Current != null && Application.Current.Windows.Count > 0)
						{
							// SingleOrDefault expects at most one active window and throws if it
							// finds more than one.
							Window focusedWindow = Application.Current.Windows.Cast<Window>().SingleOrDefault(x => x.IsActive);

							if (focusedWindow != null)
							{
								target = FocusManager.GetFocusedElement(FocusManager.GetFocusScope(focusedWindow));
							}
						}
					}
				}

				return routedCommand.CanExecute(parameter, target);
			}
			else
			{
				return Command.CanExecute(parameter);
			}
		}

		private bool InternalCanExecute
		{
			get { return _canExecute; }
			set
			{
				// Only a real change stores the value and re-coerces IsEnabled. Example: the cache
				// is true and CanExecute returns false, so IsEnabled is re-coerced to false even
				// though its set value is still true.
				if (value != InternalCanExecute)
				{
					_canExecute = value;
					CoerceValue(IsEnabledProperty);
				}
			}
		}

		/// <summary>
		/// Is Enabled Property. This property doesn't take into account the InternalCanExecute property.
		/// </summary>
		protected virtual bool IsEnabledCore
		{
			get
			{
				// Returns the cached CanExecute result; subclasses can override this to add their
				// own conditions to the enabled state.
				return InternalCanExecute;
			}
		}

		void IComponentFunction.SetDefaultState()
		{
			// The default state for rights handling is Collapsed, which also makes CanExecute
			// answer false when the requery flag is set.
			this.Visibility = Visibility.Collapsed;
		}

		Visibility IComponentFunction.Visibility
		{
			get
			{
				return this.Visibility;
			}
			set
			{
				this.Visibility = value;
			}
		}

		void IComponentFunction.UpdatedVisualRights(Lanlavik.Rights.RightType rightType)
		{
			// Only the Update right enables the action; any other right disables it. Because
			// IsEnabled is coerced, Update still gives false if the last CanExecute was false.
			this.IsEnabled = rightType == Lanlavik.Rights.RightType.Update;
		}

		#region ToString
		/// <summary>
		/// ToString : Retourne le header
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// A null Header gives an empty string; ActionConverter uses this text when converting
			// an action to a string.
			if (null != Header) return Header.ToString();
			else return "";
		}
		#endregion
	}
}
