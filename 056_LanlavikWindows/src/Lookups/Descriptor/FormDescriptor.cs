/*
 * Describes, as a bindable element, how a form-style lookup should look and behave. It covers
 * which filter, details, search and comment parts it shows, with their templates, visibility,
 * rights and expansion, plus grid size, resize mode, format-state settings, column behaviour and
 * query plugins. Each setting is a dependency property with a plain CLR wrapper, so values can
 * come from XAML, styles or bindings. The class holds no layout logic of its own. CreateControl
 * hands the lookup kind to a new UIFormLookupContainer, and Mode reports the form mode to code
 * working through the base class.
 */
namespace Lanlavik.Windows.Lookups.Descriptor
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Controls.Internal;
    using Lanlavik.Windows.Themes;

    public class FormDescriptor : ControlDescriptor
    {
        #region Dependency Properties

        /// <summary>
        /// Title defaults to an empty string rather than null, so readers need no null check unless
        /// a binding or caller sets null explicitly.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(FormDescriptor), new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// The filter part starts visible and with RightType.ReadOnly rights. The details part
        /// further down gets the same two defaults.
        /// </summary>
        public static readonly DependencyProperty FilterVisibilityProperty = DependencyProperty.Register("FilterVisibility", typeof(Visibility), typeof(FormDescriptor), new UIPropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty FilterRightTypeProperty = DependencyProperty.Register("FilterRightType", typeof(RightType), typeof(FormDescriptor), new UIPropertyMetadata(RightType.ReadOnly));

        /// <summary>
        /// Clearing filters defaults to LookupClearFiltersMode.Clear.
        /// </summary>
        public static readonly DependencyProperty ClearFiltersModeProperty = DependencyProperty.Register("ClearFiltersMode", typeof(LookupClearFiltersMode), typeof(FormDescriptor), new UIPropertyMetadata(LookupClearFiltersMode.Clear));

        /// <summary>
        /// Registered under the name ShowFilterOverThreshold, which differs from the wrapper name
        /// OnlyShowFilterOverThreshold; anything that finds the property by its registered name
        /// must use that string. Defaults to false.
        /// </summary>
        public static readonly DependencyProperty OnlyShowFilterOverThresholdProperty = DependencyProperty.Register("ShowFilterOverThreshold", typeof(bool), typeof(FormDescriptor), new UIPropertyMetadata(false));

        /// <summary>
        /// The filter part starts expanded, while IsDetailsExpanded below starts collapsed.
        /// </summary>
        public static readonly DependencyProperty IsFilterExpandedProperty = DependencyProperty.Register("IsFilterExpanded", typeof(bool), typeof(FormDescriptor), new UIPropertyMetadata(true));

        /// <summary>
        /// FormatStateId has no default and stays null until set, while FormatStateMode starts at
        /// None; FormatStateSaveMode is registered at the end of the class.
        /// </summary>
        public static readonly DependencyProperty FormatStateIdProperty = DependencyProperty.Register("FormatStateId", typeof(string), typeof(FormDescriptor), new UIPropertyMetadata(null));

        public static readonly DependencyProperty FormatStateModeProperty = DependencyProperty.Register("FormatStateMode", typeof(FormatStateMode), typeof(FormDescriptor), new UIPropertyMetadata(FormatStateMode.None));

        /// <summary>
        /// All four part templates (filter, details, search, comment) default to null, so no
        /// template is supplied unless one is assigned.
        /// </summary>
        public static readonly DependencyProperty FilterPartProperty = DependencyProperty.Register("FilterPart", typeof(ControlTemplate), typeof(FormDescriptor), new UIPropertyMetadata(null));

        /// <summary>
        /// HasManyFilters and HasManyDetails both default to true.
        /// </summary>
        public static readonly DependencyProperty HasManyFiltersProperty = DependencyProperty.Register("HasManyFilters", typeof(bool), typeof(FormDescriptor), new UIPropertyMetadata(true));

        public static readonly DependencyProperty HasManyDetailsProperty = DependencyProperty.Register("HasManyDetails", typeof(bool), typeof(FormDescriptor), new UIPropertyMetadata(true));

        public static readonly DependencyProperty DetailsPartProperty = DependencyProperty.Register("DetailsPart", typeof(ControlTemplate), typeof(FormDescriptor), new UIPropertyMetadata(null));

        /// <summary>
        /// Details defaults mirror the filter ones (visible, ReadOnly rights), except that
        /// expansion starts false.
        /// </summary>
        public static readonly DependencyProperty DetailsVisibilityProperty = DependencyProperty.Register("DetailsVisibility", typeof(Visibility), typeof(FormDescriptor), new UIPropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty DetailsRightTypeProperty = DependencyProperty.Register("DetailsRightType", typeof(RightType), typeof(FormDescriptor), new UIPropertyMetadata(RightType.ReadOnly));

        public static readonly DependencyProperty IsDetailsExpandedProperty = DependencyProperty.Register("IsDetailsExpanded", typeof(bool), typeof(FormDescriptor), new UIPropertyMetadata(false));

        /// <summary>
        /// Search starts visible with ReadOnly rights.
        /// </summary>
        public static readonly DependencyProperty SearchVisibilityProperty = DependencyProperty.Register("SearchVisibility", typeof(Visibility), typeof(FormDescriptor), new UIPropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty SearchRightTypeProperty = DependencyProperty.Register("SearchRightType", typeof(RightType), typeof(FormDescriptor), new UIPropertyMetadata(RightType.ReadOnly));

        public static readonly DependencyProperty SearchPartProperty = DependencyProperty.Register("SearchPart", typeof(ControlTemplate), typeof(FormDescriptor), new UIPropertyMetadata(null));

        public static readonly DependencyProperty CommentPartProperty = DependencyProperty.Register("CommentPart", typeof(ControlTemplate), typeof(FormDescriptor), new UIPropertyMetadata(null));

        /// <summary>
        /// IsWideList defaults to true.
        /// </summary>
        public static readonly DependencyProperty IsWideListProperty = DependencyProperty.Register("IsWideList", typeof(bool), typeof(FormDescriptor), new UIPropertyMetadata(true));

        /// <summary>
        /// Both predictable widths are nullable doubles that default to null, meaning no width is
        /// set. Their wrappers carry the Obsolete attribute, so code that uses them compiles with a
        /// warning.
        /// </summary>
        public static readonly DependencyProperty PredictableDetailsWidthWhenIsWideListFalseProperty = DependencyProperty.Register("PredictableDetailsWidthWhenIsWideListFalse", typeof(Nullable<Double>), typeof(FormDescriptor), new PropertyMetadata(null));

        public static readonly DependencyProperty PredictableFilterWidthWhenIsWideListFalseProperty = DependencyProperty.Register("PredictableFilterWidthWhenIsWideListFalse", typeof(Nullable<Double>), typeof(FormDescriptor), new PropertyMetadata(null));

        /// <summary>
        /// GridWidth and GridHeight default to 0.0. The default has to be a double literal, because
        /// registering a double property with the int 0 would throw when the type initializes.
        /// </summary>
        public static readonly DependencyProperty GridWidthProperty = DependencyProperty.Register("GridWidth", typeof(double), typeof(FormDescriptor), new UIPropertyMetadata(0.0));

        public static readonly DependencyProperty GridHeightProperty = DependencyProperty.Register("GridHeight", typeof(double), typeof(FormDescriptor), new UIPropertyMetadata(0.0));

        /// <summary>
        /// Uses the WPF window ResizeMode enum and starts at NoResize.
        /// </summary>
        public static readonly DependencyProperty ResizeModeProperty = DependencyProperty.Register("ResizeMode", typeof(ResizeMode), typeof(FormDescriptor), new UIPropertyMetadata(ResizeMode.NoResize));

        /// <summary>
        /// Internal, and its default is copied from the default metadata of
        /// ExtendedDataGrid.NavigateOnMouseWheelProperty, so both start with the same value. The
        /// value is read once, while this type's static fields initialize, which forces
        /// ExtendedDataGrid's static fields to be initialized first.
        /// </summary>
        internal static readonly DependencyProperty NavigateOnMouseWheelProperty = DependencyProperty.Register("NavigateOnMouseWheel", typeof (bool), typeof (FormDescriptor), new UIPropertyMetadata(ExtendedDataGrid.NavigateOnMouseWheelProperty.DefaultMetadata.DefaultValue));
        
        /// <summary>
        /// FrozenColumnCount is an Int32 with default 0.
        /// </summary>
        public static readonly DependencyProperty FrozenColumnCountProperty = DependencyProperty.Register("FrozenColumnCount", typeof(Int32), typeof(FormDescriptor), new PropertyMetadata(0));

        /// <summary>
        /// Details and filter parts both default to scrollable.
        /// </summary>
        public static readonly DependencyProperty IsDetailsScrollableProperty = DependencyProperty.Register("IsDetailsScrollable", typeof(Boolean), typeof(FormDescriptor), new UIPropertyMetadata(true));
        
        public static readonly DependencyProperty IsFilterScrollableProperty = DependencyProperty.Register("IsFilterScrollable", typeof(Boolean), typeof(FormDescriptor), new UIPropertyMetadata(true));

        /// <summary>
        /// IsSettingsColumnFormVisible defaults to true.
        /// </summary>
        public static readonly DependencyProperty IsSettingsColumnFormVisibleProperty = DependencyProperty.Register("IsSettingsColumnFormVisible", typeof(Boolean), typeof(FormDescriptor), new UIPropertyMetadata(true));

        /// <summary>
        /// Identifies the <see cref="ShowCounterAndSelectedItemsFilterCheckBox"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowCounterAndSelectedItemsFilterCheckBoxProperty = DependencyProperty.Register("ShowCounterAndSelectedItemsFilterCheckBox", typeof(Boolean), typeof(FormDescriptor), new PropertyMetadata(true));

        #endregion

       
        /// <summary>
        /// All static field initializers, including the registrations declared after this
        /// constructor, run before its body, so every property already exists when MinWidth's
        /// metadata is overridden. The MinWidth default for this type becomes the MinModalWidth
        /// theme resource, or 0.0 when the lookup yields null. For example, a resource of 400.0
        /// gives every new FormDescriptor a MinWidth of 400 unless set. The resource is read only
        /// once.
        /// </summary>
        static FormDescriptor()
        {
            /* La valeur par défaut est obtenue de la ressource MinModalWidth. */
            FrameworkElement.MinWidthProperty.OverrideMetadata(typeof(FormDescriptor), new FrameworkPropertyMetadata((Double?)ThemeHelper.FindResource("MinModalWidth") ?? 0.0));
        }

        /// <summary>
        /// Fixed to LookupUIMode.Form for every instance. Unlike the other settings, it is not a
        /// dependency property and cannot be changed.
        /// </summary>
        protected internal override LookupUIMode Mode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return LookupUIMode.Form; }
        }

        #region Public Properties

        /// <summary>
        /// Like every wrapper in this class, it only forwards to GetValue and SetValue. Bindings,
        /// styles and XAML set the dependency property directly, so any logic added to a wrapper
        /// would be skipped for them.
        /// </summary>
        public string Title
        {
            // DebuggerStepThrough makes the debugger step over these getters; most setters do not
            // carry it.
            [System.Diagnostics.DebuggerStepThrough]
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public Visibility FilterVisibility
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (Visibility)GetValue(FilterVisibilityProperty); }
            set { SetValue(FilterVisibilityProperty, value); }
        }

        public RightType FilterRightType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (RightType)GetValue(FilterRightTypeProperty); }
            set { SetValue(FilterRightTypeProperty, value); }
        }

        public LookupClearFiltersMode ClearFiltersMode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (LookupClearFiltersMode)GetValue(ClearFiltersModeProperty); }
            set { SetValue(ClearFiltersModeProperty, value); }
        }

        public bool OnlyShowFilterOverThreshold
        {
            // Reads through OnlyShowFilterOverThresholdProperty, the field registered as
            // ShowFilterOverThreshold, so code and the property system share one value despite the
            // two names.
            [System.Diagnostics.DebuggerStepThrough]
            get { return (bool)GetValue(OnlyShowFilterOverThresholdProperty); }
            set { SetValue(OnlyShowFilterOverThresholdProperty, value); }
        }

        public bool IsFilterExpanded
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (bool)GetValue(IsFilterExpandedProperty); }
            set { SetValue(IsFilterExpandedProperty, value); }
        }

        public string FormatStateId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (string)GetValue(FormatStateIdProperty); }
            set { SetValue(FormatStateIdProperty, value); }
        }

        /// <summary>
        /// The property is named like its enum type. The C# rule for that case lets
        /// FormatStateMode.None in the registration above still resolve to the enum member; the
        /// same holds for ResizeMode and FormatStateSaveMode.
        /// </summary>
        public FormatStateMode FormatStateMode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (FormatStateMode)GetValue(FormatStateModeProperty); }
            set { SetValue(FormatStateModeProperty, value); }
        }

        public ControlTemplate FilterPart
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (ControlTemplate)GetValue(FilterPartProperty); }
            set { SetValue(FilterPartProperty, value); }
        }

        public bool HasManyFilters
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (bool)GetValue(HasManyFiltersProperty); }
            set { SetValue(HasManyFiltersProperty, value); }
        }

        public bool HasManyDetails
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (bool)GetValue(HasManyDetailsProperty); }
            set { SetValue(HasManyDetailsProperty, value); }
        }

        public ControlTemplate DetailsPart
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (ControlTemplate)GetValue(DetailsPartProperty); }
            set { SetValue(DetailsPartProperty, value); }
        }

        public Visibility DetailsVisibility
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (Visibility)GetValue(DetailsVisibilityProperty); }
            set { SetValue(DetailsVisibilityProperty, value); }
        }

        public RightType DetailsRightType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (RightType)GetValue(DetailsRightTypeProperty); }
            set { SetValue(DetailsRightTypeProperty, value); }
        }

        public bool IsDetailsExpanded
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (bool)GetValue(IsDetailsExpandedProperty); }
            set { SetValue(IsDetailsExpandedProperty, value); }
        }

        public Visibility SearchVisibility
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (Visibility)GetValue(SearchVisibilityProperty); }
            set { SetValue(SearchVisibilityProperty, value); }
        }

        public RightType SearchRightType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (RightType)GetValue(SearchRightTypeProperty); }
            set { SetValue(SearchRightTypeProperty, value); }
        }

        public ControlTemplate SearchPart
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (ControlTemplate)GetValue(SearchPartProperty); }
            set { SetValue(SearchPartProperty, value); }
        }

        public ControlTemplate CommentPart
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (ControlTemplate)GetValue(CommentPartProperty); }
            set { SetValue(CommentPartProperty, value); }
        }

        public bool IsWideList
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (bool)GetValue(IsWideListProperty); }
            set { SetValue(IsWideListProperty, value); }
        }

        [Obsolete("Cette propriété n'est plus utilisée dans le Cadre Outils")]
        public Nullable<double> PredictableDetailsWidthWhenIsWideListFalse
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (Nullable<double>)GetValue(PredictableDetailsWidthWhenIsWideListFalseProperty); }
            set { SetValue(PredictableDetailsWidthWhenIsWideListFalseProperty, value); }
        }

        [Obsolete("Cette propriété n'est plus utilisée dans le Cadre Outils")]
        public Nullable<double> PredictableFilterWidthWhenIsWideListFalse
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (Nullable<double>)GetValue(PredictableFilterWidthWhenIsWideListFalseProperty); }
            set { SetValue(PredictableFilterWidthWhenIsWideListFalseProperty, value); }
        }

        public double GridWidth
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (double)GetValue(GridWidthProperty); }
            set { SetValue(GridWidthProperty, value); }
        }

        public double GridHeight
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (double)GetValue(GridHeightProperty); }
            set { SetValue(GridHeightProperty, value); }
        }

        public ResizeMode ResizeMode {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (ResizeMode)GetValue(ResizeModeProperty); }
            set { SetValue(ResizeModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to navigate on mouse wheel.
        /// </summary>
        /// <value>True to navigate on mouse wheel; otherwise, false.</value>
        internal bool NavigateOnMouseWheel {
            [System.Diagnostics.DebuggerStepThrough]
            get {return (bool)GetValue(NavigateOnMouseWheelProperty);}
            set { SetValue(NavigateOnMouseWheelProperty, value);}
        }

        public Int32 FrozenColumnCount {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (Int32) GetValue(FrozenColumnCountProperty); }
            set { SetValue(FrozenColumnCountProperty, value); }
        }
        
        public Boolean IsDetailsScrollable {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (Boolean) GetValue(IsDetailsScrollableProperty); }
            set { SetValue(IsDetailsScrollableProperty, value); }
        }
        
        public Boolean IsFilterScrollable {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (Boolean) GetValue(IsFilterScrollableProperty); }
            set { SetValue(IsFilterScrollableProperty, value); }
        }

        public Boolean IsSettingsColumnFormVisible {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (Boolean) GetValue(IsSettingsColumnFormVisibleProperty); }
            set { SetValue(IsSettingsColumnFormVisibleProperty, value); }
        }

        /// <summary>
        /// Shows or hide the counter and the selected items filter check box.
        /// </summary>
        public Boolean ShowCounterAndSelectedItemsFilterCheckBox {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (Boolean) GetValue(ShowCounterAndSelectedItemsFilterCheckBoxProperty); }
            set { SetValue(ShowCounterAndSelectedItemsFilterCheckBoxProperty, value); }
        }

        /// <summary>
        /// There is no setter, so XAML and callers add plugins to the list this returns. The list
        /// is created on the first read and the same instance is returned afterwards, so the getter
        /// never yields null.
        /// </summary>
        public List<IQueryPlugin> QueryPlugins {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                // Attention : ne pas mettre en est instanciasation de la liste dans la déclaration du champ. Cela perturbe le système de génération des window en lookup.
                if (_queryPlugins == null) {
                    _queryPlugins = new List<IQueryPlugin>();
                }

                return _queryPlugins;
            }
        }

        #endregion

        /// <summary>
        /// Builds a new UIFormLookupContainer for the given kind on each call; nothing is cached,
        /// so two calls give two separate containers.
        /// </summary>
        protected internal override UILookupContainer CreateControl(UILookupKind kind)
        {
            return new UIFormLookupContainer(kind);
        }

        /// <summary>
        /// Stays null until QueryPlugins is first read; code in this class should go through that
        /// property rather than this field.
        /// </summary>
        private List<IQueryPlugin> _queryPlugins;

        public bool CanUserFilterColumns {
            get { return (bool) GetValue(CanUserFilterColumnsProperty); }
            set { SetValue(CanUserFilterColumnsProperty, value); }
        }

        /// <summary>
        /// Defaults to false, so column filtering is off unless enabled. It is declared after its
        /// wrapper, but all static initializers finish before any instance exists, so that order
        /// has no effect.
        /// </summary>
        public static readonly DependencyProperty CanUserFilterColumnsProperty =
            DependencyProperty.Register("CanUserFilterColumns", typeof (bool), typeof (FormDescriptor), new PropertyMetadata(false));

        public FormatStateSaveMode FormatStateSaveMode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (FormatStateSaveMode)GetValue(FormatStateSaveModeProperty); }
            [System.Diagnostics.DebuggerStepThrough]
            set { SetValue(FormatStateSaveModeProperty, value); }
        }

        /// <summary>
        /// Defaults to FormatStateSaveMode.Standard.
        /// </summary>
        public static readonly DependencyProperty FormatStateSaveModeProperty = DependencyProperty.Register("FormatStateSaveMode", typeof(FormatStateSaveMode), typeof(FormDescriptor), new PropertyMetadata(FormatStateSaveMode.Standard));
    }
}
