/*
 * Holds a filter with optional low and high bounds and an operator, and turns them into a
 * FilterElement for the field at Path. Changing Operator rebuilds the FilterElement with empty
 * values; only OnClose with DialogResult.Yes copies Low or High into it. Each change of Low, High
 * or Operator reruns the order check, and Validate adds empty-bound errors for properties that are
 * not nullable. OnShow snapshots the bounds so that closing with None restores them, while No
 * clears them.
 */
using Lanlavik.Data.AdvancedFilter;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Reflection;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Base for filter parameters with single value
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class SingleValueFilterParam<T> : FilterParamBase where T : struct, IComparable
    {
        protected SingleValueFilterParam()
        {
        }

        /// <summary>
        /// Cached answer of IsNullable; null means not computed yet.
        /// </summary>
        private bool? _isNullable;

        /// <summary>
        /// Defaults to LessThanOrEqual; the callback runs only on a real change, so setting the
        /// same operator does not rebuild FilterElement.
        /// </summary>
        public static readonly DependencyProperty OperatorProperty = DependencyProperty.Register("Operator", typeof(FilterOperator), typeof(SingleValueFilterParam<T>), new PropertyMetadata(FilterOperator.LessThanOrEqual, OnOperatorPropertyChanged));

        /// <summary>
        /// Filter Operator
        /// </summary>
        public FilterOperator Operator
        {
            get
            {
                return (FilterOperator)GetValue(OperatorProperty);
            }
            set
            {
                SetValue(OperatorProperty, value);
            }
        }

        private static void OnOperatorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            var me = d as SingleValueFilterParam<T>;
            if (me != null)
            {
                me.CreateFilterElement();
                me.CheckValueChangingViolation();
            }
        }

        /// <summary>
        /// Bounds saved by OnShow and put back by RestoreState.
        /// </summary>
        private T? _oldLowValue = null;
        private T? _oldHighValue = null;
        private T? _low = null;
        private T? _high = null;

        private string _lowError = "";

        /// <summary>
        /// Valeur basse du filtre
        /// </summary>
        public T? Low
        {
            get { return _low; }
            set
            {
                // Setting the same value, or null over null, returns early and raises nothing.
                if (_low == null && value == null || (_low != null && _low.Equals(value))) return;

                _low = value;

                RaisePropertyChanged("Low");
                CheckValueChangingViolation();
            }
        }

        private string _highError = "";
        /// <summary>
        /// Valeur haute du filtre
        /// </summary>
        public T? High
        {
            get { return _high; }
            set
            {
                if (_high == null && value == null || (_high != null && _high.Equals(value))) return;

                _high = value;

                RaisePropertyChanged("High");
                CheckValueChangingViolation();
            }
        }

        public string LowError
        {
            get
            {
                return _lowError;
            }
            // Raises HasLowError as well, since that property is computed from this text.
            private set
            {
                _lowError = value;
                RaisePropertyChanged("LowError");
                RaisePropertyChanged("HasLowError");
            }
        }

        public string HighError
        {
            get
            {
                return _highError;
            }
            private set
            {
                _highError = value;
                RaisePropertyChanged("HighError");
                RaisePropertyChanged("HasHighError");
            }
        }

        public bool HasLowError
        {
            get
            {
                return !string.IsNullOrEmpty(LowError);
            }
        }

        public bool HasHighError
        {
            get
            {
                return !string.IsNullOrEmpty(HighError);
            }
        }

        /// <summary>
        /// Decides whether empty bounds are allowed by checking whether the property at Path is
        /// Nullable&lt;T&gt;. The item type comes from the first generic argument of the
        /// ItemsSource type, for example List&lt;Order&gt; gives Order, otherwise from the first
        /// item unless it is the new-item placeholder. The result is cached on first read,
        /// including a false computed while no ItemsSource or item was available.
        /// </summary>
        private bool IsNullable
        {
            get
            {
                if (_isNullable == null)
                {
                    if (this.Parent?.DataGridOwner?.ItemsSource != null)
                    {
                        Type itemType = null;
                        Type sourceType = this.Parent.DataGridOwner.ItemsSource.GetType();
                        if (sourceType.IsGenericType)
                        {
                            itemType = sourceType.GetGenericArguments()[0];
                        }
                        else if (this.Parent.DataGridOwner.Items.Count > 0)
                        {
                            object firstItem = this.Parent.DataGridOwner.Items[0];
                            if (firstItem != CollectionView.NewItemPlaceholder)
                            {
                                itemType = firstItem.GetType();
                            }
                        }
                        if (itemType != null)
                        {
                            PropertyInfo property = Lanlavik.Reflection.PropertyUtils.GetProperty(itemType, this.Path);
                            if (property != null && property.PropertyType.IsGenericType && (property.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>)))
                            {
                                _isNullable = true;
                            }
                        }
                    }
                    if (_isNullable == null)
                    {
                        _isNullable = false;
                    }
                }
                return (bool)_isNullable;
            }
        }

        /// <summary>
        /// Builds a FilterElement with values left unset; Between becomes a group of
        /// GREATER_THAN_EQUAL joined by And to LESS_THAN_EQUAL, in that order, which OnClose relies
        /// on. An unlisted operator leaves the current FilterElement unchanged.
        /// </summary>
        public override void CreateFilterElement()
        {
            switch (this.Operator)
            {
                case FilterOperator.LessThanOrEqual:
                    FilterElement = new FilterElement
                    {
                        Filter = new Filter
                        {
                            Criterion = Criterion.LESS_THAN_EQUAL,
                            FilterFieldId = Path
                        }
                    };
                    break;
                case FilterOperator.GreaterThanOrEqual:
                    FilterElement = new FilterElement
                    {
                        Filter = new Filter
                        {
                            Criterion = Criterion.GREATER_THAN_EQUAL,
                            FilterFieldId = Path
                        }
                    };
                    break;
                case FilterOperator.Equal:
                    FilterElement = new FilterElement
                    {
                        Filter = new Filter
                        {
                            Criterion = Criterion.Equal,
                            FilterFieldId = Path
                        }
                    };
                    break;
                case FilterOperator.Between:
                    FilterElement = new FilterElement
                    {
                        Group = new FilterGroup
                        {
                            Filters = new List<FilterElement>()
                            { 
                                new FilterElement()
                                {
                                    Filter = new Filter()
                                    {
                                        Criterion = Criterion.GREATER_THAN_EQUAL,
                                        FilterFieldId = Path
                                    },
                                    Operator = Lanlavik.Data.AdvancedFilter.Operator.And
                                },
                                new FilterElement()
                                {
                                    Filter = new Filter()
                                    {
                                        Criterion = Criterion.LESS_THAN_EQUAL,
                                        FilterFieldId = Path
                                    }
                                }
                            }
                        }
                    };
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Low and High are set before Operator; each setter reruns the order check, and an
        /// operator change rebuilds FilterElement.
        /// </summary>
        public void SetFilterParamProperties(T? low, T? high, FilterOperator op)
        {
            this.Low = low;
            this.High = high;
            this.Operator = op;
        }

        internal override void OnShow()
        {
            base.OnShow();
            SaveState();
        }
        internal override void OnClose(DialogResult dialogResult)
        {
            base.OnClose(dialogResult);

            switch (dialogResult)
            {
                // Confirming copies the bounds into the filter: LessThanOrEqual uses High,
                // GreaterThanOrEqual and Equal use Low, and Between puts Low in the first group
                // filter and High in the second. Nothing is copied when no FilterElement exists.
                case DialogResult.Yes:
                    if (this.FilterElement != null)
                    {
                        switch (Operator)
                        {

                            case FilterOperator.LessThanOrEqual:
                                this.FilterElement.Filter.Value = this.High;
                                break;
                            case FilterOperator.GreaterThanOrEqual:
                                this.FilterElement.Filter.Value = this.Low;
                                break;
                            case FilterOperator.Equal:
                                this.FilterElement.Filter.Value = this.Low;
                                break;
                            case FilterOperator.Between:
                                this.FilterElement.Group.Filters[0].Filter.Value = this.Low;
                                this.FilterElement.Group.Filters[1].Filter.Value = this.High;
                                break;
                            default:
                                break;
                        }
                    }


                    break;
                // None puts back the bounds saved by OnShow; No clears both.
                case DialogResult.None:
                    RestoreState();
                    break;
                case DialogResult.No:
                    ResetState();
                    break;
            }
        }

        /// <summary>
        /// Requires the bounds the operator uses, but only for non-nullable properties. Order is
        /// checked through CheckValueChangingViolation.
        /// </summary>
        protected internal override bool Validate()
        {

            // The order check runs first because it resets both errors and HasViolation; the
            // empty-bound errors below are then added on top.
            CheckValueChangingViolation();
            // Nullable properties accept empty bounds. Example: Between with Low 5, High null and
            // a non-nullable property sets only HighError and returns false.
            if (!IsNullable)
            {
                if (this.Operator == FilterOperator.Between || this.Operator == FilterOperator.Equal || this.Operator == FilterOperator.GreaterThanOrEqual)
                {
                    if (!Low.HasValue)
                    {
                        LowError = Lanlavik.FrameworkResources.Instance.GetString("Errors.FilterValueCannotBeEmptyError");
                        HasViolation = true;
                    }
                }
                if (this.Operator == FilterOperator.Between || this.Operator == FilterOperator.LessThanOrEqual)
                {
                    if (!High.HasValue)
                    {
                        HighError = Lanlavik.FrameworkResources.Instance.GetString("Errors.FilterValueCannotBeEmptyError");
                        HasViolation = true;
                    }
                }
            }
            return !HasViolation;
        }

        protected internal override void ClearViolations()
        {
            base.ClearViolations();
            HighError = "";
            LowError = "";
        }

        /// <summary>
        /// Clears all errors, then flags only an inverted Between range: Low 10 and High 3 put the
        /// same message on both, while equal bounds pass because CompareTo returns 0. Other
        /// operators never fail this check.
        /// </summary>
        protected void CheckValueChangingViolation()
        {
            HighError = LowError = "";
            HasViolation = false;

            if (Low != null && (High != null) && (Operator == FilterOperator.Between) && Low.Value.CompareTo(High.Value) > 0)
            {
                HighError = LowError = Lanlavik.FrameworkResources.Instance.GetString("Errors.InvalidNumberInFilter");
                HasViolation = true;
            }
        }

        protected void SaveState()
        {
            _oldLowValue = Low;
            _oldHighValue = High;
        }

        protected void RestoreState()
        {
            Low = _oldLowValue;
            High = _oldHighValue;
        }

        /// <summary>
        /// Each setter raises its change and reruns the order check, so the errors clear too.
        /// </summary>
        protected void ResetState()
        {
            High = null;
            Low = null;
        }

    }
}
