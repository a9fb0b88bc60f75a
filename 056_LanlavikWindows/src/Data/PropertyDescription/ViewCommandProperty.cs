/*
 * Defines a command as a property of an entity view. The constructors attach an execute handler
 * and, optionally, a can-execute handler, each kept in a ViewEvent through WeakEventHelper. They
 * also fix the can-execute trigger from which handlers were given. OnExecute and OnCanExecute,
 * reached directly or through IViewCommandProperty, wrap the ViewCommand and parameter in the
 * event-args classes below and invoke the stored event on the command's view. The property's value
 * can be read per view but never set.
 */
using System;
using System.Globalization;
using Lanlavik.ComponentModel;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Data.PropertyDescription;

public class ViewCommandProperty<TEntity, TEntityView> : InputPropertyDescriptor<TEntity, TEntityView, ViewCommand>, IPropertyDefaultValueProvider<ViewCommand>, IInputPropertyDescriptor, IViewCommandProperty where TEntity : class where TEntityView : ViewBase<TEntity>
{
    /// <summary>
    /// Decides in OnCanExecute whether the can-execute handler runs (Explicit,
    /// ForeignKeyProperties) or the command is always enabled (None).
    /// </summary>
    private readonly CanExecuteTrigger _canExecuteTrigger;
    private readonly IExtendedInputGesture[] _extendedKeyGestures;

    #region Constructors
    /// <summary>
    /// Execute handler only: the trigger ends up None, so OnCanExecute returns true.
    /// </summary>
    public ViewCommandProperty(string commandName, EventHandler<ViewCommandExecutedEventArgs<TEntityView>> executeMethod, params IExtendedInputGesture[] inputGestures)
        : this(commandName, executeMethod, null, null, inputGestures) { }

    /// <summary>
    /// With a can-execute handler but no trigger, the trigger defaults to Explicit.
    /// </summary>
    public ViewCommandProperty(string commandName, EventHandler<ViewCommandExecutedEventArgs<TEntityView>> executeMethod, EventHandler<ViewCommandCanExecuteEventArgs<TEntityView>> canExecuteMethod, params IExtendedInputGesture[] inputGestures)
        : this(commandName, executeMethod, null, canExecuteMethod, inputGestures) { }

    public ViewCommandProperty(string commandName, EventHandler<ViewCommandExecutedEventArgs<TEntityView>> executeMethod, EventHandler<ViewCommandCanExecuteEventArgs<TEntityView>> canExecuteMethod, CanExecuteTrigger canExecuteTrigger, params IExtendedInputGesture[] inputGestures)
        : this(commandName, executeMethod, canExecuteTrigger, canExecuteMethod, inputGestures) { }

    /// <summary>
    /// The trigger counts only when a can-execute handler is given. For example, passing
    /// ForeignKeyProperties with a null canExecuteMethod still gives None.
    /// </summary>
    private ViewCommandProperty(string commandName, EventHandler<ViewCommandExecutedEventArgs<TEntityView>> executeMethod, CanExecuteTrigger? canExecuteTrigger, EventHandler<ViewCommandCanExecuteEventArgs<TEntityView>>? canExecuteMethod, params IExtendedInputGesture[] inputGestures)
        : base(commandName)
    {
        _extendedKeyGestures = inputGestures;
        Execute += executeMethod;
        if (canExecuteMethod is not null)
        {
            CanExecute += canExecuteMethod;

            if (canExecuteTrigger is not null)
            {
                _canExecuteTrigger = canExecuteTrigger.Value;
            }
            else
            {
                _canExecuteTrigger = CanExecuteTrigger.Explicit;
            }
        }
        else
        {
            _canExecuteTrigger = CanExecuteTrigger.None;
        }
    }

    /// <summary>
    /// A command with no name: it is registered nowhere, has no handler and no gesture, and keeps
    /// whether it runs in a transaction and the filters of the instances it acts on.
    /// </summary>
    public ViewCommandProperty(bool needsTransaction, InstanceFilter[] instanceFilters = null)
    {
        // An empty gesture array, not null, so callers reading ExtendedKeyGestures get zero items.
        _extendedKeyGestures = new IExtendedInputGesture[0];
        _canExecuteTrigger = CanExecuteTrigger.None;
        _needsTransaction = needsTransaction;
        InstanceFilters = instanceFilters;
    }
    #endregion

    private readonly bool _needsTransaction;

    /// <summary>
    /// True when the command runs within a transaction.
    /// </summary>
    public bool NeedsTransaction
    {
        get { return _needsTransaction; }
    }

    /// <summary>
    /// Filters of the instances the command acts on; null when none is given.
    /// </summary>
    public InstanceFilter[] InstanceFilters { get; set; }

    /// <summary>
    /// True (default) when the command is offered in the designer.
    /// </summary>
    public bool UsedInDesign { get; set; } = true;

    /// <summary>
    /// True (default) when the command runs as the default action.
    /// </summary>
    public bool ExecuteByDefault { get; set; } = true;

    public CanExecuteTrigger CanExecuteTrigger
    {
        get { return _canExecuteTrigger; }
    }

    internal IExtendedInputGesture[] ExtendedKeyGestures
    {
        get { return _extendedKeyGestures; }
    }
    IExtendedInputGesture[] IViewCommandProperty.ExtendedKeyGestures
    {
        get { return ExtendedKeyGestures; }
    }

    #region IPropertyDefaultValueProvider<ViewCommand> Membres

    /// <summary>
    /// Constant true, reported through IPropertyDefaultValueProvider.
    /// </summary>
    internal bool DefaultValueIsImmutableForOneView
    {
        get { return true; }
    }

    bool IPropertyDefaultValueProvider<ViewCommand>.DefaultValueIsImmutableForOneView
    {
        get { return DefaultValueIsImmutableForOneView; }
    }

    /// <summary>
    /// Builds a new ViewCommand tied to this property and the given view. The interface overload
    /// casts the view object to TEntityView and throws on a view of another type.
    /// </summary>
    internal ViewCommand GetDefaultValue(TEntityView view)
    {
        return new ViewCommand(this, view);
    }
    ViewCommand IPropertyDefaultValueProvider<ViewCommand>.GetDefaultValue(object view)
    {
        return GetDefaultValue((TEntityView)view);
    }
    #endregion

    /// <summary>
    /// Reads the command stored for this property in the view rather than building one.
    /// </summary>
    protected override ViewCommand GetValue(TEntityView view)
    {
        return view.ReadInView<ViewCommand>(this);
    }

    /// <summary>
    /// Every assignment throws, naming the property in the message.
    /// </summary>
    protected override void SetValue(TEntityView view, ViewCommand value)
    {
        throw new System.NotSupportedException(string.Format(CultureInfo.CurrentCulture, "This property '{0}' can not change its value", Name));
    }

    #region Execute
    private event EventHandler<ViewCommandExecutedEventArgs<TEntityView>> Execute
    {
        add
        {
            // The first subscription creates the Direct-routed ViewEvent; later ones reuse the one
            // already held in _execute.
            ViewEvent<ViewCommandExecutedEventArgs<TEntityView>> viewEvent = _execute ?? new ViewEvent<ViewCommandExecutedEventArgs<TEntityView>>(RoutingStrategy.Direct, TargetTypeViewEvent.EventStatic, this, nameof(Execute));
            WeakEventHelper.Add(ref viewEvent, value);
            // The new ViewEvent is stored only when none existed, so the field keeps the instance
            // created at the first add.
            if (_execute is null)
            {
                _execute = viewEvent;
            }
        }
        remove { WeakEventHelper.Remove(ref _execute, value); }
    }

    void IViewCommandProperty.OnExecute(ViewCommand viewCommand, object parameter)
        => OnExecute(viewCommand, parameter);
    /// <summary>
    /// Builds the executed args from the command and parameter and invokes the stored handlers with
    /// the command's view as sender.
    /// </summary>
    internal void OnExecute(ViewCommand viewCommand, object parameter)
    {
        TraceData.EventInvoke_IsNullEvent(_execute, viewCommand.View, this, nameof(Execute));
        ViewCommandExecutedEventArgs<TEntityView> args = new ViewCommandExecutedEventArgs<TEntityView>(viewCommand, parameter);
        WeakEventHelper.Invoke(ref _execute, viewCommand.View, args);
    }

    internal ViewEvent<ViewCommandExecutedEventArgs<TEntityView>>? _execute;

    #endregion

    #region CanExecute
    private event EventHandler<ViewCommandCanExecuteEventArgs<TEntityView>> CanExecute
    {
        add
        {
            ViewEvent<ViewCommandCanExecuteEventArgs<TEntityView>> viewEvent = _canExecute ?? new ViewEvent<ViewCommandCanExecuteEventArgs<TEntityView>>(RoutingStrategy.Direct, TargetTypeViewEvent.EventStatic, this, nameof(CanExecute));
            WeakEventHelper.Add(ref viewEvent, value);
            if (_canExecute is null)
            {
                _canExecute = viewEvent;
            }
        }
        remove { WeakEventHelper.Remove(ref _canExecute, value); }
    }
    bool IViewCommandProperty.OnCanExecute(ViewCommand viewCommand, object parameter)
        => OnCanExecute(viewCommand, parameter);
    /// <summary>
    /// Returns whether the command can run, according to the trigger fixed in the constructor.
    /// </summary>
    internal bool OnCanExecute(ViewCommand viewCommand, object parameter)
    {
        TraceData.EventInvoke_IsNullEvent(_execute, viewCommand.View, this, nameof(CanExecute));
        switch (CanExecuteTrigger)
        {
            case CanExecuteTrigger.Explicit:
            case CanExecuteTrigger.ForeignKeyProperties:
                ViewCommandCanExecuteEventArgs<TEntityView> args = new ViewCommandCanExecuteEventArgs<TEntityView>(viewCommand, parameter);
                WeakEventHelper.Invoke(ref _canExecute, viewCommand.View, args);
                // CanExecute on the args starts false, so with a trigger needing a handler the
                // command stays disabled unless a handler sets it true.
                return args.CanExecute;
            // No can-execute handler was given, so the command is always enabled.
            case CanExecuteTrigger.None:
                return true;
            default:
                // Any other trigger value throws.
                throw new NotSupportedException();
        }
    }
    internal ViewEvent<ViewCommandCanExecuteEventArgs<TEntityView>>? _canExecute;

    #endregion
}
/// <summary>
/// Shared args for both command events: they carry the ViewCommand and the parameter passed to
/// OnExecute or OnCanExecute.
/// </summary>
public abstract class ViewCommandPropertyEventArgs<TEntityView> : WeakEventArgs
{
    private ViewCommand _command;
    private readonly object _parameter;

    internal ViewCommandPropertyEventArgs(ViewCommand command, object parameter)
    {
        _command = command;
        _parameter = parameter;
    }

    public ViewCommand Command
    {
        get { return _command; }
    }

    /// <summary>
    /// Casts the command's view to TEntityView on each read; a view of another type throws.
    /// </summary>
    public TEntityView EntityView
    {
        get { return (TEntityView)_command.View; }
    }

    public object Parameter
    {
        get { return _parameter; }
    }
}
public class ViewCommandExecutedEventArgs<TEntityView> : ViewCommandPropertyEventArgs<TEntityView>
{
    public ViewCommandExecutedEventArgs(ViewCommand command, object parameter)
        : base(command, parameter) { }
}
public class ViewCommandCanExecuteEventArgs<TEntityView> : ViewCommandPropertyEventArgs<TEntityView>
{
    /// <summary>
    /// Defaults to false until a can-execute handler sets it.
    /// </summary>
    private bool _canExecute;
    public ViewCommandCanExecuteEventArgs(ViewCommand command, object parameter)
        : base(command, parameter) { }

    public bool CanExecute
    {
        get { return _canExecute; }
        set { _canExecute = value; }
    }
}
