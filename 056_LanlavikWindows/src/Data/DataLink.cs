/*
 * A XAML markup extension that builds the binding used on UI controls instead of a plain Binding.
 * ProvideValue reads the target from the service provider and lets DataLinkOperations initialize
 * it. CreateInternalBinding then builds a BindingOnUIModule, either from a provider target or from
 * Path and Source, and wraps a converter chain in a MultiValueConverter. The chain holds a boolean
 * or list converter, the format-text converter and the optional user converter. Behaviors
 * registered in the static constructor decide which target properties update their source only
 * explicitly. Each call of CreateInternalBinding builds a new binding and a new converter chain.
 */
namespace Lanlavik.Windows.Data
{
  using Lanlavik.Windows.Controls;
  using Lanlavik.Windows.Controls.Internal;
  using Lanlavik.Windows.Data.PropertyDescription;
  using System;
  using System.Windows.Controls;
  using System.Windows.Data;

  using Binding = System.Windows.Data.Binding;
  using Selector = System.Windows.Controls.Primitives.Selector;


  /// <summary>
  /// Module internal binding object.
  /// </summary>
  [System.Windows.Markup.MarkupExtensionReturnType(typeof(object))]
  public sealed class DataLink : System.Windows.Markup.MarkupExtension, IBindingLink
  {
    #region Fields

    /// <summary>
    /// Left at its default, with a null Uri, unless ProvideValue runs under a debugger and can read
    /// the XAML position.
    /// </summary>
    XamlInfo _xamlInfo = new XamlInfo();
    System.Windows.PropertyPath _path;
    System.Windows.Data.IValueConverter _converter;
    object _converterParameter;
    bool _loadOnVisible;
    object _fallbackValue;
    object _booleanTrueValue;
    string _formatText;

    #endregion

    #region Constructor

    /// <summary>
    /// Runs once, before the first DataLink is created or a static member is used, so every
    /// behavior is registered before CreateInternalBinding looks one up for a target.
    /// </summary>
    static DataLink()
    {
      // Registers a binding behavior for all DependencyObject supported

      // Textbox
      BindingBehavior.RegisterBehavior(new TextBoxBindingBehavior());
      BindingBehavior.RegisterBehavior(new ExtendedTextBoxBindingBehavior());

      // ToggleButton
      BindingBehavior.RegisterBehavior(new ToggleButtonBehavior());

      // Selector
      BindingBehavior.RegisterBehavior(new SelectorBindingBehavior());

      // DataGrid
      BindingBehavior.RegisterBehavior(new ExtendedDataGridBindingBehavior());

      // TabControl
      BindingBehavior.RegisterBehavior(new ExtendedTabControlBindingBehavior());

      // DatePicker / DateTimePicker
      BindingBehavior.RegisterBehavior(new ExtendedDatePickerBindingBehavior());

      // RichTextBox
      BindingBehavior.RegisterBehavior(new ExtendedRichTextBoxBindingBehavior());

      // Expander
      BindingBehavior.RegisterBehavior(new ExtendedExpanderBindingBehavior());

      // TreeView
      BindingBehavior.RegisterBehavior(new ExtendedTreeViewItemHeaderControlBindingBehavior());

      // UserControl
      BindingBehavior.RegisterBehavior(new UserControlBindingBehavior());

      // ItemsControl
      BindingBehavior.RegisterBehavior(new ItemsControlBindingBehavior());

      // CommentBox
      BindingBehavior.RegisterBehavior(new CommentBoxBindingBehavior());

      // General
      BindingBehavior.RegisterBehavior(new GenericFrameworkElementBindingBehavior());

      BindingBehavior.RegisterBehavior(new ExtendedTreeViewBindingBehavior());

      BindingBehavior.RegisterBehavior(new ExtendedTreeViewItemBindingBehavior());

      // DataGridCell
      BindingBehavior.RegisterBehavior(new DataGridCellBindingBehavior());

      BindingBehavior.RegisterBehavior(new ExtendedSliderBindingBehavior());

      BindingBehavior.RegisterBehavior(new SyntaxHighlightingTextBoxBindingBehavior());
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DataLink"/> class.
    /// </summary>
    public DataLink()
    {
      // UnsetValue is WPF's marker for "no fallback", so the binding falls back to the target
      // property's default.
      _fallbackValue = System.Windows.DependencyProperty.UnsetValue;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DataLink"/> class.
    /// </summary>
    /// <param name="path">The path.</param>
    public DataLink(string path)
      : this()
    {
      _path = new System.Windows.PropertyPath(path);
    }

    /// <summary>
    /// Copies the settings of an existing Binding. A null FallbackValue is stored as UnsetValue, as
    /// the public constructors do, so a null fallback is not pushed into the target.
    /// </summary>
    internal DataLink(System.Windows.Data.Binding binding)
    {
      _path = binding.Path;
      _mode = binding.Mode;
      _source = binding.Source;
      _converter = binding.Converter;
      _converterParameter = binding.ConverterParameter;
      _formatText = binding.StringFormat;

      if (binding.FallbackValue == null)
      {
        _fallbackValue = System.Windows.DependencyProperty.UnsetValue;
      }
      else
      {
        _fallbackValue = binding.FallbackValue;
      }
    }
    #endregion

    #region methods

    object _source = null;
    System.Windows.Data.BindingMode _mode = System.Windows.Data.BindingMode.Default;

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
      System.Windows.Markup.IProvideValueTarget pvt = serviceProvider.GetService(typeof(System.Windows.Markup.IProvideValueTarget)) as System.Windows.Markup.IProvideValueTarget;

      // Reading the source position costs service lookups, so it is only done when debugging.
      // XamlInfo then stays empty in normal runs.
      if (System.Diagnostics.Debugger.IsAttached)
      {
        System.Xaml.IXamlLineInfo lineInfo = serviceProvider.GetService(typeof(System.Xaml.IXamlLineInfo)) as System.Xaml.IXamlLineInfo;
        if (lineInfo != null)
        {
          System.Windows.Markup.IUriContext uriContext = serviceProvider.GetService(typeof(System.Windows.Markup.IUriContext)) as System.Windows.Markup.IUriContext;
          if (uriContext != null)
          {
            if (lineInfo.HasLineInfo)
            {
              _xamlInfo = new XamlInfo
              {
                LineNumber = lineInfo.LineNumber,
                LinePosition = lineInfo.LinePosition,
                Uri = uriContext.BaseUri,
              };
            }
          }
        }
      }

      System.Windows.DependencyObject targetObject = pvt.TargetObject as System.Windows.DependencyObject;
      if (targetObject == null)
      {
        // Returning the extension itself keeps it in place when there is no real dependency object
        // yet, as WPF does inside templates, so it can be provided again later.
        return this;
      }

      System.Windows.DependencyProperty targetProperty = pvt.TargetProperty as System.Windows.DependencyProperty;

      // Initialization runs before the binding is built and applied, so the target is prepared
      // before the binding expression first transfers a value.
      DataLinkOperations.Initialize(targetObject, targetProperty, this);

      BindingOnUIModule bindingOnUIModule = CreateInternalBinding(targetObject, targetProperty);
      bindingOnUIModule.XamlInfo = _xamlInfo;

      // Binding.ProvideValue creates the binding expression on the target and returns the value
      // WPF assigns.
      var res = bindingOnUIModule.ProvideValue(serviceProvider);

      return res;
    }

    internal BindingOnUIModule CreateInternalBinding(System.Windows.DependencyObject targetObject, System.Windows.DependencyProperty targetProperty)
    {
      BindingOnUIModule result = null;

      // Recup binding quand on est sur TS specialement
      var provider = targetObject as IBindingOnUIModuleProvider;

      // A target that builds its own binding is used only when no explicit Source was given. With
      // a Source, the binding is built here and the provider is bypassed.
      if (provider != null && _source == null)
      {
        result = provider.GetBindingOnUIModule(this, new BindingOnUIModuleProviderParams(targetObject, targetProperty));
      }
      else
      {
        result = new BindingOnUIModule();
        result.Path = this.Path;
        if (_source != null)
        {
          result.Source = _source;
        }
      }

      // Creates the value converter, whose converters are added in this order:
      // 1) Handle the multivalueconverter
      // 2) return a value or his opposite if nessesary: when true is return, we only have to
      //    keep tru or false form the target
      // 3) apply the formats string
      // 4) call the user converter if needed
      // As there is always a format on second step, always add it to the multiconverter
      MultiValueConverter multiValueConverter = new MultiValueConverter();

      BindingBehavior currentBindingBehavior = null;

      if (targetObject != null)
      {
        currentBindingBehavior = BindingBehavior.GetBindingBehavior(targetObject);
      }

      // The true value is copied into the converter now, so later changes to BooleanTrueValue only
      // affect bindings created afterwards.
      BooleanTrueValueConverter booleanTrueValueConverter = new BooleanTrueValueConverter();
      booleanTrueValueConverter.BooleanTrueValue = BooleanTrueValue;

      ResourceStringExtension rse = FallbackValue as ResourceStringExtension;

      // A resource-string fallback is resolved to its text once, at binding creation, from
      // framework or application resources, depending on ResourcesSource.
      if (rse != null)
      {
        if (rse.ResourcesSource == Lanlavik.Resources.ResourcesSource.Framework)
        {
          result.FallbackValue = Lanlavik.FrameworkResources.Instance.GetString(rse.FullKey);
        }
        else
        {
          result.FallbackValue = Lanlavik.ApplicationResources.Instance.GetString(rse.FullKey);
        }
      }
      else
      {
        result.FallbackValue = FallbackValue;
      }

      // add converter
      if (targetObject is Selector || targetObject is Navigator)
      {
        // Selectors and Navigators get the list converter instead of the boolean one, so
        // BooleanTrueValue has no effect on them.
        multiValueConverter.AddConverter(ListPrimitiveViewConverter.Instance);
      }
      else
      {
        multiValueConverter.AddConverter(booleanTrueValueConverter);
      }

      DataLinkFormatTextConverterParams xParams = new DataLinkFormatTextConverterParams(targetObject, targetProperty, FormatText);
      DataLinkFormatTextConverter dataLinkFormatTextConverter = new DataLinkFormatTextConverter(xParams);
      // Always added, even when FormatText is null. In that case the format converter normally
      // returns the value unchanged.
      multiValueConverter.AddConverter(dataLinkFormatTextConverter);

      if (Converter != null)
      {
        result.UserConverter = Converter;
        // Added last, so under the default LastToFirst order it runs first in Convert and last in
        // ConvertBack. Convert order: user converter, format text, then boolean or list converter.
        multiValueConverter.AddConverter(Converter);
      }
      result.Converter = multiValueConverter;
      // MultiValueConverter passes this same parameter to every converter in the chain.
      result.ConverterParameter = ConverterParameter;

      // Need to check if we are on a DataGridColumn
      if ((targetProperty != null && currentBindingBehavior != null && currentBindingBehavior.IsMainBindingProperty(targetProperty))
        || targetObject is ExtendedTreeViewDescriptor)
      {
        // With Explicit, the source is updated only when code calls UpdateSource, not as the user
        // edits. This branch wins over the DataGridColumn branch below.
        result.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.Explicit;
      }
      else if (targetObject is Microsoft.Windows.Controls.DataGridColumn)
      {
        // DataGridColumn targets go through the helper, which may still restore Default for
        // specific property names.
        result = UpdateSourcTriggerForDataGridColumn(result, targetProperty);
      }

      result.NotifyOnValidationError = true;

      if (this._mode != BindingMode.Default)
      {
        // Mode is only set when one was given. Otherwise the binding uses the target property's
        // default mode.
        result.Mode = this._mode;
      }

      // Errors from IDataErrorInfo on the source are reported, and NotifyOnValidationError raises
      // them as Validation.Error events.
      result.ValidationRules.Add(new System.Windows.Controls.DataErrorValidationRule());

      return result;
    }

    /// <summary>
    /// Sets Explicit for every DataGridColumn property except OverrideVisibility and
    /// CellOverrideRightTypeBinding. Those two are matched by exact, case-sensitive name and keep
    /// Default.
    /// </summary>
    static BindingOnUIModule UpdateSourcTriggerForDataGridColumn(BindingOnUIModule internalBinding, System.Windows.DependencyProperty targetProperty)
    {
      internalBinding.UpdateSourceTrigger = UpdateSourceTrigger.Explicit;

      if (targetProperty != null)
      {
        if (string.Equals(targetProperty.Name, "OverrideVisibility", System.StringComparison.Ordinal)
            || string.Equals(targetProperty.Name, "CellOverrideRightTypeBinding", System.StringComparison.Ordinal))
        {
          internalBinding.UpdateSourceTrigger = UpdateSourceTrigger.Default;
        }
      }
      return internalBinding;
    }

    internal Binding GetBinding(System.Windows.DependencyObject dependencyObject)
    {
      // With no target property, the main-property check is skipped and the format converter never
      // takes its TextBox path.
      return CreateInternalBinding(dependencyObject, (System.Windows.DependencyProperty)null);
    }

    internal Binding GetBinding(System.Windows.DependencyObject dependencyObject, System.Windows.DependencyProperty targetProperty)
    {
      return CreateInternalBinding(dependencyObject, targetProperty);
    }

    #endregion

    #region properties

    public System.Windows.PropertyPath Path
    {
      get
      {
        return _path;
      }
      set
      {
        _path = value;
      }
    }

    /// <summary>
    /// Internal only, so XAML can't set it. It is filled from an existing Binding and decides
    /// whether a provider target may build the binding.
    /// </summary>
    internal object Source
    {
      get
      {
        return _source;
      }
      set
      {
        _source = value;
      }
    }

    public System.Windows.Data.BindingMode Mode
    {
      get
      {
        return _mode;
      }
      set
      {
        _mode = value;
      }
    }

    public System.Windows.Data.IValueConverter Converter
    {
      get
      {
        return _converter;
      }
      set
      {
        _converter = value;
      }
    }

    public object ConverterParameter
    {
      get
      {
        return _converterParameter;
      }
      set
      {
        _converterParameter = value;
      }
    }

    public bool LoadOnVisible
    {
      get
      {
        return _loadOnVisible;
      }
      set
      {
        _loadOnVisible = value;
      }
    }

    public object FallbackValue
    {
      get
      {
        return _fallbackValue;
      }
      set
      {
        _fallbackValue = value;
      }
    }

    public object BooleanTrueValue
    {
      get
      {
        return _booleanTrueValue;
      }
      set
      {
        _booleanTrueValue = value;
      }
    }

    public string FormatText
    {
      get
      {
        return _formatText;
      }
      set
      {
        _formatText = value;
      }
    }
    #endregion

  }
}
