using System;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Link a VIEW and an ENTITY property.
    /// </summary>

    /// <typeparam name="TPropertyValue">The value type of the property.</typeparam>
    /// <typeparam name="TEntity">The entity type.</typeparam>
    /// <typeparam name="TEntityView">The view type.</typeparam>
    public class ViewValueProperty<TEntity, TEntityView, TPropertyValue> : ValuePropertyDescriptor<TEntity, TEntityView, TPropertyValue>, IViewValueProperty<TPropertyValue>
        where TEntity : class
        where TEntityView : Internal.ViewBase<TEntity>
    {
        private readonly TPropertyValue _defaultValue;
        private readonly ViewPropertyOptions _viewPropertyOptions;

        /// <summary>
        /// With no default value, the default is default(TPropertyValue), for example null for
        /// references and false for bool.
        /// </summary>
        public ViewValueProperty(string name)
            : this(name, ViewPropertyOptions.None)
        { }

        public ViewValueProperty(string name, ViewPropertyOptions viewPropertyOptions)
            : this(name, default(TPropertyValue), viewPropertyOptions)
        { }
        public ViewValueProperty(string name, TPropertyValue defaultValue)
            : this(name, defaultValue, ViewPropertyOptions.None)
        { }


        /// <summary>
        /// True by default; helper flags such as IsVisible and LoadOnVisible set it to false so
        /// their writes stay silent.
        /// </summary>
        private bool _needRaisePropertyChanged = true;
        public ViewValueProperty(string name, TPropertyValue defaultValue, ViewPropertyOptions viewPropertyOptions)
            : base(name)
        {
            _defaultValue = defaultValue;
            _viewPropertyOptions = viewPropertyOptions;
        }

        /// <summary>
        /// A property with no name: it is registered nowhere, so it never stands for a named
        /// property of the view.
        /// </summary>
        public ViewValueProperty()
            : this(default(TPropertyValue))
        { }

        /// <summary>
        /// A property with no name and the given default value.
        /// </summary>
        public ViewValueProperty(TPropertyValue defaultValue)
        {
            _defaultValue = defaultValue;
            _viewPropertyOptions = ViewPropertyOptions.None;
        }

        /// <summary>
        /// A property with no name whose value is computed by <paramref name="executor"/> from the
        /// view, again when one of <paramref name="monitoredProperties"/> changes.
        /// </summary>
        public ViewValueProperty(Action<DependencyPropertiesContext<TPropertyValue>> executor, PropertyDescriptionProviderSlim[] monitoredProperties = null)
            : this(default(TPropertyValue))
        {
            _executor = executor;
            _monitoredProperties = monitoredProperties;
        }

        private readonly Action<DependencyPropertiesContext<TPropertyValue>> _executor;
        private readonly PropertyDescriptionProviderSlim[] _monitoredProperties;

        /// <summary>
        /// Computes the value from the view; null when the value is only stored.
        /// </summary>
        public Action<DependencyPropertiesContext<TPropertyValue>> Executor
        {
            get { return _executor; }
        }

        /// <summary>
        /// Properties whose change calls <see cref="Executor"/> again; null when none is given.
        /// </summary>
        public PropertyDescriptionProviderSlim[] MonitoredProperties
        {
            get { return _monitoredProperties; }
        }


        /// <summary>
        /// Gets the value of the property.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <returns>
        /// The value of the property.
        /// </returns>
        protected override TPropertyValue GetValue(TEntityView view)
        {
            // The value is stored in the view, not in the business entity, so it exists only for
            // this view instance.
            return ((Internal.ViewBase<TEntity>)view).ReadInView(this);
        }


        protected override void SetValue(TEntityView view, TPropertyValue value)
        {
            ((Internal.ViewBase<TEntity>)view).WriteInView(this, value);
        }






        bool IViewValueProperty<TPropertyValue>.NeedRaisePropertyChanged
        {
            get
            {
                return NeedRaisePropertyChanged;
            }
            set
            {
                NeedRaisePropertyChanged = value;
            }
        }
        internal bool NeedRaisePropertyChanged
        {
            get { return _needRaisePropertyChanged; }
            set { _needRaisePropertyChanged = value; }
        }

        /// <summary>
        /// Gets a value indicating whether the default value can change.
        /// </summary>
        /// <returns>
        /// A value indicating whether the default value can change.
        /// </returns>
        internal bool DefaultValueIsImmutableForOneView
        {
            get
            {
                // Always false, so the default value may be asked for again for the same view.
                return false;
            }
        }
        bool IPropertyDefaultValueProvider<TPropertyValue>.DefaultValueIsImmutableForOneView
        {
            get
            {
                return this.DefaultValueIsImmutableForOneView;
            }
        }

        TPropertyValue IViewValueProperty<TPropertyValue>.DefaultValue
        {
            get
            {
                return this.DefaultValue;
            }
        }
        protected TPropertyValue DefaultValue
        {
            get
            {
                return _defaultValue;
            }
        }

        /// <summary>
        /// Gets the default value (when <see cref="IUpdatablePropertyDescriptor" /> and <see cref="ViewBase" /> <see cref="IViewBase.EditState" /> <c>!=</c> <see cref="EditState.Editing" /> ).
        /// </summary>
        /// <param name="view">The parent view.</param>
        /// <returns>The default value.</returns>
        TPropertyValue IPropertyDefaultValueProvider<TPropertyValue>.GetDefaultValue(object view)
        {
            return GetDefaultValue((TEntityView)view);
        }
        /// <summary>
        /// Gets the default value (when <see cref="ViewBase" /> <see cref="IViewBase.EditState" /> <c>!=</c> <see cref="EditState.Editing" /> ).
        /// </summary>
        /// <param name="view">The parent view.</param>
        /// <returns>The default value.</returns>
        protected virtual TPropertyValue GetDefaultValue(TEntityView view)
        {
            return DefaultValue;
        }




        ViewPropertyOptions IViewValueProperty.ViewPropertyOptions
        {
            get
            {
                return this.ViewPropertyOptions;
            }
        }
        protected ViewPropertyOptions ViewPropertyOptions
        {
            get { return _viewPropertyOptions; }
        }
    }
}
