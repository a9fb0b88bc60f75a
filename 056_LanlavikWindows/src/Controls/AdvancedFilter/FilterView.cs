/*
 * Backs one row of an advanced filter editor: a Filter entity holding a field id, a criterion, a
 * single Value or a ValueList of keys, and a ToBeDefined flag. The stored Value is edited through
 * seven typed editor properties (boolean, date, lookup, decimal text, integer, string, time), and
 * computed RightType properties decide which editor is editable from the chosen field's FieldType,
 * its lookup kind, the criterion and ToBeDefined. Handlers wired in the static constructor keep
 * both sides in step: a typed editor change writes Value, and a Value change runs MajValue, which
 * refills the active editor while the StateMajValue flag mutes the editor handlers. Choosing a
 * field resets the criterion, lookup kind and default value; changing the criterion clears values
 * that no longer fit; validation reformats Value with the field's FormatValue.
 */
using System;
using System.Globalization;
using System.Text;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Lookups.Internal;
using System.Collections.Generic;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Lookups.LookupKinds;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    /// <summary>
    /// Field metadata is not cached: every computed property and most handlers fetch the
    /// FilterField again from the module's FilterFieldBusinessDataProvider by FilterFieldId, so in
    /// the computed properties an id the provider cannot resolve yields Hidden right types and null
    /// text.
    /// </summary>
    public class FilterView : EntityViewBase<Filter>
    {

        /// <summary>
        /// Instance-level descriptor whose Initialized, SetDefaultValues and Validating events the
        /// static constructor hooks; it carries per-entity lifecycle handling rather than a stored
        /// value.
        /// </summary>
        public static readonly EntityInstanceProperty<Filter, FilterView> FilterViewInstanceProperty = new EntityInstanceProperty<Filter, FilterView>();

        #region Properties

        /// <summary>
        /// Id through ToBeDefined are declared as entity properties of Filter and hold the
        /// persisted state; LookupKind and the typed Value editors further down are view properties
        /// that only drive the UI.
        /// </summary>
        public static readonly EntityValueProperty<Filter, FilterView, Guid> IdProperty = new EntityValueProperty<Filter, FilterView, Guid>("Id"); 
        public Guid Id { get => GetValue(IdProperty); set => SetValue(IdProperty, value); }

        public static readonly EntityValueProperty<Filter, FilterView, string> FilterFieldIdProperty = new EntityValueProperty<Filter, FilterView, string>("FilterFieldId");

        public string FilterFieldId { get => GetValue(FilterFieldIdProperty); set => SetValue(FilterFieldIdProperty, value); }
        public static readonly EntityValueProperty<Filter, FilterView, Criterion?> CriterionProperty = new EntityValueProperty<Filter, FilterView, Criterion?>("Criterion");

        public Criterion? Criterion { get => GetValue(CriterionProperty); set => SetValue(CriterionProperty, value); }
        public static readonly EntityValueProperty<Filter, FilterView, object> ValueProperty = new EntityValueProperty<Filter, FilterView, object>("Value");

        public object Value { get => GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public static readonly EntityListPrimitiveProperty<Filter, FilterView, EntityKey> ValueListProperty = new EntityListPrimitiveProperty<Filter, FilterView, EntityKey>("ValueList");

        public IList<EntityKey> ValueList { get => GetValue(ValueListProperty); set => SetValue(ValueListProperty, value); }
        public static readonly EntityValueProperty<Filter, FilterView, bool> ToBeDefinedProperty = new EntityValueProperty<Filter, FilterView, bool>("ToBeDefined");

        public bool ToBeDefined { get => GetValue(ToBeDefinedProperty); set => SetValue(ToBeDefinedProperty, value); }

        /// <summary>
        /// Resolved from the field's lookup kind name by LookupKindsManager; null for fields
        /// without one, and set to the kind named AdvancedFilter.Criterion when a row is
        /// initialized with no field (see the Initialized handler).
        /// </summary>
        public static readonly ViewValueProperty<Filter, FilterView, Lanlavik.Windows.Lookups.LookupKindBase> LookupKindProperty = new ViewValueProperty<Filter, FilterView, Lanlavik.Windows.Lookups.LookupKindBase>("LookupKind");

        public Lanlavik.Windows.Lookups.LookupKindBase LookupKind { get => GetValue(LookupKindProperty); set => SetValue(LookupKindProperty, value); }

        /// <summary>
        /// The seven typed editors below mirror Value for one field type each; MajValue fills at
        /// most one of them, and each one's Changed handler copies its content back into Value.
        /// ValueTypeDecimal is held as text and parsed on change.
        /// </summary>
        public static readonly ViewBase<Filter>.ViewValueProperty<FilterView, decimal?> ValueTimeProperty = new ViewBase<Filter>.ViewValueProperty<FilterView, decimal?>("ValueTime", ViewPropertyOptions.NeedEdit);

        public decimal? ValueTime { get => GetValue(ValueTimeProperty); set => SetValue(ValueTimeProperty, value); }
        public static readonly ViewBase<Filter>.ViewValueProperty<FilterView, string> ValueStringProperty = new ViewBase<Filter>.ViewValueProperty<FilterView, string>("ValueString", ViewPropertyOptions.NeedEdit);

        public string ValueString { get => GetValue(ValueStringProperty); set => SetValue(ValueStringProperty, value); }
        public static readonly ViewBase<Filter>.ViewValueProperty<FilterView, string> ValueTypeDecimalProperty = new ViewBase<Filter>.ViewValueProperty<FilterView, string>("ValueTypeDecimal", ViewPropertyOptions.NeedEdit);

        public string ValueTypeDecimal { get => GetValue(ValueTypeDecimalProperty); set => SetValue(ValueTypeDecimalProperty, value); }

        public static readonly ViewBase<Filter>.ViewValueProperty<FilterView, int?> ValueTypeIntegerProperty = new ViewBase<Filter>.ViewValueProperty<FilterView, int?>("ValueTypeInteger", ViewPropertyOptions.NeedEdit);

        public int? ValueTypeInteger { get => GetValue(ValueTypeIntegerProperty); set => SetValue(ValueTypeIntegerProperty, value); }
        public static readonly ViewBase<Filter>.ViewValueProperty<FilterView, bool?> ValueBooleanProperty = new ViewBase<Filter>.ViewValueProperty<FilterView, bool?>("ValueBoolean", ViewPropertyOptions.NeedEdit);

        public bool? ValueBoolean { get => GetValue(ValueBooleanProperty); set => SetValue(ValueBooleanProperty, value); }
        public static readonly ViewBase<Filter>.ViewValueProperty<FilterView, DateTime?> ValueDateProperty = new ViewBase<Filter>.ViewValueProperty<FilterView, DateTime?>("ValueDate", ViewPropertyOptions.NeedEdit);

        public DateTime? ValueDate { get => GetValue(ValueDateProperty); set => SetValue(ValueDateProperty, value); }
        public static readonly ViewBase<Filter>.ViewValueProperty<FilterView, object> ValueLookupProperty = new ViewBase<Filter>.ViewValueProperty<FilterView, object>("ValueLookup", ViewPropertyOptions.NeedEdit);

        public object ValueLookup { get => GetValue(ValueLookupProperty); set => SetValue(ValueLookupProperty, value); }

        /// <summary>
        /// Re-entrancy flag raised by MajValue. It is kept in Module.States rather than on this
        /// instance, and every editor Changed handler, ValueProperty_Changed included, returns
        /// early while it is active; without it, refilling an editor would write Value back and
        /// recurse into MajValue.
        /// </summary>
        private static readonly State StateMajValue = new State("MajValue");

        /// <summary>
        /// Readable text for the whole filter, built by FilterLiteralExpressionAdapter from this
        /// view and the resolved field; null while no field is chosen. Both helpers are fetched
        /// from the Module on each read.
        /// </summary>
        [DependOn("FilterFieldId")]
        [DependOn("Criterion")]
        [DependOn("Value")]
        [DependOn("ValueList.Count")]
        public string FilterLabel
        {
            get 
            {
                if (!string.IsNullOrEmpty(this.FilterFieldId))
                {
                    var helper = ((IObjectProvider)Module).InstanceFor<FilterLiteralExpressionAdapter>(FilterLiteralExpressionAdapter.Description);
                    var @field = ((IObjectProvider)Module).InstanceFor<FilterFieldBusinessDataProvider>(FilterFieldBusinessDataProvider.DefaultDescription).GetFilterFieldFromId(FilterFieldId);
                   
                    return helper.GetLiteralExpression(this, @field);
                }
                return null;
            }
        }

        /// <summary>
        /// Text for the chosen lookup values, produced only when the field resolves, names a lookup
        /// kind and a criterion is set; it passes both the single ValueLookup and the ValueList.
        /// Every other case gives null.
        /// </summary>
        [DependOn("ValueList.Count")]
        [DependOn("ValueLookup")]
        [DependOn("Criterion")]
        public string ValueTooltip
        {
            get
            {
                if (!string.IsNullOrEmpty(this.FilterFieldId))
                {
                    var @field = ((IObjectProvider)Module).InstanceFor<FilterFieldBusinessDataProvider>(FilterFieldBusinessDataProvider.DefaultDescription).GetFilterFieldFromId(FilterFieldId);
                    if (@field != null && @field.LookupKind != null && this.Criterion.HasValue)
                    {
                        var helper = ((IObjectProvider)Module).InstanceFor<FilterLiteralExpressionAdapter>(FilterLiteralExpressionAdapter.Description);

                        return helper.GetValuesLiteralExpression(@field, Criterion.Value, ValueLookup, ValueList);
                    }

                }

                return null;
            }
        }

        /// <summary>
        /// Swaps between two image resource keys depending on ToBeDefined.
        /// </summary>
        [DependOn("ToBeDefined")]
        public string ToBeDefinedButtonImage
        {
            get
            {
                return this.ToBeDefined
                    ? "IconeFlatModifGris"
                    : "IconeFlatUtilisateur";
            }
        }

        /// <summary>
        /// Localized tooltip for the same button, read from FrameworkResources on each access.
        /// </summary>
        [DependOn("ToBeDefined")]
        public string ToBeDefinedButtonTooltip
        {
            get
            {
                return this.ToBeDefined
                    ? FrameworkResources.Instance.GetString("AdvancedFilter.AdvancedFilter.ToBeDefinedTrueTooltip")
                    : FrameworkResources.Instance.GetString("AdvancedFilter.AdvancedFilter.ToBeDefinedFalseTooltip");
            }
        }

        /// <summary>
        /// Shows the ToBeDefined toggle only when the AdvancedFilterHelper criterion check passes;
        /// it uses Hidden rather than Collapsed, so the toggle keeps its layout space when not
        /// shown.
        /// </summary>
        [DependOn("Criterion")]
        public System.Windows.Visibility ToBeDefinedVisibility
        {
            get
            {
                if (CriterionIsNotEmptyOrNotEmpty())
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Placeholder shown in place of the value editors: visible only when ToBeDefined is set
        /// and the same criterion check passes, Collapsed otherwise. All value editor right types
        /// return Hidden when ToBeDefined is true, so the placeholder and the editors never show
        /// together.
        /// </summary>
        [DependOn("ToBeDefined")]
        [DependOn("Criterion")]
        public System.Windows.Visibility ValueToBeDefinedVisibility
        {
            get
            {
                if (this.ToBeDefined && this.CriterionIsNotEmptyOrNotEmpty())
                {
                    return System.Windows.Visibility.Visible;
                }
                else
                {
                    return System.Windows.Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// The field picker is editable only until a field is chosen, then becomes ReadOnly;
        /// CriterionRightType below is its exact inverse, so a criterion can be picked only once a
        /// field exists.
        /// </summary>
        [DependOn("FilterFieldId")]
        public RightType FilterFieldRightType
        {
            get
            {
                return string.IsNullOrEmpty(this.FilterFieldId)
                    ? RightType.Update
                    : RightType.ReadOnly;
            }
        }

        [DependOn("FilterFieldId")]
        public RightType CriterionRightType
        {
            get
            {
                return string.IsNullOrEmpty(this.FilterFieldId)
                    ? RightType.ReadOnly
                    : RightType.Update;
            }
        }

        /// <summary>
        /// Decision order: ToBeDefined hides it, no field makes it ReadOnly, a criterion failing
        /// CriterionIsNotEmptyOrNotEmpty or being In/NotIn hides it, and only then does the field
        /// decide. It is the text editor for String fields whose lookup editor is not Update, so it
        /// also depends on ValueLookupRightType, which is listed in DependOn for that reason.
        /// </summary>
        [DependOn("FilterFieldId")]
        [DependOn("Criterion")]
        [DependOn("ValueLookupRightType")]
        [DependOn("ToBeDefined")]
        public RightType ValueStringRightType
        {
            get
            {
                if (this.ToBeDefined)
                {
                    return RightType.Hidden;
                }
                else
                {
                    if (string.IsNullOrEmpty(this.FilterFieldId))
                    {
                        return RightType.ReadOnly;
                    }
                    else
                    {
                        if (this.CriterionIsEmptyOrNotEmpty())
                        {
                            return RightType.Hidden;
                        }
                        if (this.Criterion == Lanlavik.Data.AdvancedFilter.Criterion.In || this.Criterion == Lanlavik.Data.AdvancedFilter.Criterion.NotIn)
                        {
                            return RightType.Hidden;
                        }
                        else
                        {
                            var propertyRightType = RightType.Hidden;

                            var @field = ((IObjectProvider)Module).InstanceFor<FilterFieldBusinessDataProvider>(FilterFieldBusinessDataProvider.DefaultDescription).GetFilterFieldFromId(FilterFieldId);
                            if (@field != null)
                            {
                                // An unresolved field keeps the Hidden default set just above.
                                propertyRightType = (ValueLookupRightType != RightType.Update && @field.FieldType == FieldType.String).VisibilityToRightType();
                            }
                            return propertyRightType;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hidden without a field, under ToBeDefined, or when the criterion fails
        /// CriterionIsNotEmptyOrNotEmpty; otherwise FindRightType compares the field's FieldType
        /// with Time. ValueBooleanRightType follows the same rules for Boolean.
        /// </summary>
        [DependOn("FilterFieldId")]
        [DependOn("Criterion")]
        [DependOn("ToBeDefined")]
        public RightType ValueTimeRightType
        {
            get
            {
                if (string.IsNullOrEmpty(this.FilterFieldId) || this.ToBeDefined)
                {
                    return RightType.Hidden;
                }
                else
                {
                    if (this.CriterionIsNotEmptyOrNotEmpty() == false)
                    {
                        return RightType.Hidden;
                    }
                    else
                    {
                        return FindRightType(FieldType.Time);
                    }
                }
            }
        }

        [DependOn("FilterFieldId")]
        [DependOn("Criterion")]
        [DependOn("ToBeDefined")]
        public RightType ValueBooleanRightType
        {
            get
            {
                if (string.IsNullOrEmpty(this.FilterFieldId) || this.ToBeDefined)
                {
                    return RightType.Hidden;
                }
                else
                {
                    if (this.CriterionIsNotEmptyOrNotEmpty() == false)
                    {
                        return RightType.Hidden;
                    }
                    else
                    {
                        return FindRightType(FieldType.Boolean);
                    }
                }
            }
        }

        /// <summary>
        /// Hidden without a field, under ToBeDefined, or for the Empty and NotEmpty criteria; any
        /// other criterion, In, NotIn and null included, falls through to FindRightType for
        /// DateTime. The decimal and integer editors below use the same tests with their own
        /// FieldType.
        /// </summary>
        [DependOn("FilterFieldId")]
        [DependOn("Criterion")]
        [DependOn("ToBeDefined")]
        public RightType ValueDateRightType
        {
            get
            {
                if (string.IsNullOrEmpty(this.FilterFieldId) || this.ToBeDefined)
                {
                    return RightType.Hidden;
                }
                else
                {
                    if (this.Criterion == Lanlavik.Data.AdvancedFilter.Criterion.Empty || this.Criterion == Lanlavik.Data.AdvancedFilter.Criterion.NotEmpty)
                    {
                        return RightType.Hidden;
                    }
                    else
                    {
                        return FindRightType(FieldType.DateTime);
                    }
                }
            }
        }

        [DependOn("FilterFieldId")]
        [DependOn("Criterion")]
        [DependOn("ToBeDefined")]
        public RightType ValueTypeDecimalRightType
        {
            get
            {
                if (string.IsNullOrEmpty(this.FilterFieldId) || this.ToBeDefined)
                {
                    return RightType.Hidden;
                }
                else if (this.Criterion == Lanlavik.Data.AdvancedFilter.Criterion.Empty || this.Criterion == Lanlavik.Data.AdvancedFilter.Criterion.NotEmpty)
                {
                    return RightType.Hidden;
                }
                else
                {
                    return FindRightType(FieldType.Decimal);
                }
            }
        }

        [DependOn("FilterFieldId")]
        [DependOn("Criterion")]
        [DependOn("ToBeDefined")]
        public RightType ValueTypeIntegerRightType
        {
            get
            {
                if (string.IsNullOrEmpty(this.FilterFieldId) || this.ToBeDefined)
                {
                    return RightType.Hidden;
                }
                else if (this.Criterion == Lanlavik.Data.AdvancedFilter.Criterion.Empty || this.Criterion == Lanlavik.Data.AdvancedFilter.Criterion.NotEmpty)
                {
                    return RightType.Hidden;
                }
                else
                {
                    return FindRightType(FieldType.Integer);
                }
            }
        }

        /// <summary>
        /// The single-value lookup editor and ValueList split lookup fields between them by
        /// criterion: this one is hidden for Empty, NotEmpty, In and NotIn, while
        /// ValueListRightType is hidden for everything except In and NotIn. Past that, both depend
        /// only on whether the field names a lookup kind.
        /// </summary>
        [DependOn("FilterFieldId")]
        [DependOn("Criterion")]
        [DependOn("ToBeDefined")]
        public RightType ValueLookupRightType
        {
            get
            {
                if (string.IsNullOrEmpty(this.FilterFieldId) || this.ToBeDefined)
                {
                    return RightType.Hidden;
                }
                else
                {
                    if (this.Criterion == Lanlavik.Data.AdvancedFilter.Criterion.Empty || this.Criterion == Lanlavik.Data.AdvancedFilter.Criterion.NotEmpty || this.Criterion == Lanlavik.Data.AdvancedFilter.Criterion.In || this.Criterion == Lanlavik.Data.AdvancedFilter.Criterion.NotIn)
                    {
                        return RightType.Hidden;
                    }
                    else
                    {
                        return FindRightTypeForLookupKind();
                    }
                }
            }
        }

        /// <summary>
        /// Multi-key editor bound to ValueList; a null criterion is neither In nor NotIn, so it
        /// hides the list too.
        /// </summary>
        [DependOn("FilterFieldId")]
        [DependOn("Criterion")]
        [DependOn("ToBeDefined")]
        public RightType ValueListRightType
        {
            get
            {
                if (string.IsNullOrEmpty(this.FilterFieldId) || this.ToBeDefined)
                {
                    return RightType.Hidden;
                }
                else if (this.Criterion != Lanlavik.Data.AdvancedFilter.Criterion.In && this.Criterion != Lanlavik.Data.AdvancedFilter.Criterion.NotIn)
                {
                    return RightType.Hidden;
                }
                else
                {
                    return FindRightTypeForLookupKind();
                }
            }
        }

        /// <summary>
        /// Format string of the resolved field, used by the Validating handler; null when no field
        /// is chosen or the provider does not know the id.
        /// </summary>
        [DependOn("FilterFieldId")]
        public string FormatValue
        {
            get
            {
                if (!string.IsNullOrEmpty(this.FilterFieldId))
                {
                    return ((IObjectProvider)this.Module).InstanceFor<FilterFieldBusinessDataProvider>(FilterFieldBusinessDataProvider.DefaultDescription).GetFilterFieldFromId(FilterFieldId)?.FormatValue;
                }
                return null;
            }
        }

        #endregion Properties

        #region FilterViewInstanceProperty

        /// <summary>
        /// Handlers are attached once for the type, not per instance; each finds its view through
        /// the event args. Criterion uses Changing rather than Changed, so its handler sees the old
        /// criterion and the right types derived from it before the new value lands.
        /// </summary>
        static FilterView()
        {
            FilterFieldIdProperty.Changed += FilterFieldIdProperty_Changed;

            FilterViewInstanceProperty.Initialized += FilterViewInstanceProperty_Initialized;
            FilterViewInstanceProperty.SetDefaultValues += FilterViewInstanceProperty_SetDefaultValues;

            ValueProperty.Changed += ValueProperty_Changed;
            ValueBooleanProperty.Changed += ValueBooleanProperty_Changed;
            ValueDateProperty.Changed += ValueDateProperty_Changed;
            ValueLookupProperty.Changed += ValueLookupProperty_Changed;
            ValueTypeDecimalProperty.Changed += ValueTypeDecimalProperty_Changed;
            ValueTypeIntegerProperty.Changed += ValueTypeIntegerProperty_Changed;
            ValueTimeProperty.Changed += ValueTimeProperty_Changed;
            ValueStringProperty.Changed += ValueStringProperty_Changed;

            CriterionProperty.Changing += CriterionProperty_Changing;
            FilterViewInstanceProperty.Validating += FilterViewInstanceProperty_Validating;
        }

        /// <summary>
        /// Gives each new Filter an empty ValueList instead of null, so the count checks and Clear
        /// calls in the criterion handler have a list to work on.
        /// </summary>
        static private void FilterViewInstanceProperty_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<Filter, FilterView> e)
        {
            e.NewEntity.ValueList = new List<EntityKey>();
        }

        /// <summary>
        /// With a field id, resolves the lookup kind and then lets MajValue copy the stored Value
        /// into the matching typed editor; without one, sets the lookup kind named
        /// AdvancedFilter.Criterion.
        /// </summary>
        static private void FilterViewInstanceProperty_Initialized(object sender, EntityInstancePropertyBaseEventArgs<Filter, FilterView> e)
        {
            if (!string.IsNullOrEmpty(e.EntityView.FilterFieldId))
            {
                // A null result means the provider could not resolve the field yet; the view then
                // subscribes to the AllowedFieldChanged notifier and retries in
                // FilterView_Notified. False or true mean the field was found, so no retry is
                // registered.
                if(e.EntityView.SetLookupKindValue() == null)
                {
                    ((IObjectProvider)e.EntityView.Module).InstanceFor<UINotifier<FilterFieldBusinessDataProviderAllowedFieldChangedEventArgs>>(FilterFieldBusinessDataProvider.AllowedFieldChangedDescription).Notified += e.EntityView.FilterView_Notified;
                }
                // If the field is still unresolved, every FindRightType call returns Hidden, so
                // this call only leaves all seven editors null.
                e.EntityView.MajValue();
            }
            else
            {
                e.EntityView.LookupKind = LookupKindsManager.GetKind("AdvancedFilter.Criterion");
            }
        }

        /// <summary>
        /// Retries lookup-kind resolution each time the provider reports a change to its allowed
        /// fields, as long as a field is chosen and LookupKind is still null. It unsubscribes only
        /// on a true result; a field found without a lookup kind returns false and the subscription
        /// stays.
        /// </summary>
        private void FilterView_Notified(object sender, FilterFieldBusinessDataProviderAllowedFieldChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(FilterFieldId) && LookupKind == null)
            {
                bool? valueLookupKind = this.SetLookupKindValue();
                if (valueLookupKind != null && valueLookupKind == true)
                {
                    // On a trouvé à setter le lookupKind alors on désabonne 
                    ((IObjectProvider)Module).InstanceFor<UINotifier<FilterFieldBusinessDataProviderAllowedFieldChangedEventArgs>>(FilterFieldBusinessDataProvider.AllowedFieldChangedDescription).Notified -= this.FilterView_Notified;
                }
            }
        }

        /// <summary>
        /// Tri-state result: null when the provider has no field for FilterFieldId (LookupKind
        /// untouched), false when the field has no lookup kind name (LookupKind cleared), true when
        /// LookupKindsManager was asked for the named kind.
        /// </summary>
        private bool? SetLookupKindValue()
        {
            bool? res = null;
            var field = ((IObjectProvider)Module).InstanceFor<FilterFieldBusinessDataProvider>(FilterFieldBusinessDataProvider.DefaultDescription).GetFilterFieldFromId(FilterFieldId);
            if (field != null)
            {
                var fieldLookupKind = field.LookupKind;
                if (string.IsNullOrEmpty(fieldLookupKind))
                {
                    this.LookupKind = null;
                    res = false;
                }
                else
                {
                    this.LookupKind = LookupKindsManager.GetKind(fieldLookupKind);
                    res = true;
                }
            }
            return res;
        }

        /// <summary>
        /// The order of steps matters here: the criterion is first reconciled with the new field's
        /// allowed criteria, then Value is cleared or defaulted, and InitializeCriterion fills a
        /// missing criterion from the field. Each Value assignment fires ValueProperty_Changed and
        /// so MajValue, which reads the right types as they stand at that moment.
        /// </summary>
        static private void FilterFieldIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Filter, FilterView, string> e)
        {
            // Clearing the field drops both LookupKind and Value; the criterion is left as it is.
            if (string.IsNullOrEmpty(e.CurrentValue))
            {
                e.EntityView.LookupKind = null;
                e.EntityView.Value = null;
            }
            else
            {
                var field = ((IObjectProvider)e.EntityView.Module).InstanceFor<FilterFieldBusinessDataProvider>(FilterFieldBusinessDataProvider.DefaultDescription).GetFilterFieldFromId(e.CurrentValue);
                var lookupKind = field.LookupKind;

                Criterion? previewCriterion = e.EntityView.Criterion;
                // Allowed criteria come back as one combined flag value, which is why the previous
                // criterion can be masked with & below.
                Criterion criterionFilterfield = FilterFieldHelper.GetAllowedCriteria(field);

                //recalcul du critère sur fonction du previewCriterion, si deprecated, le recalculer
                Criterion? newCriterion = previewCriterion & criterionFilterfield;
                // Example: a previous criterion of In, with allowed flags containing In, masks
                // back to In and is kept; if the new field does not allow In, the masked value
                // differs and the criterion is cleared, which through CriterionProperty_Changing
                // also nulls Value and clears ValueList. A null previous criterion masks to null,
                // stays as it is, and is left for InitializeCriterion.
                if (newCriterion != e.EntityView.Criterion)
                {
                    e.EntityView.Criterion = null;
                }

                // Lookup fields clear Value before the criterion and LookupKind are set, then
                // apply the field's default only if it has one, so a key from the previous field
                // does not carry over.
                if (!string.IsNullOrEmpty(lookupKind))
                {
                    e.EntityView.Value = null;

                    InitializeCriterion(e.EntityView, field);

                    e.EntityView.LookupKind = LookupKindsManager.GetKind(lookupKind);

                    var v = FilterFieldHelper.GetFilterFieldDefaultValue(field);
                    if(v != null) 
                    { 
                        e.EntityView.Value = v; 
                    }
                }
                else
                {
                    // Fields without a lookup kind take the field's default value directly, null
                    // included, before InitializeCriterion runs.
                    e.EntityView.LookupKind = null;
                    e.EntityView.Value = FilterFieldHelper.GetFilterFieldDefaultValue(field);
                    
                    InitializeCriterion(e.EntityView, field);
                }
            }
        }

        /// <summary>
        /// Runs before Criterion changes, so e.CurrentValue is the old criterion and every right
        /// type read here is still computed from it.
        /// </summary>
        static private void CriterionProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Filter, FilterView, Criterion?> e)
        {
            if(e.ProposedValue != null)
            {
                // Entering In or NotIn from another criterion or from none empties the
                // single-value editor that is currently Update; its Changed handler then sets
                // Value to null. Only the first match in this order is cleared, and moving between
                // In and NotIn keeps the values.
                if (e.ProposedValue == Lanlavik.Data.AdvancedFilter.Criterion.In || e.ProposedValue == Lanlavik.Data.AdvancedFilter.Criterion.NotIn)
                {
                    if (e.CurrentValue != Lanlavik.Data.AdvancedFilter.Criterion.In && e.CurrentValue != Lanlavik.Data.AdvancedFilter.Criterion.NotIn)
                    {
                        if (e.EntityView.ValueDateRightType == RightType.Update)
                        {
                            e.EntityView.ValueDate = null;
                        }
                        else if (e.EntityView.ValueBooleanRightType == RightType.Update)
                        {
                            e.EntityView.ValueBoolean = null;
                        }
                        else if (e.EntityView.ValueTypeDecimalRightType == RightType.Update)
                        {
                            e.EntityView.ValueTypeDecimal = null;
                        }
                        else if (e.EntityView.ValueTypeIntegerRightType == RightType.Update)
                        {
                            e.EntityView.ValueTypeInteger = null;
                        }
                        else if (e.EntityView.ValueStringRightType == RightType.Update)
                        {
                            e.EntityView.ValueString = null;
                        }
                        else if (e.EntityView.ValueLookupRightType == RightType.Update)
                        {
                            e.EntityView.ValueLookup = null;
                        }
                        else if (e.EntityView.ValueTimeRightType == RightType.Update)
                        {
                            e.EntityView.ValueTime = null;
                        }
                    }
                }
                else
                {
                    // Leaving In/NotIn, or setting a first criterion, drops any keys left in
                    // ValueList, since the other criteria use Value instead.
                    if (e.CurrentValue == null || e.CurrentValue == Lanlavik.Data.AdvancedFilter.Criterion.In || e.CurrentValue == Lanlavik.Data.AdvancedFilter.Criterion.NotIn)
                    {
                        if (e.EntityView.ValueList != null && e.EntityView.ValueList.Count > 0)
                        {
                            e.EntityView.ValueList.Clear();
                        }
                    }
                }
            }
            else
            {
                // Clearing the criterion wipes both value forms; FilterFieldIdProperty_Changed
                // also takes this path when it resets a criterion the new field does not allow.
                e.EntityView.Value = null;
                e.EntityView.ValueList.Clear();
            }
        }

        /// <summary>
        /// Skipped while MajValue runs; otherwise any new Value, whether set by code or by a typed
        /// editor, is pushed back out to the typed editors.
        /// </summary>
        static private void ValueProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Filter, FilterView, object> e)
        {
            if (e.EntityView.Module.States.IsActive(StateMajValue))
            {
                return;
            }
            e.EntityView.MajValue();            
        }

        /// <summary>
        /// Each typed editor handler copies its content into Value unless MajValue is the writer;
        /// the resulting Value change runs MajValue, which clears and refills the editors. Example:
        /// typing into ValueString sets Value to that text, and MajValue writes the same text back.
        /// </summary>
        static private void ValueStringProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Filter, FilterView, string> e)
        {
            if (e.EntityView.Module.States.IsActive(StateMajValue))
            {
                return;
            }
            e.EntityView.Value = e.CurrentValue;
        }

        /// <summary>
        /// Parses the text with the current culture; text that is not a number, empty text or null
        /// sets Value to null instead of keeping the previous number. Example: under a culture with
        /// a comma decimal separator, "12,5" gives 12.5m, and MajValue writes its text back as
        /// "12,5".
        /// </summary>
        static private void ValueTypeDecimalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Filter, FilterView, string> e)
        {
            if (e.EntityView.Module.States.IsActive(StateMajValue))
            {
                return;
            }

            decimal decValue;
            if (decimal.TryParse(e.CurrentValue, out decValue))
            {
                e.EntityView.Value = decValue;
            }
            else
            {
                e.EntityView.Value = null;
            }
        }

        /// <summary>
        /// The integer, lookup, date, boolean and time editors pass their value into Value
        /// unchanged, boxed as object; a null editor value clears Value.
        /// </summary>
        static private void ValueTypeIntegerProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Filter, FilterView, int?> e)
        {
            if (e.EntityView.Module.States.IsActive(StateMajValue))
            {
                return;
            }
            e.EntityView.Value = e.CurrentValue;
        }

        static private void ValueLookupProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Filter, FilterView, object> e)
        {
            if (e.EntityView.Module.States.IsActive(StateMajValue))
            {
                return;
            }
            e.EntityView.Value = e.CurrentValue;
        }

        static private void ValueDateProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Filter, FilterView, DateTime?> e)
        {
            if (e.EntityView.Module.States.IsActive(StateMajValue))
            {
                return;
            }
            e.EntityView.Value = e.CurrentValue;
        }

        static private void ValueBooleanProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Filter, FilterView, bool?> e)
        {
            if (e.EntityView.Module.States.IsActive(StateMajValue))
            {
                return;
            }
            e.EntityView.Value = e.CurrentValue;
        }

        static private void ValueTimeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Filter, FilterView, decimal?> e)
        {
            if (e.EntityView.Module.States.IsActive(StateMajValue))
            {
                return;
            }
            e.EntityView.Value = e.CurrentValue;
        }

        /// <summary>
        /// When the field has a FormatValue, Value is passed through CaseNumber before validation,
        /// so the stored value matches what the format shows; fields without a format keep Value as
        /// entered.
        /// </summary>
        static private void FilterViewInstanceProperty_Validating(object sender, EntityInstancePropertyValidatingEventArgs<Filter, FilterView> e)
        {
            if (!string.IsNullOrEmpty(e.EntityView.FormatValue))
            {
                e.EntityView.Value = CaseNumber(e.EntityView.Value, e.EntityView.FormatValue);
            }
        }

        /// <summary>
        /// Projects Value onto one typed editor. All seven are nulled first, so nothing from a
        /// previous field type remains; then the first editor whose right type is Update, tried in
        /// the order boolean, date, lookup, decimal, integer, string, time, receives Value
        /// converted to its type.
        /// </summary>
        void MajValue()
        {
            // Raised before any editor write and dropped in finally, so an exception cannot leave
            // the editors' Changed handlers muted.
            Module.States.Include(StateMajValue);
            try
            {
                this.ValueBoolean = null;
                this.ValueDate = null;
                this.ValueLookup = null;
                this.ValueTypeDecimal = null;
                this.ValueTypeInteger = null;
                this.ValueString = null;
                this.ValueTime = null;

                // The as casts give null when Value holds another type: for example, an int Value
                // with the boolean editor active leaves ValueBoolean null, and a boxed int is not
                // converted to decimal? for the time editor.
                if (this.ValueBooleanRightType == RightType.Update)
                {
                    this.ValueBoolean = this.Value as bool?;
                }
                else if (this.ValueDateRightType == RightType.Update)
                {
                    this.ValueDate = this.Value as DateTime?;
                }
                else if (this.ValueLookupRightType == RightType.Update)
                {
                    this.ValueLookup = this.Value;
                }
                else if (this.ValueTypeDecimalRightType == RightType.Update)
                {
                    if (this.Value != null)
                    {
                        // The decimal editor gets the text form, formatted with the current
                        // culture.
                        this.ValueTypeDecimal = this.Value.ToString();
                    }
                    else
                    {
                        this.ValueTypeDecimal = null;
                    }
                }
                else if (this.ValueTypeIntegerRightType == RightType.Update)
                {
                    this.ValueTypeInteger = this.Value as int?;
                }
                else if (this.ValueStringRightType == RightType.Update)
                {
                    // The string editor shows an empty string rather than null when Value is null.
                    this.ValueString = this.Value != null ? this.Value.ToString() : string.Empty;
                }
                else if (this.ValueTimeRightType == RightType.Update)
                {
                    this.ValueTime = this.Value as decimal?;
                }
            }
            finally
            {
                Module.States.Exclude(StateMajValue);
            }
        }

        /// <summary>
        /// Only fills a missing criterion: the field's DefaultCriterion wins, otherwise the lowest
        /// single flag among the allowed criteria is used. An existing criterion is never replaced
        /// here.
        /// </summary>
        static void InitializeCriterion(FilterView view, FilterField field)
        {
            if (!view.Criterion.HasValue)
            {
                if (!field.DefaultCriterion.HasValue)
                {
                    Criterion allowedCriterion = FilterFieldHelper.GetAllowedCriteria(field);
                    // x & ~(x - 1) keeps only the lowest set bit. Example: allowed 6 (binary 110):
                    // 6 - 1 = 5 (101), ~5 ends in 010, and 6 & ~5 = 2, the lowest allowed
                    // criterion. If no criterion is allowed (0), the result is 0.
                    Criterion defaultCriterion = (allowedCriterion & ~(allowedCriterion - 1));
                    view.Criterion = defaultCriterion;
                }
                else
                {
                    view.Criterion = field.DefaultCriterion;
                }
            }
        }

        /// <summary>
        /// Hidden when the field id does not resolve; otherwise whether the field's FieldType
        /// equals the requested type is converted with VisibilityToRightType. Every call goes back
        /// to the provider.
        /// </summary>
        RightType FindRightType(FieldType fieldType)
        {
            var propertyRightType = RightType.Hidden;

            var field = ((IObjectProvider)Module).InstanceFor<FilterFieldBusinessDataProvider>(FilterFieldBusinessDataProvider.DefaultDescription).GetFilterFieldFromId(FilterFieldId);
            if (field != null)
            {
                propertyRightType = (field.FieldType == fieldType).VisibilityToRightType();
            }
            return propertyRightType;
        }

        /// <summary>
        /// Same pattern, keyed on whether the field names a lookup kind rather than on FieldType.
        /// </summary>
        RightType FindRightTypeForLookupKind()
        {
            var propertyRightType = RightType.Hidden;

            var field = ((IObjectProvider)Module).InstanceFor<FilterFieldBusinessDataProvider>(FilterFieldBusinessDataProvider.DefaultDescription).GetFilterFieldFromId(FilterFieldId);
            if(field != null)
            {
                propertyRightType = (!string.IsNullOrEmpty(field.LookupKind)).VisibilityToRightType();
            }
            return propertyRightType;
        }

        /// <summary>
        /// Plain negation of the helper check below, used by ValueStringRightType.
        /// </summary>
        bool CriterionIsEmptyOrNotEmpty()
        {
            return !this.CriterionIsNotEmptyOrNotEmpty();
        }

        /// <summary>
        /// Passes the nullable criterion to AdvancedFilterHelper as it stands, null included.
        /// </summary>
        bool CriterionIsNotEmptyOrNotEmpty()
        {
            return AdvancedFilterHelper.CriterionIsNotEmptyOrNotEmpty(this.Criterion);
        }

        /// <summary>
        /// Round-trips a value through a .NET format string: it renders the value as "{0:format}"
        /// in the current culture, then converts the text back to the value's own runtime type.
        /// Example: 3.14159m with format "N2" under en-US becomes "3.14" and then 3.14m. A null
        /// value or an empty format returns the value unchanged.
        /// </summary>
        static T CaseNumber<T>(T value, string format)
        {
            T casedValue = value;

            if (!string.IsNullOrEmpty(format))
            {
                StringBuilder styleFormat = new StringBuilder();
                styleFormat.Append("{0:");
                styleFormat.Append(format);
                styleFormat.Append("}");


                // The current culture is used both to format and to parse back, so the separators
                // written here are the ones ChangeType reads.
                string formattedValue = string.Format(System.Globalization.CultureInfo.CurrentCulture,
                                                      styleFormat.ToString(),
                                                      value);
                // The runtime type, not T, is the target: with T as object, as in the Validating
                // handler, a decimal stays a decimal. If the formatted text does not parse as that
                // type, Convert.ChangeType throws.
                Type underlyingType = value?.GetType();
                if (underlyingType != null)
                {
                    object convertedObject = Convert.ChangeType(formattedValue, underlyingType, CultureInfo.CurrentCulture);
                    // The is check only guards the cast; when T is object, any non-null result
                    // passes.
                    if (convertedObject is T)
                    {
                        T convertedValue = (T)convertedObject;

                        casedValue = convertedValue;
                    }
                }
            }
            return casedValue;
        }

        #endregion FilterViewInstanceProperty
    }
}
