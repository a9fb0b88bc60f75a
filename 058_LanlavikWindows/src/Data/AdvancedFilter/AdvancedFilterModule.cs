/*
 * Holds the editable filter tree behind the advanced filter dialog and keeps a readable text form
 * of it up to date. Initialize loads the allowed fields into the shared field provider, seeds a
 * blank group when there are no filters, and loads a deep copy of the filters as the current
 * entities. Each edit of a filter's field, criterion, value, value list or operator recomputes
 * FilterExpression. Before a save, the filters are cleaned. After a save, a trailing blank filter
 * is removed. The result can be read through GetExternalFilter, UserFilters, or the form's
 * ShowDialog.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Windows.Controls.AdvancedFilter;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data.AdvancedFilter
{
    public class AdvancedFilterModule : UIListModule<Lanlavik.Data.AdvancedFilter.FilterElement, Lanlavik.Windows.Controls.AdvancedFilter.FilterElementView>
    {
        #region Initialisation

        #region AllowedFields

        private List<FilterField> _allowedFields;
        public List<FilterField> AllowedFields
        {
            get { return _allowedFields; }
        }

        #endregion

        #region OtherFieldsChoice

        private OtherFieldsChoice _otherFieldsChoice;

        public OtherFieldsChoice OtherFieldsChoice
        {
            get { return _otherFieldsChoice; }
        }

        #endregion

        private IList<FilterElement> _externalFilters;

        internal void Initialize(IList<Lanlavik.Data.AdvancedFilter.FilterElement> filters, IList<FilterField> allowedFields, bool isOtherFielsVisible, OtherFieldsChoice otherFieldsChoice = null)
        {
            // AllowedFields is created in the constructor, so it is cleared here to keep repeated
            // Initialize calls from piling up fields.
            if (AllowedFields != null && AllowedFields.Count > 0)
            {
                AllowedFields.Clear();
            }

            AllowedFields.AddRange(allowedFields);
            _otherFieldsChoice = otherFieldsChoice;
            IsOtherFielsVisible = isOtherFielsVisible;

            // The provider cache is emptied and then refilled, so field lookups during editing see
            // only the fields passed to this call.
            InstanceFor(FilterFieldBusinessDataProvider.DefaultDescription).CacheEmpty();
            InstanceFor(FilterFieldBusinessDataProvider.DefaultDescription).AddRange(allowedFields);

            // An empty list gets one group holding one blank filter. This changes the caller's
            // list, which is why the form and InitializeExternal hand in lists they have copied or
            // snapshotted.
            if (filters.Count == 0)
            {
                filters.Add(new FilterElement() { Group = new FilterGroup() { Filters = new List<FilterElement>() } });
                filters[0].Group.Filters.Add(new FilterElement() { Filter = AdvancedFilterHelper.CreateFilter() });
            }
            List<FilterElement> newFiltersElements = new List<FilterElement>();
            // The module edits a deep copy, so the caller's FilterElement objects are untouched
            // until the result is read back.
            Lanlavik.Data.CloneableManager.DeepCopy(filters, newFiltersElements);
            CurrentEntities.LoadFrom(newFiltersElements);
            MajFilterExpression();
        }

        /// <summary>
        /// Both lists are deep-copied before Initialize, so the blank group that Initialize may add
        /// never reaches the caller's filters. The owner also becomes the source of
        /// ParentHandlersRepository.
        /// </summary>
        public void InitializeExternal(IList<FilterElement> filters, IList<FilterField> allowedFields, OtherFieldsChoice otherFieldsChoice = null,
            bool isOtherFielsVisible = true, Lanlavik.Windows.Data.Internal.IUIModule owner = null)
        {
            _externalFilters = filters;

            List<FilterElement> newFiltersElements = new List<FilterElement>();
            Lanlavik.Data.CloneableManager.DeepCopy(filters, newFiltersElements);

            List<FilterField> newFiltersField = new List<FilterField>();
            Lanlavik.Data.CloneableManager.DeepCopy(allowedFields, newFiltersField);

            ModuleOwner = owner;
            Initialize(newFiltersElements, newFiltersField, isOtherFielsVisible, otherFieldsChoice);
        }

        /// <summary>
        /// Detects the blank state that Initialize seeds. The check is true only for exactly one
        /// top-level group that holds exactly one filter with a null or empty field id. A group
        /// with two filters, or a single filter with a field chosen, gives false.
        /// </summary>
        internal bool FiltreVide()
        {
            return (CurrentItems.Count == 1 && CurrentItems[0].Group != null && CurrentItems[0].Group.Filters != null && CurrentItems[0].Group.Filters.Count == 1 &&
                CurrentItems[0].Group.Filters[0].Filter != null && string.IsNullOrEmpty(CurrentItems[0].Group.Filters[0].Filter.FilterFieldId));
        }

        /// <summary>
        /// Throws while the module is editing, because the entities are not yet updated. It returns
        /// null both when there are no items and when only the blank seed remains.
        /// </summary>
        public IList<FilterElement> GetExternalFilter
        {
            get
            {
                if (IsEditing)
                {
                    throw new InvalidOperationException("Filtre avancé - Méthode appelée alors que le module est encore en Edit. Entity n'est donc pas à jour");
                }
                else
                {
                    if (CurrentItems.Count != 0)
                    {
                        if (FiltreVide() == false)
                        {
                            List<FilterElement> filters = new List<FilterElement>();
                            foreach (FilterElementView filter in CurrentItems)
                            {
                                filters.Add(filter.Entity);
                            }
                            return filters;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    return null;
                }
            }
        }

        #region IsOtherFiels

        public bool IsOtherFielsVisible
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Returns a deep copy, so callers can change the result without touching the module's
        /// entities.
        /// </summary>
        public IList<FilterElement> UserFilters()
        {
            return Lanlavik.Data.CloneableManager.DeepCopy(this.CurrentEntities);
        }

        public IUIModule ModuleOwner { get; private set; }

        /// <summary>
        /// Handler lookups go to the owner only if it implements IHandlersRepository; otherwise the
        /// result is null.
        /// </summary>
        protected override Lanlavik.ComponentModel.IHandlersRepository ParentHandlersRepository
        {
            get
            {
                return ModuleOwner as Lanlavik.ComponentModel.IHandlersRepository;
            }
        }

        #endregion

        #region Constructeur / Destructeur

        /// <summary>
        /// These Changed events belong to the property descriptors rather than to one view. Any
        /// field, criterion, value, operator or value-list change therefore refreshes
        /// FilterExpression.
        /// </summary>
        public AdvancedFilterModule()
        {
            _allowedFields = new List<FilterField>();
            FilterView.FilterFieldIdProperty.Changed += FilterFieldIdProperty_Changed;
            FilterView.CriterionProperty.Changed += CriterionProperty_Changed;
            FilterView.ValueProperty.Changed += ValueProperty_Changed;
            FilterElementView.OperatorProperty.Changed += OperatorProperty_Changed;
            FilterView.ValueListProperty.ItemsChanged += ValueListProperty_ItemsChanged;
            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        private void ValueListProperty_ItemsChanged(object sender, Lanlavik.Windows.Data.PropertyDescription.PrimitiveItemsChangedEventArgs<EntityKey> e)
        {
            MajFilterExpression();
        }

        /// <summary>
        /// Only the last top-level item is examined, and only when it is a group. A filter counts
        /// as blank when it has no field id, criterion, value or operator. If the group holds a
        /// single blank filter, the whole group is removed. Otherwise only a blank last filter is
        /// removed, and the filter that becomes last has its Operator reset to null. For example,
        /// [A, B, blank] becomes [A, B] with B's operator cleared.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            if (this.CurrentItems.Count != 0)
            {
                FilterElementView lastFilterElem = this.CurrentItems[this.CurrentItems.Count - 1];
                if (lastFilterElem.Group != null)
                {
                    if (lastFilterElem.Group.Filters.Count == 1)
                    {
                        FilterElementView filterElem = lastFilterElem.Group.Filters[0];
                        if (filterElem.Filter != null)
                        {
                            if (string.IsNullOrEmpty(filterElem.Filter.FilterFieldId) && !filterElem.Filter.Criterion.HasValue && filterElem.Filter.Value == null && !filterElem.Operator.HasValue)
                            {
                                this.CurrentItems.Remove(lastFilterElem);
                            }
                        }
                    }
                    else
                    {
                        FilterElementView filterElem = lastFilterElem.Group.Filters[lastFilterElem.Group.Filters.Count - 1];
                        if (filterElem.Filter != null)
                        {
                            if (string.IsNullOrEmpty(filterElem.Filter.FilterFieldId) && !filterElem.Filter.Criterion.HasValue && filterElem.Filter.Value == null && !filterElem.Operator.HasValue)
                            {
                                lastFilterElem.Group.Filters.Remove(filterElem);
                                // The state is included only while the operator is reset.
                                // Excluding it in finally removes it even if BeginEdit or the
                                // assignment throws.
                                States.Include(StateClearOperator);
                                try
                                {
                                    lastFilterElem.Group.Filters[lastFilterElem.Group.Filters.Count - 1].BeginEdit();
                                    lastFilterElem.Group.Filters[lastFilterElem.Group.Filters.Count - 1].Operator = null;
                                }
                                finally
                                {
                                    States.Exclude(StateClearOperator);
                                }

                            }
                        }
                    }
                }
            }
        }
        internal static readonly Lanlavik.State StateClearOperator = new Lanlavik.State("ClearOperator");

        /// <summary>
        /// Copies the current literal text into the view property, so bound displays pick it up.
        /// </summary>
        internal void MajFilterExpression()
        {
            FilterExpression = GetLiteralExpression;
        }

        private void OperatorProperty_Changed(object sender, Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Data.AdvancedFilter.FilterElement, Windows.Controls.AdvancedFilter.FilterElementView, Nullable<Operator>> e)
        {
            MajFilterExpression();
        }

        private void ValueProperty_Changed(object sender, Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Data.AdvancedFilter.Filter, Windows.Controls.AdvancedFilter.FilterView, object> e)
        {
            MajFilterExpression();
        }

        private void CriterionProperty_Changed(object sender, Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Data.AdvancedFilter.Filter, Windows.Controls.AdvancedFilter.FilterView, Nullable<Criterion>> e)
        {
            MajFilterExpression();
        }

        private void FilterFieldIdProperty_Changed(object sender, Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Data.AdvancedFilter.Filter, Windows.Controls.AdvancedFilter.FilterView, string> e)
        {
            MajFilterExpression();
        }
        #endregion

        #region Module description

        public static readonly ObjectDescription<AdvancedFilterModule> Description = new ObjectDescription<AdvancedFilterModule>(ObjectScope.Application);

        #endregion

        #region Proprietees

        #region FilterExpression

        /// <summary>
        /// A view value property that stores the readable filter text shown by the module.
        /// </summary>
        public static readonly ViewValueProperty<ListOfEntities<FilterElement>, AdvancedFilterModule, string>
           FilterExpressionProperty = new ViewValueProperty<ListOfEntities<FilterElement>, AdvancedFilterModule, string>("FilterExpression");

        public string FilterExpression
        {
            get { return GetValue(FilterExpressionProperty); }
            set { SetValue(FilterExpressionProperty, value); }
        }

        /// <summary>
        /// The text is built by the FilterLiteralExpressionAdapter from the current items and the
        /// allowed fields. It is an empty string when either of these is null.
        /// </summary>
        public string GetLiteralExpression
        {
            get
            {
                if (CurrentItems != null && AllowedFields != null)
                {
                    return this.InstanceFor(FilterLiteralExpressionAdapter.Description).GetLiteralExpression(CurrentItems, AllowedFields);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// When items exist, the updating entity's items are cleaned by
        /// AdvancedFilterHelper.CleanFilters and written back into CurrentItems before the base
        /// save logic runs.
        /// </summary>
        protected override bool BeforeSaveExecuted()
        {
            if (this.CurrentItems.Count != 0)
            {
                EntityCollection<FilterElement> currentEntity = UpdatingEntity.CurrentItems;
                Lanlavik.Data.AdvancedFilter.AdvancedFilterHelper.CleanFilters(currentEntity);
                CurrentItems.SetValues(currentEntity, true);
            }

            return base.BeforeSaveExecuted();
        }
    }

}
