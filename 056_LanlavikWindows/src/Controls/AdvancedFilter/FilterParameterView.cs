#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Data.Internal;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.LookupKinds;
using Lanlavik.Windows.Rights;

#endregion

namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    /// <summary>
    ///   Vue représentant un filtre de recherche avancée.
    /// </summary>
    public class FilterParameterView : EntityViewBase<Filter>
    {
        #region Property FilterParameterViewInstanceProperty

        /// <summary>
        ///   La description de la propriété <c>FilterParameterViewInstanceProperty</c>.
        /// </summary>
        public static readonly EntityInstanceProperty<Filter, FilterParameterView> FilterParameterViewInstanceProperty = new EntityInstanceProperty<Filter, FilterParameterView>();

        #endregion Property FilterParameterViewInstanceProperty

        #region Property Id

        /// <summary>
        ///   La description de la propriété <c>Id</c>.
        /// </summary>
        public static readonly EntityValueProperty<Filter, FilterParameterView, Guid> IdProperty = new EntityValueProperty<Filter, FilterParameterView, Guid>("Id");

        /// <summary>
        ///   Obtient ou définit l'identifiant du paramètre de recherche avancée.
        /// </summary>
        public Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        #endregion Property Id

        #region Property FilterFieldId

        /// <summary>
        ///   La description de la propriété <c>FilterFieldId</c>.
        /// </summary>
        public static readonly EntityValueProperty<Filter, FilterParameterView, string> FilterFieldIdProperty = new EntityValueProperty<Filter, FilterParameterView, string>("FilterFieldId");

        /// <summary>
        ///   Obtient ou définit l'identifiant du champ de recherche.
        /// </summary>
        public string FilterFieldId
        {
            get { return GetValue(FilterFieldIdProperty); }
            set { SetValue(FilterFieldIdProperty, value); }
        }

        /// <summary>
        ///   Exécute l'action associé à <see cref="FilterFieldIdProperty"/>.
        /// </summary>
        /// <param name="e">Les infos</param>
        private static void FilterFieldIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Filter, FilterParameterView, string> e)
        {
            // An empty field id resets the lookup kind and the value, leaving no value tied to a
            // field that is no longer selected.
            if (string.IsNullOrEmpty(e.CurrentValue))
            {
                e.EntityView.LookupKind = null;
                e.EntityView.Value = null;
            }
            else
            {
                FilterField field = e.EntityView.Module.InstanceFor<FilterFieldBusinessDataProvider>(FilterFieldBusinessDataProvider.DefaultDescription).GetFilterFieldFromId(e.CurrentValue);
                string lookupKindCode = field.LookupKind;

                // On retire les opérateur non autorisés pour le domaine ou le lookup
                // Si le critère est toujours autorisé, on le conserve
                var previousCriterion = e.EntityView.Criterion & FilterFieldHelper.GetAllowedCriteria(field);
                // Only an incompatible criterion is cleared, so a user's choice survives switching
                // between fields that both accept it.
                if (previousCriterion != e.EntityView.Criterion)
                {
                    // le critère est incompatible avec le nouveau champ de filtre, il faut le réinitialiser
                    e.EntityView.Criterion = null;
                }

                // A lookup field is handled apart from plain typed fields. The value is cleared
                // first because the old value belongs to a different lookup, and the field default
                // replaces it only when one exists.
                if (!string.IsNullOrEmpty(lookupKindCode))
                {
                    e.EntityView.Value = null;
                    if (!e.EntityView.Criterion.HasValue)
                    {
                        // Equal is forced here, not taken from field.DefaultCriterion, so lookup
                        // fields always start on a single-value comparison when no criterion
                        // survived.
                        e.EntityView.Criterion = Lanlavik.Data.AdvancedFilter.Criterion.Equal;
                    }

                    // LookupKind is set before the default value is assigned, so the value is
                    // written while the matching lookup kind is already in place.
                    e.EntityView.LookupKind = LookupKindsManager.GetKind(lookupKindCode);
                    object filterFieldDefaultValue = FilterFieldHelper.GetFilterFieldDefaultValue(field);
                    if (filterFieldDefaultValue != null)
                    {
                        e.EntityView.Value = filterFieldDefaultValue;
                    }
                }
                else
                {
                    // Plain typed fields drop any lookup kind and always take the field default,
                    // even when it is null, which clears a value left by the previous field.
                    e.EntityView.LookupKind = null;
                    e.EntityView.Value = FilterFieldHelper.GetFilterFieldDefaultValue(field);

                    // The field default criterion is applied only when the previous criterion was
                    // cleared or never set.
                    if (!e.EntityView.Criterion.HasValue)
                    {
                        var defaultCriterion = field.DefaultCriterion;
                        if (defaultCriterion == null)
                        {
                            // On utilise le premier opérateur coché sur les domaines
                            Criterion domainCriterions = FilterFieldHelper.GetAllowedCriteria(field);
                            // Keeps only the lowest set bit of the allowed criteria, because x &
                            // -x isolates the least significant 1 in two's complement. For
                            // example, allowed = 6 (binary 0110) gives -6 = ...11111010, and 6 &
                            // -6 = 2, so the criterion whose flag is 2 is picked. If no criterion
                            // is allowed, 0 & 0 gives 0, which is stored as the criterion.
                            e.EntityView.Criterion = (domainCriterions & (Lanlavik.Data.AdvancedFilter.Criterion)(-(int)domainCriterions));
                        }
                        else
                        {
                            e.EntityView.Criterion = field.DefaultCriterion;
                        }
                    }
                }
            }
        }

        #endregion Property FilterFieldId

        #region Property Criterion

        /// <summary>
        ///   La description de la propriété <c>Criterion</c>.
        /// </summary>
        public static readonly EntityValueProperty<Filter, FilterParameterView, Criterion?> CriterionProperty = new EntityValueProperty<Filter, FilterParameterView, Criterion?>("Criterion");

        /// <summary>
        ///   Obtient ou définit le critère du paramètre de recherche avancée.
        /// </summary>
        public Criterion? Criterion
        {
            get { return GetValue(CriterionProperty); }
            set { SetValue(CriterionProperty, value); }
        }

        /// <summary>
        ///   Exécute l'action associé à <see cref="CriterionProperty"/>.
        /// </summary>
        /// <param name="e">Les infos</param>
        private static void CriterionProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Filter, FilterParameterView, Criterion?> e)
        {
            // A Changing handler, so the value editors are cleaned against the old criterion
            // before the new one takes effect and before the RightType properties that depend on
            // Criterion are recomputed.
            if (e.ProposedValue != null)
            {
                if ((e.ProposedValue.Value == Lanlavik.Data.AdvancedFilter.Criterion.In) || (e.ProposedValue.Value == Lanlavik.Data.AdvancedFilter.Criterion.NotIn))
                {
                    // The single value is cleared only on entering In or NotIn from another
                    // criterion. Moving between In and NotIn keeps the current state.
                    if ((e.CurrentValue == null) || ((e.CurrentValue.Value != Lanlavik.Data.AdvancedFilter.Criterion.In) && (e.CurrentValue.Value != Lanlavik.Data.AdvancedFilter.Criterion.NotIn)))
                    {
                        // Changement du critère en "Dans" ou "Pas dans" alors que ce n'était pas le cas auparavant
                        // La valeur simple doit être nulle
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
                else if ((e.CurrentValue == null) || (e.CurrentValue.Value == Lanlavik.Data.AdvancedFilter.Criterion.In) || (e.CurrentValue.Value == Lanlavik.Data.AdvancedFilter.Criterion.NotIn))
                {
                    // Le critère n'est plus "Dans" ou "Pas dans"
                    // La liste des valeurs doit être vide
                    if ((e.EntityView.ValueList != null) && (e.EntityView.ValueList.Count > 0))
                    {
                        e.EntityView.ValueList.Clear();
                    }
                }
            }
            else
            {
                // A null criterion clears both the single value and the list. ValueList is
                // expected to be non-null here, as set in SetDefaultValues.
                e.EntityView.Value = null;
                e.EntityView.ValueList.Clear();
            }
        }

        #endregion Property Criterion

        /// <summary>
        ///   La description de la propriété <c>Value</c>.
        /// </summary>
        public static readonly EntityValueProperty<Filter, FilterParameterView, object> ValueProperty = new EntityValueProperty<Filter, FilterParameterView, object>("Value");

        /// <summary>
        ///   Obtient ou définit la valeur du paramètre de recherche avancée.
        /// </summary>
        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        #region Property ValueList

        /// <summary>
        ///   La description de la propriété <c>ValueList</c>.
        /// </summary>
        public static readonly EntityListPrimitiveProperty<Filter, FilterParameterView, EntityKey> ValueListProperty = new EntityListPrimitiveProperty<Filter, FilterParameterView, EntityKey>("ValueList");

        /// <summary>
        ///   Obtient la liste des valeurs utilisées pour la comparaison des critères "IN" ou "NOT IN" du paramètre de recherche avancée.
        /// </summary>
        public IList<EntityKey> ValueList
        {
            get { return GetValue(ValueListProperty); }
            set { SetValue(ValueListProperty, value); }
        }

        /// <summary>
        ///   Exécute l'action associé à <see cref="FilterParameterViewInstanceProperty"/> au moment de la création de <see cref="Value"/>
        /// </summary>
        /// <param name="e">Les infos</param>
        private static void FilterParameterViewInstanceProperty_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<Filter, FilterParameterView> e)
        {
            // Every new view starts with an empty list, so handlers can call ValueList.Clear or
            // read Count without creating the list first.
            e.NewEntity.ValueList = new List<EntityKey>();
        }

        private static void FilterParameterViewInstanceProperty_Initialized(object sender, EntityInstancePropertyBaseEventArgs<Filter, FilterParameterView> e)
        {
            // On load, the lookup kind is rebuilt from the stored field and the typed editors are
            // refilled from Value. Without this, a reopened filter would show empty editors.
            if (!string.IsNullOrEmpty(e.EntityView.FilterFieldId))
            {
                FilterField field = e.EntityView.Module.InstanceFor<FilterFieldBusinessDataProvider>(FilterFieldBusinessDataProvider.DefaultDescription).GetFilterFieldFromId(e.EntityView.FilterFieldId);
                if (field != null)
                {
                    string lookupKindCode = field.LookupKind;
                    e.EntityView.LookupKind = string.IsNullOrEmpty(lookupKindCode) ? null : Lanlavik.Windows.Lookups.LookupKinds.LookupKindsManager.GetKind(lookupKindCode);
                }

                // MajValue runs after LookupKind is set, so it copies Value into the editor chosen
                // for the reloaded field.
                e.EntityView.MajValue();
            }
            else
            {
                // With no field selected, the lookup kind is set to the criterion list kind.
                e.EntityView.LookupKind = LookupKindsManager.GetKind("AdvancedFilter.Criterion");
            }
        }

        /// <summary>
        ///   Exécute l'action associé à <see cref="FilterParameterViewInstanceProperty"/> au moment de la validation du filtre.
        /// </summary>
        /// <param name="e">Les infos</param>
        private static void FilterParameterViewInstanceProperty_Validating(object sender, EntityInstancePropertyValidatingEventArgs<Filter, FilterParameterView> e)
        {
            var filterParameter = e.EntityView;
            // Null and NotNull need no value, so a line using either of them always passes this
            // check.
            if ((filterParameter.Criterion != Lanlavik.Data.AdvancedFilter.Criterion.Null) && (filterParameter.Criterion != Lanlavik.Data.AdvancedFilter.Criterion.NotNull))
            {
                // For a lookup with In or NotIn, the list must hold at least one key. A null list
                // counts as empty.
                if ((filterParameter.LookupKind != null) && ((filterParameter.Criterion == Lanlavik.Data.AdvancedFilter.Criterion.In) || (filterParameter.Criterion == Lanlavik.Data.AdvancedFilter.Criterion.NotIn)) && ((filterParameter.ValueList == null) || (filterParameter.ValueList.Count == 0)))
                {
                    var filterField = filterParameter.Module.InstanceFor<FilterFieldBusinessDataProvider>(FilterFieldBusinessDataProvider.DefaultDescription).GetFilterFieldFromId(filterParameter.FilterFieldId);

                    // Si la liste des valeurs est vide alors on retourne une erreur
                    e.EntityView.CheckBusinessError(() => e.EntityView.ValueList, BusinessErrorKinds.FieldRef.Required, ResourceTypes.Framework, "AdvancedFilter.AdvancedFilter.ValueCannotBeNull");
                    // Handled stops the single-value check below from adding a second error for
                    // the same line.
                    e.Handled = true;
                }

                if (!e.Handled)
                {
                    // Erreur si la valeur est nulle ou vide, hors critère "Dans" ou "Pas dans" sur un lookup
                    if (((filterParameter.LookupKind == null) || ((filterParameter.Criterion != Lanlavik.Data.AdvancedFilter.Criterion.In) && (filterParameter.Criterion != Lanlavik.Data.AdvancedFilter.Criterion.NotIn))) && ((filterParameter.Value == null) || (string.IsNullOrEmpty(filterParameter.Value.ToString()))))
                    {
                        var filterField = filterParameter.Module.InstanceFor<FilterFieldBusinessDataProvider>(FilterFieldBusinessDataProvider.DefaultDescription).GetFilterFieldFromId(filterParameter.FilterFieldId);
                        // The error is attached to the editor that is writable for this field, so
                        // it shows on the control the user sees.
                        FillValueError(e);
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        ///   Exécute l'action associé à <see cref="ValueProperty"/>.
        /// </summary>
        /// <param name="e">Les infos</param>
        private static void ValueProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Filter, FilterParameterView, object> e)
        {
            // The state guard breaks the loop: MajValue writes the typed editors, and their
            // Changed handlers would otherwise write Value back and call MajValue again.
            if (!e.EntityView.Module.States.IsActive(_stateMajValue))
            {
                e.EntityView.MajValue();
            }
        }

        /// <summary>
        ///   Exécute l'action associé à <see cref="ValueStringProperty"/>.
        /// </summary>
        /// <param name="e">Les infos</param>
        private static void ValueStringProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Filter, FilterParameterView, string> e)
        {
            // Each typed editor writes through to Value only when the change comes from the user,
            // not from MajValue.
            if (!e.EntityView.Module.States.IsActive(_stateMajValue))
            {
                e.EntityView.Value = e.CurrentValue;
            }
        }

        /// <summary>
        ///   Exécute l'action associé à <see cref="ValueTypeDecimalProperty"/>.
        /// </summary>
        /// <param name="e">Les infos</param>
        private static void ValueTypeDecimalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Filter, FilterParameterView, string> e)
        {
            if (!e.EntityView.Module.States.IsActive(_stateMajValue))
            {
                Decimal decValue;
                // The decimal editor holds text. A parsable entry is stored as a decimal, and
                // anything else, including an empty string, makes Value null so validation reports
                // it as missing. Parsing uses the current culture.
                if (Decimal.TryParse(e.CurrentValue, out decValue))
                {
                    e.EntityView.Value = decValue;
                }
                else
                {
                    e.EntityView.Value = null;
                }
            }
        }

        /// <summary>
        ///   Exécute l'action associé à <see cref="ValueTypeIntegerProperty"/>.
        /// </summary>
        /// <param name="e">Les infos</param>
        private static void ValueTypeIntegerProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Filter, FilterParameterView, int?> e)
        {
            if (!e.EntityView.Module.States.IsActive(_stateMajValue))
            {
                e.EntityView.Value = e.CurrentValue;
            }
        }

        /// <summary>
        ///   Exécute l'action associé à <see cref="ValueLookupProperty"/>.
        /// </summary>
        /// <param name="e">Les infos</param>
        private static void ValueLookupProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Filter, FilterParameterView, object> e)
        {
            if (!e.EntityView.Module.States.IsActive(_stateMajValue))
            {
                e.EntityView.Value = e.CurrentValue;
            }
        }

        /// <summary>
        ///   Exécute l'action associé à <see cref="ValueDateProperty"/>.
        /// </summary>
        /// <param name="e">Les infos</param>
        private static void ValueDateProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Filter, FilterParameterView, DateTime?> e)
        {
            if (!e.EntityView.Module.States.IsActive(_stateMajValue))
            {
                e.EntityView.Value = e.CurrentValue;
            }
        }

        /// <summary>
        ///   Exécute l'action associé à <see cref="ValueBooleanProperty"/>.
        /// </summary>
        /// <param name="e">Les infos</param>
        private static void ValueBooleanProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Filter, FilterParameterView, bool?> e)
        {
            if (!e.EntityView.Module.States.IsActive(_stateMajValue))
            {
                e.EntityView.Value = e.CurrentValue;
            }
        }

        /// <summary>
        ///   Exécute l'action associé à <see cref="ValueTimeProperty"/>.
        /// </summary>
        /// <param name="e">Les infos</param>
        private static void ValueTimeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Filter, FilterParameterView, decimal?> e)
        {
            if (!e.EntityView.Module.States.IsActive(_stateMajValue))
            {
                e.EntityView.Value = e.CurrentValue;
            }
        }

        #endregion Property ValueList

        #region Property ToBeDefined

        /// <summary>
        ///   La description de la propriété <c>ToBeDefined</c>.
        /// </summary>
        public static readonly EntityValueProperty<Filter, FilterParameterView, bool> ToBeDefinedProperty = new EntityValueProperty<Filter, FilterParameterView, bool>("ToBeDefined");

        /// <summary>
        ///   Obtient ou définit si la définition du paramètre de recherche avancée est en cours.
        /// </summary>
        public bool ToBeDefined
        {
            get { return GetValue(ToBeDefinedProperty); }
            set { SetValue(ToBeDefinedProperty, value); }
        }

        /// <summary>
        ///   Le code d'état pour la mise à jour de la valeur.
        /// </summary>
        private static readonly State _stateMajValue = new State("MajValue");

        #endregion Property ToBeDefined

        #region Property LookupKind

        /// <summary>
        ///   La description de la propriété <c>LookupKind</c>.
        /// </summary>
        public static readonly ViewValueProperty<Filter, FilterParameterView, Lanlavik.Windows.Lookups.LookupKindBase> LookupKindProperty = new ViewValueProperty<Filter, FilterParameterView, Lanlavik.Windows.Lookups.LookupKindBase>("LookupKind");

        /// <summary>
        ///   Obtient le <see cref="LookupKindBase"/> associée à la valeur
        /// </summary>
        public Lanlavik.Windows.Lookups.LookupKindBase LookupKind
        {
            get { return GetValue(LookupKindProperty); }
            set { SetValue(LookupKindProperty, value); }
        }

        #endregion Property LookupKind

        #region ValueTime

        /// <summary>
        /// La description de la propriété <c>ValueTime</c>.
        /// </summary>
        public static readonly ViewBase<Filter>.ViewValueProperty<FilterParameterView, decimal?> ValueTimeProperty = new ViewBase<Filter>.ViewValueProperty<FilterParameterView, decimal?>("ValueTime", ViewPropertyOptions.NeedEdit);

        /// <summary>
        /// Valeur associée au paramètre de filtre qui possède le <see cref="ValueTimeRightType"/>
        /// </summary>
        public decimal? ValueTime
        {
            get { return GetValue(ValueTimeProperty); }
            set { SetValue(ValueTimeProperty, value); }
        }

        #endregion ValueTime

        #region ValueString

        /// <summary>
        /// La description de la propriété <c>ValueString</c>.
        /// </summary>
        public static readonly ViewBase<Filter>.ViewValueProperty<FilterParameterView, string> ValueStringProperty = new ViewBase<Filter>.ViewValueProperty<FilterParameterView, string>("ValueString", ViewPropertyOptions.NeedEdit);

        /// <summary>
        /// Valeur associée au paramètre de filtre qui possède le <see cref="ValueStringRightType"/>
        /// </summary>
        public string ValueString
        {
            get { return GetValue(ValueStringProperty); }
            set { SetValue(ValueStringProperty, value); }
        }

        #endregion ValueString

        #region ValueTypeDecimal

        /// <summary>
        /// La description de la propriété <c>ValueTypeDecimal</c>.
        /// </summary>
        public static readonly ViewBase<Filter>.ViewValueProperty<FilterParameterView, string> ValueTypeDecimalProperty = new ViewBase<Filter>.ViewValueProperty<FilterParameterView, string>("ValueTypeDecimal", ViewPropertyOptions.NeedEdit);

        /// <summary>
        /// Valeur associée au paramètre de filtre qui possède le <see cref="ValueTypeDecimalRightType"/>
        /// </summary>
        public string ValueTypeDecimal
        {
            get { return GetValue(ValueTypeDecimalProperty); }
            set { SetValue(ValueTypeDecimalProperty, value); }
        }

        #endregion ValueTypeDecimal

        #region ValueTypeInteger

        /// <summary>
        /// La description de la propriété <c>ValueTypeInteger</c>.
        /// </summary>
        public static readonly ViewBase<Filter>.ViewValueProperty<FilterParameterView, int?> ValueTypeIntegerProperty = new ViewBase<Filter>.ViewValueProperty<FilterParameterView, int?>("ValueTypeInteger", ViewPropertyOptions.NeedEdit);

        /// <summary>
        /// Valeur associée au paramètre de filtre qui possède le <see cref="ValueTypeIntegerRightType"/>
        /// </summary>
        public int? ValueTypeInteger
        {
            get { return GetValue(ValueTypeIntegerProperty); }
            set { SetValue(ValueTypeIntegerProperty, value); }
        }

        #endregion ValueTypeInteger
        
        #region ValueBoolean

        /// <summary>
        /// La description de la propriété <c>ValueBoolean</c>.
        /// </summary>
        public static readonly ViewBase<Filter>.ViewValueProperty<FilterParameterView, bool?> ValueBooleanProperty = new ViewBase<Filter>.ViewValueProperty<FilterParameterView, bool?>("ValueBoolean", ViewPropertyOptions.NeedEdit);

        /// <summary>
        /// Valeur associée au paramètre de filtre qui possède le <see cref="ValueBooleanRightType"/>
        /// </summary>
        public bool? ValueBoolean
        {
            get { return GetValue(ValueBooleanProperty); }
            set { SetValue(ValueBooleanProperty, value); }
        }

        #endregion ValueBoolean

        #region ValueDate

        /// <summary>
        /// La description de la propriété <c>ValueDate</c>.
        /// </summary>
        public static readonly ViewBase<Filter>.ViewValueProperty<FilterParameterView, DateTime?> ValueDateProperty = new ViewBase<Filter>.ViewValueProperty<FilterParameterView, DateTime?>("ValueDate", ViewPropertyOptions.NeedEdit);

        /// <summary>
        /// Valeur associée au paramètre de filtre qui possède le <see cref="ValueDateRightType"/>
        /// </summary>
        public DateTime? ValueDate
        {
            get { return GetValue(ValueDateProperty); }
            set { SetValue(ValueDateProperty, value); }
        }

        #endregion ValueDate

        #region ValueLookup

        /// <summary>
        /// La description de la propriété <c>ValueLookup</c>.
        /// </summary>
        public static readonly ViewBase<Filter>.ViewValueProperty<FilterParameterView, object> ValueLookupProperty = new ViewBase<Filter>.ViewValueProperty<FilterParameterView, object>("ValueLookup", ViewPropertyOptions.NeedEdit);

        /// <summary>
        /// Valeur associée au paramètre de filtre qui possède le <see cref="ValueLookupRightType"/>
        /// </summary>
        public object ValueLookup
        {
            get { return GetValue(ValueLookupProperty); }
            set { SetValue(ValueLookupProperty, value); }
        }

        #endregion ValueLookup

        #region Constructeurs

        /// <summary>
        /// Abonne les traitements aux événements des propriétés.
        /// </summary>
        static FilterParameterView()
        {
            // Handlers are attached once per type in the static constructor, and they apply to
            // every instance through the static property descriptors.
            FilterFieldIdProperty.Changed += FilterFieldIdProperty_Changed;
            FilterParameterViewInstanceProperty.Initialized += FilterParameterViewInstanceProperty_Initialized;
            FilterParameterViewInstanceProperty.SetDefaultValues += FilterParameterViewInstanceProperty_SetDefaultValues;
            FilterParameterViewInstanceProperty.Validating += FilterParameterViewInstanceProperty_Validating;
            ValueProperty.Changed += ValueProperty_Changed;
            ValueBooleanProperty.Changed += ValueBooleanProperty_Changed;
            ValueDateProperty.Changed += ValueDateProperty_Changed;
            ValueLookupProperty.Changed += ValueLookupProperty_Changed;
            ValueTypeDecimalProperty.Changed += ValueTypeDecimalProperty_Changed;
            ValueTypeIntegerProperty.Changed += ValueTypeIntegerProperty_Changed;
            ValueTimeProperty.Changed += ValueTimeProperty_Changed;
            ValueStringProperty.Changed += ValueStringProperty_Changed;
            // Criterion uses Changing, not Changed, so the old criterion is still readable while
            // the editors are cleaned.
            CriterionProperty.Changing += CriterionProperty_Changing;
        }

        #endregion Constructeurs

        #region Méthodes propres

        /// <summary>
        /// Permet de remplir les valeurs hors <see cref="ValueList"/> et <see cref="Value"/> en fonction des droits.
        /// </summary>
        private void MajValue()
        {
            // The state must be removed in finally. If it stayed active after an exception, every
            // later edit would stop reaching Value.
            Module.States.Include(_stateMajValue);

            try
            {
                // All editors are cleared first so that only the editor chosen below can hold a
                // value. The checks follow the RightType properties, so only one editor is filled.
                ValueBoolean = null;
                ValueDate = null;
                ValueLookup = null;
                ValueTypeDecimal = null;
                ValueTypeInteger = null;
                ValueString = null;
                ValueTime = null;
                if (ValueBooleanRightType == RightType.Update)
                {
                    // An "as" cast yields null when Value has another type, so a value left by a
                    // different field type ends up as an empty editor instead of raising an
                    // exception.
                    ValueBoolean = Value as bool?;
                }
                else if (ValueDateRightType == RightType.Update)
                {
                    ValueDate = Value as DateTime?;
                }
                else if (ValueLookupRightType == RightType.Update)
                {
                    ValueLookup = Value;
                }
                else if (ValueTypeDecimalRightType == RightType.Update)
                {
                    if (Value != null)
                    {
                        // Decimals are shown through ToString, and the text is parsed back in
                        // ValueTypeDecimalProperty_Changed. Both use the current culture, so a
                        // value can make the round trip.
                        ValueTypeDecimal = Value.ToString();
                    }
                    else
                    {
                        ValueTypeDecimal = null;
                    }
                }
                else if (ValueTypeIntegerRightType == RightType.Update)
                {
                    ValueTypeInteger = Value as int?;
                }
                else if (ValueStringRightType == RightType.Update)
                {
                    // The string editor shows an empty string rather than null when there is no
                    // value.
                    ValueString = Value != null ? Value.ToString() : string.Empty;
                }
                else if (ValueTimeRightType == RightType.Update)
                {
                    ValueTime = Value as decimal?;
                }
            }
            finally
            {
                Module.States.Exclude(_stateMajValue);
            }
        }

        /// <summary>
        /// Rechecher le <see cref="RightType"/> par rapprot au <see cref="FilterFieldId"/>
        /// </summary>
        /// <param name="fieldType">Type de champs</param>
        /// <returns>Le résultat du <see cref="RightType"/></returns>
        private RightType FindRightType(FieldType fieldType)
        {
            // Hidden is the result when the field id does not resolve to a known field.
            var result = RightType.Hidden;
            var filterField = Module.InstanceFor<FilterFieldBusinessDataProvider>(FilterFieldBusinessDataProvider.DefaultDescription).GetFilterFieldFromId(FilterFieldId);
            if (filterField != null)
            {
                // The editor is visible only when the field type matches exactly. Otherwise it is
                // hidden.
                result = RightTypeHelper.VisibilityToRightType(filterField.FieldType == fieldType);
            }

            return result;
        }

        /// <summary>
        /// Rechecher le <see cref="RightType"/> pour laLookupKind par rapprot au <see cref="FilterFieldId"/>
        /// </summary>
        /// <returns>Le résultat du <see cref="RightType"/></returns>
        private RightType FindRightTypeForLookupKind()
        {
            var result = RightType.Hidden;
            var filterField = Module.InstanceFor<FilterFieldBusinessDataProvider>(FilterFieldBusinessDataProvider.DefaultDescription).GetFilterFieldFromId(FilterFieldId);
            if (filterField != null)
            {
                // A field with a non-empty lookup kind code uses the lookup or list editors.
                result = RightTypeHelper.VisibilityToRightType(!string.IsNullOrEmpty(filterField.LookupKind));
            }

            return result;
        }

        /// <summary>
        /// Permet de remplir l'erreur en fonction des valeurs et de la FilterField
        /// </summary>
        /// <param name="e">Les infos</param>
        private static void FillValueError(EntityInstancePropertyValidatingEventArgs<Filter, FilterParameterView> e)
        {
            // Si Valeur = null alors on retourne une erreur
            if (e.EntityView.ValueDateRightType == RightType.Update)
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.ValueDate, BusinessErrorKinds.FieldRef.Required, ResourceTypes.Framework, "AdvancedFilter.AdvancedFilter.ValueCannotBeNull");
            }
            else if (e.EntityView.ValueBooleanRightType == RightType.Update)
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.ValueBoolean, BusinessErrorKinds.FieldRef.Required, ResourceTypes.Framework, "AdvancedFilter.AdvancedFilter.ValueCannotBeNull");
            }
            else if (e.EntityView.ValueTypeDecimalRightType == RightType.Update)
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.ValueTypeDecimal, BusinessErrorKinds.FieldRef.Required, ResourceTypes.Framework, "AdvancedFilter.AdvancedFilter.ValueCannotBeNull");
            }
            else if (e.EntityView.ValueTypeIntegerRightType == RightType.Update)
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.ValueTypeInteger, BusinessErrorKinds.FieldRef.Required, ResourceTypes.Framework, "AdvancedFilter.AdvancedFilter.ValueCannotBeNull");
            }
            else if (e.EntityView.ValueStringRightType == RightType.Update)
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.ValueString, BusinessErrorKinds.FieldRef.Required, ResourceTypes.Framework, "AdvancedFilter.AdvancedFilter.ValueCannotBeNull");
            }
            else if (e.EntityView.ValueLookupRightType == RightType.Update)
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.ValueLookup, BusinessErrorKinds.FieldRef.Required, ResourceTypes.Framework, "AdvancedFilter.AdvancedFilter.ValueCannotBeNull");
            }
            else if (e.EntityView.ValueTimeRightType == RightType.Update)
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.ValueTime, BusinessErrorKinds.FieldRef.Required, ResourceTypes.Framework, "AdvancedFilter.AdvancedFilter.ValueCannotBeNull");
            }
        }

        #endregion Méthodes propres

        #region Propriétés calculées (ComputedProperty)

        /// <summary>
        /// Retourne la valeur du tooltip pour la valeur
        /// </summary>
        [DependOn("ValueList.Count")]
        [DependOn("ValueLookup")]
        [DependOn("Criterion")]
        public string ValueTooltip
        {
            get
            {
                // The tooltip is built only for lookup fields that have a criterion, and is null
                // in every other case.
                if (!string.IsNullOrEmpty(FilterFieldId))
                {
                    var @field = Module.InstanceFor<FilterFieldBusinessDataProvider>(FilterFieldBusinessDataProvider.DefaultDescription).GetFilterFieldFromId(FilterFieldId);
                    if (@field != null)
                    {
                        if ((@field.LookupKind != null) && (Criterion != null))
                        {
                            return Module.InstanceFor<FilterLiteralExpressionAdapter>(FilterLiteralExpressionAdapter.Description).GetValuesLiteralExpression(@field, Criterion, ValueLookup, ValueList);
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Retourne la valeur du <see cref="RightType"/> pour le <see cref="Criterion"/>
        /// </summary>
        [DependOn("FilterFieldId")]
        public RightType CriterionRightType
        {
            get
            {
                if (string.IsNullOrEmpty(FilterFieldId))
                {
                    // With no field selected, the criterion stays read-only, so a criterion can
                    // only be chosen once a field is known.
                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        /// <summary>
        /// Retourne la valeur du <see cref="RightType"/> pour <see cref="ValueString"/>
        /// </summary>
        [DependOn("FilterFieldId")]
        [DependOn("Criterion")]
        [DependOn("ValueLookupRightType")]
        public RightType ValueStringRightType
        {
            get
            {
                if (string.IsNullOrEmpty(FilterFieldId))
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    // Null, NotNull, In and NotIn have no free-text value, so the string editor is
                    // hidden for them.
                    if ((Criterion == Lanlavik.Data.AdvancedFilter.Criterion.Null) || (Criterion == Lanlavik.Data.AdvancedFilter.Criterion.NotNull) || (Criterion == Lanlavik.Data.AdvancedFilter.Criterion.In) || (Criterion == Lanlavik.Data.AdvancedFilter.Criterion.NotIn))
                    {
                        return RightType.Hidden;
                    }

                    var result = RightType.Hidden;
                    var filterField = Module.InstanceFor<FilterFieldBusinessDataProvider>(FilterFieldBusinessDataProvider.DefaultDescription).GetFilterFieldFromId(FilterFieldId);
                    if (filterField != null)
                    {
                        // A string field that also has a lookup uses the lookup editor, not free
                        // text. This is why ValueLookupRightType is listed as a dependency.
                        result = RightTypeHelper.VisibilityToRightType(ValueLookupRightType != RightType.Update && filterField.FieldType == FieldType.String);
                    }

                    return result;
                }
            }
        }

        /// <summary>
        /// Retourne la valeur du <see cref="RightType"/> pour <see cref="ValueTime"/>
        /// </summary>
        [DependOn("FilterFieldId")]
        [DependOn("Criterion")]
        public RightType ValueTimeRightType
        {
            get
            {
                if (string.IsNullOrEmpty(FilterFieldId))
                {
                    return RightType.Hidden;
                }
                else
                {
                    if ((Criterion == Lanlavik.Data.AdvancedFilter.Criterion.Null) || (Criterion == Lanlavik.Data.AdvancedFilter.Criterion.NotNull))
                    {
                        return RightType.Hidden;
                    }

                    return FindRightType(FieldType.Time);
                }
            }
        }

        /// <summary>
        /// Retourne la valeur du <see cref="RightType"/> pour <see cref="ValueBoolean"/>
        /// </summary>
        [DependOn("FilterFieldId")]
        [DependOn("Criterion")]
        public RightType ValueBooleanRightType
        {
            get
            {
                if (string.IsNullOrEmpty(FilterFieldId))
                {
                    return RightType.Hidden;
                }
                else
                {
                    if ((Criterion == Lanlavik.Data.AdvancedFilter.Criterion.Null) || (Criterion == Lanlavik.Data.AdvancedFilter.Criterion.NotNull))
                    {
                        return RightType.Hidden;
                    }

                    return FindRightType(FieldType.Boolean);
                }
            }
        }

        /// <summary>
        /// Retourne la valeur du <see cref="RightType"/> pour <see cref="ValueDate"/>
        /// </summary>
        [DependOn("FilterFieldId")]
        [DependOn("Criterion")]
        public RightType ValueDateRightType
        {
            get
            {
                if (string.IsNullOrEmpty(FilterFieldId))
                {
                    return RightType.Hidden;
                }
                else
                {
                    if ((Criterion == Lanlavik.Data.AdvancedFilter.Criterion.Null) || (Criterion == Lanlavik.Data.AdvancedFilter.Criterion.NotNull))
                    {
                        return RightType.Hidden;
                    }

                    return FindRightType(FieldType.DateTime);
                }
            }
        }

        /// <summary>
        /// Retourne la valeur du <see cref="RightType"/> pour <see cref="ValueTypeDecimal"/>
        /// </summary>
        [DependOn("FilterFieldId")]
        [DependOn("Criterion")]
        public RightType ValueTypeDecimalRightType
        {
            get
            {
                if (string.IsNullOrEmpty(FilterFieldId))
                {
                    return RightType.Hidden;
                }
                else
                {
                    if ((Criterion == Lanlavik.Data.AdvancedFilter.Criterion.Null) || (Criterion == Lanlavik.Data.AdvancedFilter.Criterion.NotNull))
                    {
                        return RightType.Hidden;
                    }

                    return FindRightType(FieldType.Decimal);
                }
            }
        }

        /// <summary>
        /// Retourne la valeur du <see cref="RightType"/> pour <see cref="ValueTypeInteger"/>
        /// </summary>
        [DependOn("FilterFieldId")]
        [DependOn("Criterion")]
        public RightType ValueTypeIntegerRightType
        {
            get
            {
                if (string.IsNullOrEmpty(FilterFieldId))
                {
                    return RightType.Hidden;
                }
                else
                {
                    if ((Criterion == Lanlavik.Data.AdvancedFilter.Criterion.Null) || (Criterion == Lanlavik.Data.AdvancedFilter.Criterion.NotNull))
                    {
                        return RightType.Hidden;
                    }

                    return FindRightType(FieldType.Integer);
                }
            }
        }

        /// <summary>
        /// Retourne la valeur du <see cref="RightType"/> pour <see cref="ValueLookup"/>
        /// </summary>
        [DependOn("FilterFieldId")]
        [DependOn("Criterion")]
        public RightType ValueLookupRightType
        {
            get
            {
                if (string.IsNullOrEmpty(FilterFieldId))
                {
                    return RightType.Hidden;
                }
                else
                {
                    // The single lookup editor is hidden for In and NotIn, where ValueList takes
                    // its place.
                    if ((Criterion == Lanlavik.Data.AdvancedFilter.Criterion.Null) || (Criterion == Lanlavik.Data.AdvancedFilter.Criterion.NotNull) || (Criterion == Lanlavik.Data.AdvancedFilter.Criterion.In) || (Criterion == Lanlavik.Data.AdvancedFilter.Criterion.NotIn))
                    {
                        return RightType.Hidden;
                    }

                    return FindRightTypeForLookupKind();
                }
            }
        }

        /// <summary>
        /// Retourne la valeur du <see cref="RightType"/> pour <see cref="ValueList"/>
        /// </summary>
        [DependOn("FilterFieldId")]
        [DependOn("Criterion")]
        public RightType ValueListRightType
        {
            get
            {
                if (string.IsNullOrEmpty(FilterFieldId))
                {
                    return RightType.Hidden;
                }
                else
                {
                    // The list editor appears only for In and NotIn, and only for lookup fields.
                    if ((Criterion != Lanlavik.Data.AdvancedFilter.Criterion.In) && (Criterion != Lanlavik.Data.AdvancedFilter.Criterion.NotIn))
                    {
                        return RightType.Hidden;
                    }

                    return FindRightTypeForLookupKind();
                }
            }
        }

        #endregion Propriétés calculées (ComputedProperty)
    }
}
