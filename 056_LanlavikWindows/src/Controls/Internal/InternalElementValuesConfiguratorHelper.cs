using System;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Controls.Internal
{
    /// <summary>
    /// Provides methods to factorize the work done by <see cref="InternalElementValuesConfigurator"/> regarding<br/>
    /// the configuration of several elements (Generaly <see cref="Control"/> and related elements).
    ///</summary>
  internal abstract class InternalElementValuesConfiguratorHelper
  {
    /// <summary>
    /// The target object is fixed for the helper's lifetime; binding and descriptor are cached and
    /// rebuilt after ClearContext.
    /// </summary>
    protected InternalElementValuesConfiguratorHelper(DependencyObject targetComponent)
    {
      _visualComponent = targetComponent;
    }

    #region Properties
    /// <summary>
    /// Gets the target dependency object.
    /// </summary>
    public DependencyObject VisualComponent
    {
      get { return _visualComponent; }
    }

    /// <summary>
    /// Gets the target binding expression.
    /// </summary>
    protected BindingExpression BindingExpression
    {
      get
      {
        // The binding is read lazily from the property the configurator names, so a helper created
        // before its binding exists still finds it later.
        if (_bindingExpression == null)
        {
          IInternalElementValuesConfigurator configurator = VisualComponent as IInternalElementValuesConfigurator;
          if (configurator != null)
          {
            _bindingExpression = BindingOperations.GetBindingExpression(VisualComponent, configurator.BindinExpressionProperty);
          }
        }
        return _bindingExpression;
      }
      set { _bindingExpression = value; }
    }

    /// <summary>
    /// Gets the property descriptor <see cref="IValuePropertyDescriptor"/> for this <see cref="IInputControl"/> using it's related <see cref="BindingHelper"/>.
    /// </summary>
    protected IValuePropertyDescriptor ValuePropertyDescriptor
    {
      get
      {
        // The descriptor is resolved once per context; while no binding is found it stays null and
        // every coercion keeps its base value.
        if (_valuePropertyDescriptor == null && BindingExpression != null)
        {
          TryFillValuePropertyDescriptor();
        }
        return _valuePropertyDescriptor;
      }
    }

    /// <summary>
    /// Returns true when processus to configure target values is running.
    /// </summary>
    protected bool InCoerceProperties { get { return _inCoerceProperties; } }

    #endregion

    void TryFillValuePropertyDescriptor()
    {
      // Framework elements go through BindingHelper; other dependency objects fall back to reading
      // the descriptor directly from the binding expression.
      FrameworkElement visualComponent = VisualComponent as FrameworkElement;
      InputPropertyDescriptor propertyDescriptor;
      if (visualComponent != null)
      {
        propertyDescriptor = BindingHelper.FindInputPropertyDescriptor(BindingExpression, visualComponent);
      }
      else
      {
        InputPropertyDescriptor.TryGetPropertyDescriptorFromBindingExpression(BindingExpression, out propertyDescriptor);
      }
      if (propertyDescriptor != null)
      {
        // A found input descriptor that is not an IValuePropertyDescriptor leaves the cache null,
        // so it is searched again on next access.
        _valuePropertyDescriptor = propertyDescriptor as IValuePropertyDescriptor;
      }
    }

    internal void OnDataContextChanged(DependencyPropertyChangedEventArgs e)
    {
      ClearContext(e);
      CoercePropertiesAsync();
    }

    void ClearContext(DependencyPropertyChangedEventArgs e)
    {
      // The cache is only dropped when the new data context has a different type; a same-type
      // context keeps the descriptor, and a null new context keeps the old cache too.
      if (e.NewValue != null && (e.OldValue == null || e.NewValue.GetType() != e.OldValue.GetType()))
      {
        ClearContext();
      }
    }

    /// <summary>
    /// Reset the context.
    /// </summary>
    protected void ClearContext()
    {
      _valuePropertyDescriptor = null;
      _bindingExpression = null;
    }

    /// <summary>
    /// Aborting the pending operation keeps at most one queued coerce pass per helper, so rapid
    /// context changes coerce only once.
    /// </summary>
    void AbortCoercePropertiesWorker()
    {
      if (_coercePropertiesWorker != null)
      {
        _coercePropertiesWorker.Abort();
        _coercePropertiesWorker = null;
      }
    }

    /// <summary>
    /// Coerces the target <see cref="IInternalElementValuesConfigurator.EvaluatedProperties"/> using a related <see cref="Dispatcher"/> at <see cref="DispatcherPriority.Loaded"/> priority.
    /// </summary>
    protected void CoercePropertiesAsync()
    {
      AbortCoercePropertiesWorker();
      // Loaded priority runs after bindings and layout have settled, so the binding's resolved
      // source is available when the coercion runs.
      _coercePropertiesWorker = Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() => { CoerceProperties(); }), DispatcherPriority.Loaded);
    }

    /// <summary>
    /// Coerces all the target <see cref="IInternalElementValuesConfigurator.EvaluatedProperties"/>.
    /// </summary>
    protected void CoerceProperties()
    {
      // A synchronous pass cancels any queued one, which would otherwise repeat the same work.
      AbortCoercePropertiesWorker();
      IInternalElementValuesConfigurator configurator = VisualComponent as IInternalElementValuesConfigurator;
      if (configurator != null)
      {
        BeforeCoerces();
        // The finally block ensures the in-coerce flag is always cleared, even if a coercion
        // throws, so later ordinary sets are not overridden.
        try
        {
          foreach (DependencyProperty property in configurator.EvaluatedProperties)
          {
            VisualComponent.CoerceValue(property);
          }
        }
        finally
        {
          AfterCoerces();
        }
      }
    }

    /// <summary>
    /// When overriden, executed before coercing properties.
    /// </summary>
    protected virtual void BeforeCoerces() { _inCoerceProperties = true; }

    /// <summary>
    /// When overriden, executed after coercing properties.
    /// </summary>
    protected virtual void AfterCoerces() { _inCoerceProperties = false; }

    /// <summary>
    /// When overriden, coerces the property equals to the <see cref="DependencyProperty.Name"/> property.
    /// </summary>
    /// <param name="property">Property to be coerced.</param>
    /// <param name="baseValue">Value of the targeted property.</param>
    /// <returns>Coerced value.</returns>
    protected internal virtual object CoerceProperty(DependencyProperty property, object baseValue) { return baseValue; }

    /// <summary>
    /// When overriden, indicates if the targeted property evaluated by <see cref="InternalElementValuesConfiguratorHelper"/> should evaluate a value based on its target<br/>
    /// <see cref="IValuePropertyDescriptor"/> and when overriden, the routine will try to find it.
    /// </summary>
    /// <param name="property">Property to be evaluated.</param>
    /// <returns>Return true when value should be found using a <see cref="IValuePropertyDescriptor"/>.</returns>
    protected internal virtual bool ShouldPropertyApplyPropertyDescriptorValue(DependencyProperty property)
    {
      // A descriptor value applies only during a coerce pass and only when the property has no
      // binding, no local value and no value from a style, style trigger, default style or parent
      // template; explicit settings always win.
      ValueSource vs = DependencyPropertyHelper.GetValueSource(VisualComponent, property);
      return _inCoerceProperties &&
          BindingOperations.GetBinding(VisualComponent, property) == null &&
          VisualComponent.ReadLocalValue(property) == DependencyProperty.UnsetValue &&
          vs.BaseValueSource != BaseValueSource.Style &&
          vs.BaseValueSource != BaseValueSource.StyleTrigger &&
          vs.BaseValueSource != BaseValueSource.DefaultStyle &&
          vs.BaseValueSource != BaseValueSource.DefaultStyleTrigger &&
          vs.BaseValueSource != BaseValueSource.ParentTemplate;
    }

    #region instances variables
    readonly DependencyObject _visualComponent;
    BindingExpression _bindingExpression;
    IValuePropertyDescriptor _valuePropertyDescriptor;
    bool _inCoerceProperties;
    DispatcherOperation _coercePropertiesWorker = null;
    #endregion
  }
}
