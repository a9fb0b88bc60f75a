using Lanlavik.Data;
using Lanlavik.Data.Expressions;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Descriptor;
using Lanlavik.Windows.Lookups.Internal;
using Microsoft.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// Represents a view on an SingleValueAttribute.
    /// </summary>
    public class SingleValueAttributeView<TEntity, TValue> : AttributeBaseView<TEntity> where TEntity : Lanlavik.Transformer.Paml.Designer.Model.SingleValueAttribute<TValue>
    {
        /// <summary>
        /// Defines the <see cref="SingleValueAttributeView"/> instance for the calling thread.
        /// </summary>
        public static readonly EntityInstanceProperty<SingleValueAttributeView<TEntity, TValue>> SingleValueAttributeViewInstance = new EntityInstanceProperty<SingleValueAttributeView<TEntity,TValue>>();
        /// <summary>
        /// Defines the <see cref="Value"/> property.
        /// </summary>
        public static readonly EntityValueProperty<SingleValueAttributeView<TEntity, TValue>, TValue> ValueProperty = new EntityValueProperty<SingleValueAttributeView<TEntity, TValue>, TValue>("Value");
        /// <summary>
        /// Defines the <see cref="Values"/> property.
        /// </summary>
        public static readonly ViewValueProperty<SingleValueAttributeView<TEntity, TValue>, List<TValue>> ValuesProperty = new ViewValueProperty<SingleValueAttributeView<TEntity, TValue>, List<TValue>>("Values");
        /// <summary>
        /// Defines the <see cref="DefaultValue"/> property.
        /// </summary>
        public static readonly EntityValueProperty<SingleValueAttributeView<TEntity, TValue>, TValue> DefaultValueProperty = new EntityValueProperty<SingleValueAttributeView<TEntity, TValue>, TValue>("DefaultValue");
        /// <summary>
        /// Defines the <see cref="AutorizedValues"/> property.
        /// </summary>
        public static readonly EntityValueProperty<SingleValueAttributeView<TEntity, TValue>, Collection<TValue>> AutorizedValuesProperty = new EntityValueProperty<SingleValueAttributeView<TEntity, TValue>, Collection<TValue>>("AutorizedValues");
        /// <summary>
        /// Defines the <see cref="SetToDefaultValueCommand"/> property.
        /// </summary>
        public static readonly ViewCommandProperty<SingleValueAttributeView<TEntity, TValue>> SetToDefaultValueCommandProperty = new ViewCommandProperty<SingleValueAttributeView<TEntity, TValue>>("SetToDefaultValueCommand", SetToDefaultValueCommandProperty_Execute);

        private string _defaultValueWatermak;
        private UILookupKind _lookupKind;
        private ControlDescriptor _lookupControlDescriptor;

        /// <summary>
        /// Initializes a new instance of the <see cref="SingleValueAttributeView"/> class.
        /// </summary>
        static SingleValueAttributeView()
        {

            //Assigns the lookup event manager to the lookup plugin events
            StringAttributeGenericLookupModule.LookupEvents[ValuesProperty].Initialize += LookupEventsManager_Initialize;
            // One handler for each supported value type's lookup module, so whichever module
            // serves TValue hands the authorized values to its lookup.
            DateTimeAttributeGenericLookupModule.LookupEvents[ValuesProperty].Initialize += LookupEventsManager_Initialize;
            DoubleAttributeGenericLookupModule.LookupEvents[ValuesProperty].Initialize += LookupEventsManager_Initialize;
            SByteAttributeGenericLookupModule.LookupEvents[ValuesProperty].Initialize += LookupEventsManager_Initialize;
            UByteAttributeGenericLookupModule.LookupEvents[ValuesProperty].Initialize += LookupEventsManager_Initialize;
            DecimalAttributeGenericLookupModule.LookupEvents[ValuesProperty].Initialize += LookupEventsManager_Initialize;
            IntAttributeGenericLookupModule.LookupEvents[ValuesProperty].Initialize += LookupEventsManager_Initialize;
            LongAttributeGenericLookupModule.LookupEvents[ValuesProperty].Initialize += LookupEventsManager_Initialize;
            ShortAttributeGenericLookupModule.LookupEvents[ValuesProperty].Initialize += LookupEventsManager_Initialize;
            ULongAttributeGenericLookupModule.LookupEvents[ValuesProperty].Initialize += LookupEventsManager_Initialize;
            UIntAttributeGenericLookupModule.LookupEvents[ValuesProperty].Initialize += LookupEventsManager_Initialize;
            UShortAttributeGenericLookupModule.LookupEvents[ValuesProperty].Initialize += LookupEventsManager_Initialize;
            // These are static subscriptions, made once for each closed generic type.
            SingleValueAttributeViewInstance.Initialized += SingleValueAttributeViewInstance_Initialized;
            ValueProperty.Changed += ValueProperty_Changed;
            ValuesProperty.Changed += ValuesProperty_Changed;
            IsDefaultValueProperty.Changed += IsDefaultValueProperty_Changed;
            AutorizedValuesProperty.Changed += AutorizedValuesProperty_Changed;
        }

        static void AutorizedValuesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<TEntity, SingleValueAttributeView<TEntity, TValue>, Collection<TValue>> e)
        {
            var view = sender as SingleValueAttributeView<TEntity, TValue>;
            // Values is rebuilt from Value only when there is at least one authorized value;
            // free-input attributes keep Values as it is.
            if (view != null && view.IsRestrictedValue)
            {
                view.UpdateValuesFromValue();
            }            
        }

        static void SingleValueAttributeViewInstance_Initialized(object sender, EntityInstancePropertyBaseEventArgs<TEntity, SingleValueAttributeView<TEntity, TValue>> e)
        {
            var view = sender as SingleValueAttributeView<TEntity, TValue>;
            // The same rebuild as on a change of authorized values, run once the view instance
            // exists so that a restricted attribute starts with its value in the list.
            if (view != null && view.IsRestrictedValue)
            {
                view.UpdateValuesFromValue();
            }            
        }

        static void IsDefaultValueProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<TEntity, AttributeBaseView<TEntity>, bool> e)
        {
            // The sender is used without a null check; this handler expects only
            // SingleValueAttributeView senders.
            var view = sender as SingleValueAttributeView<TEntity, TValue>;
            // Refresh the command so that its availability follows the default value flag

            view.SetToDefaultValueCommand.Refresh();
        }

        /// <summary>
        /// Return true if Value property is set to default value
        /// </summary>
        /// <returns></returns>
        protected virtual bool HasValueSetToDefault()
        {
            // A null value is treated as "use the default", so DefaultValue is not compared here;
            // value types that are never null always report false unless this is overridden.
            return Value == null;
        }
        /// <summary>
        /// Occurs when <see cref="Value"/> is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void ValueProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<TEntity, SingleValueAttributeView<TEntity, TValue>, TValue> e)
        {
            var view = sender as SingleValueAttributeView<TEntity, TValue>;

            //If the value is reset to its default, mark the attribute as default used unless it is binded
            if (view.HasValueSetToDefault())
            {
                // A value back at its default counts as a default only while the attribute is not
                // bound; a bound attribute keeps IsDefaultValue false even with a null value.
                view.IsDefaultValue = !view.IsBinded;
                
                
            }
            else
            {
                // Any explicit value both clears the default flag and drops the binding, so typing
                // a value replaces a bound one.
                view.IsDefaultValue = false;
                view.IsBinded = false;

               
            }
            //Renotify the parent element so that its label is refreshed
            if (view.ParentView != null)
            {
                // Only a parent deriving from BindableObjectBase can raise the notification; other
                // parents are skipped.
                BindableObjectBase boParent = view.ParentView as BindableObjectBase;
                if (boParent != null)
                {
                    boParent.RaisePropertyChanged("Label");
                }
            }
        }

        /// <summary>
        /// Occurs when <see cref="Values"/> is changed.
        /// </summary>
        static void ValuesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<TEntity, SingleValueAttributeView<TEntity, TValue>, List<TValue>> e)
        {
            var view = sender as SingleValueAttributeView<TEntity, TValue>;
            // A selection in the lookup list updates Value only for restricted attributes.
            if (view != null && view.IsRestrictedValue)
            {
                view.UpdateValueFromValues();
            }
        }

        /// <summary>
        /// Update Value from Values in the case of restricted value
        /// </summary>
        protected virtual void UpdateValueFromValues()
        {
            // The edit is opened before Value changes, so the reset to the first entry or to the
            // default joins the current edit.
            BeginEdit();
            if (Values != null && Values.Any())
            {
                // Only the first entry is used; a single-value attribute ignores any further
                // selections in Values.
                Value = Values[0];
            }
            else
            {
                // An empty or null list falls back to DefaultValue and marks the attribute as
                // default.
                Value = DefaultValue;
                IsDefaultValue = true;
            }
        }

        /// <summary>
        /// Update values from value in the case of restricted value
        /// </summary>
        protected virtual void UpdateValuesFromValue()
        {
            // The list is created on first use so that the add below always has a target.
            if (this.Values == null)
                Values = new List<TValue>();
            // The list is cleared first, so repeated calls leave only the current value.
            Values.Clear();
            if (Value != null)
                Values.Add(Value);
        }
        #region Lookups Management
        /// <summary>
        /// Occurs when a lookup is initialized. Used to assign the authorized values to the plugin.
        /// </summary>
        static void LookupEventsManager_Initialize(object sender, InitializeLookupModuleEventArgs<UIValueParam> e)
        {
            var attr = sender as SingleValueAttributeView<TEntity, TValue>;
            if (attr != null)
            {
                // The lookup module receives the authorized-value collection itself, not a copy
                // made here.
                e.Params.AutorizedValues = attr.AutorizedValues;
            }
        }
        #endregion

        /// <summary>
        /// Gets or sets the current value.
        /// </summary>
        public TValue Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// Gets or sets the enumeration of values.
        /// </summary>
        public List<TValue> Values
        {
            get { return GetValue(ValuesProperty); }
            set { SetValue(ValuesProperty, value); }
        }

        /// <summary>
        /// Gets or sets the default value.
        /// </summary>
        public TValue DefaultValue
        {
            get { return GetValue(DefaultValueProperty); }
            set { SetValue(DefaultValueProperty, value); }
        }

        /// <summary>
        /// Gets or sets enumeration of authorized values.
        /// </summary>
        public virtual Collection<TValue> AutorizedValues
        {
            get { return GetValue(AutorizedValuesProperty); }
        }

        /// <summary>
        /// Gets the command used to set value to its default value.
        /// </summary>
        public ViewCommand SetToDefaultValueCommand
        {
            get { return GetValue(SetToDefaultValueCommandProperty); }
        }

            
        /// <summary>
        /// Handles the <see cref="SetToDefaultValueCommandProperty"/> command execution.
        /// </summary>
        static void SetToDefaultValueCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SingleValueAttributeView<TEntity,TValue>> e)
        {
            SingleValueAttributeView<TEntity, TValue> view = ((SingleValueAttributeView<TEntity, TValue>)sender);
            
            // The edit is opened first so that the value reset, the list clear and the flag
            // changes all belong to one edit.
            view.BeginEdit();
            
            bool wasBinded = view.IsBinded;
            view.Value = view.DefaultValue;

            // Clearing in place changes the list contents without assigning Values, so
            // ValuesProperty_Changed does not run and Value stays at the default.
            if (view.Values != null)
                view.Values.Clear();
            // Set after Value, because ValueProperty_Changed has already adjusted IsDefaultValue
            // for a non-null default.
            view.IsDefaultValue = true;
            // A bound attribute also drops its binding, and the parent element clears the value
            // stored under this attribute's ValueId.
            if (wasBinded)
            {
                view.IsBinded = false;
                IElementBaseView eltView = view.ParentView as IElementBaseView;
                if (eltView != null)
                    eltView.CleanValue(view.ValueId);
            }
            // The cast result is used without a null check, so this command expects the view's
            // module to be a PamlDesignerModule with a current element.
            PamlDesignerModule module = view.Module as PamlDesignerModule;
            // Making the element current again refreshes its display after the reset.
            module.CurrentElement.SetCurrent();
        }





        /// <summary>
        /// Gets a value indicating whether the current attribute is a restricted value, that is whether there's an enumeration of value one can choose from instead of a free input.
        /// </summary>
        public virtual bool IsRestrictedValue
        {
            // Both null and empty collections mean free input.
            get { return AutorizedValues != null && AutorizedValues.Any(); }
        }
        /// <summary>
        /// Gets the watermak of value when default value is set.
        /// </summary>
        public string DefaultValueWatermak
        {
            get
            {
                // The text is built on first read and then cached.
                if (_defaultValueWatermak == null)
                {
                  _defaultValueWatermak = "Valeur par défaut";
                }
                return _defaultValueWatermak;
            }
        }

        

        /// <summary>
        /// Gets the <see cref="Visibility"/> of value when default value is set.
        /// </summary>
        [DependOn("IsDefaultValue")]
        [DependOn("HasPropertyGridFocus")]
        public Visibility DefaultValueWatermakVisibility
        {
            // Hidden rather than Collapsed, so the layout keeps its space while the watermark is
            // not shown.
            get { return IsDefaultValue && !HasPropertyGridFocus ? Visibility.Visible : Visibility.Hidden; }
        }

        /// <summary>
        /// Gets the lookup kind for this element.
        /// </summary>
        public UILookupKind LookupKind
        {
            get
            {
                // Built once and cached; IsRestrictedValue is read only at this point, so later
                // changes to the authorized values do not switch the input mode.
                if (_lookupKind == null)
                {
                    // In case of restricted value, only the combo box is used
                    var lookupKind = new UILookupKind
                    {
                        DefaultIsVirtualizing = false,
                        DefaultInputMode = IsRestrictedValue ? LookupInputMode.OnlyKnownValue : LookupInputMode.AllowUnknownValue,
                        DefaultDisplayMode = LookupDisplayMode.Default,
                        DefaultFilterCharMode = FilterCharMode.Authorized,
                        Description = "LookupKind for Value of type : " + typeof(TValue).Name,
                        ModuleType = SingleValueAttributeGenericLookupModuleHelper.GetSingleValueAttributeGenericLookupModuleTypeForValueType(typeof(TValue))
                    };
                    // Goes through the virtual property so that a derived view can supply its own
                    // descriptor.
                    lookupKind.ControlDescriptor = this.LookupControlDescriptor;
                    // Filtering matches by prefix and completes the input as the user types.
                    var filterPlugin = new FilterPlugin
                    {
                        DefaultOperator = OperatorType.StartWith,
                        AutoCompletion = true
                    };
                    lookupKind.Plugins.Add(filterPlugin);
                    _lookupKind = lookupKind;
                }
                return _lookupKind;
            }
        }

        /// <summary>
        /// Gets the lookup selection mode used for this element's lookup.
        /// </summary>
        public virtual LookupSelectionMode LookupSelectionMode
        {
            get
            {
                return LookupSelectionMode.Single;
            }
        }

        /// <summary>
        /// Gets the specific ControlDescriptor for this Lookup Kind.
        /// </summary>
        public virtual ControlDescriptor LookupControlDescriptor
        {
            get
            {
                // Built once; the single column binds to each item's Value and serves as the
                // filter column.
                if (_lookupControlDescriptor == null)
                {
                    var descriptor = new ComboBoxDescriptor();
                    var column = new DisplayDataTextColumn() { Header = "Values", Binding = new System.Windows.Data.Binding("Value") };
                    QueryManager.SetIsFilter(column, true);
                    descriptor.Columns.Add(column);
                    _lookupControlDescriptor = descriptor;
                }
                return _lookupControlDescriptor;
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="SingleValueAttributeView"/>.
        /// </summary>
        public override string ToString()
        {
            // A null Value gives "Name=".
            return this.Name + "=" + this.Value;
        }

    }
}
