/*
 * Provides a WPF control for building an advanced filter as a tree: the top-level Filter list
 * holds group entries, and each group's Filters list holds conditions joined by operators.
 * Commands add or remove conditions and groups, clear the filter and pick extra fields; these
 * commands and property changes on any element, its Filter or its Group call MajFilterExpression,
 * which recomputes the read-only FilterExpression. To see those changes, PropertyChanged and
 * CollectionChanged handlers are attached recursively whenever Filter is assigned, and the tracked
 * elements are kept in _itemsPropertyChanged so they can be detached together. Data objects such
 * as the field provider and the literal-expression adapter come from InstanceFor, which uses the
 * context of the nearest IObjectProviderOwner ancestor or else the control's own ObjectContext.
 * UserFilters gives callers a cleaned deep copy of what was entered.
 */
namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Data.AdvancedFilter;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Windows.Lookups;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Input;
    using Action = System.Action;

    /// <summary>
    /// Control permettant de définir et saisir des requêtes Lanlavik
    /// </summary>
    public partial class AdvancedFilterControl : Lanlavik.Windows.UIControl, IObjectProviderOwner, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// The command fields below are created on the first read of their public property and then
        /// reused for the control's lifetime.
        /// </summary>
        private UIDelegateCommand _deleteFilterElementCommand;

        private UIDelegateCommand _addFilterElementCommand;

        private DelegateCommand _EraseFilterCommand;

        private DelegateCommand _OtherFieldsCommand;

        private UIDelegateCommand _AddGroupCommand;

        private DelegateCommand _deleteNextGroupCommand;

        /// <summary>
        /// Maps each FilterView whose criterion lookup was initialized to that Lookup. It keeps a
        /// FilterView from being subscribed twice, and MyFilterView_PropertyChanged uses it to find
        /// which lookup to focus. An entry is removed after it has been used once.
        /// </summary>
        private Dictionary<FilterView, Lookup> _filterViewEventPropertyChangedRegistered = new Dictionary<FilterView, Lookup>();

        /// <summary>
        /// Every element attached by PlugFilterElementPropertyChanged, nested group members
        /// included, so UnplugListViewOfFilterElementViews can detach them all in one pass without
        /// walking the tree again.
        /// </summary>
        private List<INotifyPropertyChanged> _itemsPropertyChanged = new List<INotifyPropertyChanged>();

        /// <summary>
        /// Fallback context created in the constructor; the IObjectProviderOwner.Context getter
        /// returns it only when no owning module is found among the ancestors.
        /// </summary>
        private ObjectContext _context;

        /// <summary>
        /// Result of the ancestor search in EditableModule; a null result is cached as well.
        /// </summary>
        private IObjectProviderOwner _editableModule = null;

        /// <summary>
        /// Set in a finally block, so the ancestor search runs at most once, even if it throws.
        /// </summary>
        private bool _editableModuleInitialized = false;

        #endregion Fields

        #region DependencyProperties

        /// <summary>
        /// Filters
        /// </summary>
        public static readonly DependencyProperty FilterProperty = DependencyProperty.Register("Filter", typeof(ListView<FilterElementView>), typeof(AdvancedFilterControl), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(Filter_Changed)));

        /// <summary>
        /// Top-level list of filter entries. Assigning it runs OnFilterChanged, which detaches the
        /// old list, adds an empty group to an empty list and attaches the new one.
        /// </summary>
        public ListView<FilterElementView> Filter
        {
            get { return (ListView<FilterElementView>)GetValue(FilterProperty); }
            set { SetValue(FilterProperty, value); }
        }

        /// <summary>
        /// Routes the static dependency-property callback to the instance that owns the property.
        /// </summary>
        private static void Filter_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((AdvancedFilterControl)d).OnFilterChanged(e.OldValue as ListView<FilterElementView>, e.NewValue as ListView<FilterElementView>);
        }

        /// <summary>
        /// Champs auxquels l'utilisateur a droit
        /// </summary>
        public static readonly DependencyProperty AllowedFieldsProperty = DependencyProperty.Register("AllowedFields", typeof(List<FilterField>), typeof(AdvancedFilterControl), new FrameworkPropertyMetadata(AllowedFieldsProperty_Changed));

        public List<FilterField> AllowedFields
        {
            get { return (List<FilterField>)GetValue(AllowedFieldsProperty); }
            set { SetValue(AllowedFieldsProperty, value); }
        }

        /// <summary>
        /// A null assignment leaves the field provider as it was. A non-null list empties the
        /// provider's cache first and then adds the new fields, so fields from a previous list do
        /// not stay selectable.
        /// </summary>
        private static void AllowedFieldsProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                AdvancedFilterControl control = (AdvancedFilterControl)d;
                // [TKLA3-932] il faut forcer le vidage du cache pour être certain que l'on recharge la nouvelle liste
                control.InstanceFor(FilterFieldBusinessDataProvider.DefaultDescription).CacheEmpty();

                // Adding to the list later with List.Add does not come back through this callback,
                // because the property value is still the same instance;
                // OtherFieldsCommandExecuted therefore updates the provider itself.
                control.InstanceFor(FilterFieldBusinessDataProvider.DefaultDescription).AddRange(e.NewValue as List<FilterField>);
            }
        }

        /// <summary>
        /// Retourne l'expression de filtre correspondant au filtre courant
        /// </summary>
        internal static readonly DependencyPropertyKey FilterExpressionPropertyKey = DependencyProperty.RegisterReadOnly("FilterExpression", typeof(string), typeof(AdvancedFilterControl), new PropertyMetadata(null));

        /// <summary>
        /// Public, read-only view of the expression; only MajFilterExpression writes it, through
        /// FilterExpressionPropertyKey.
        /// </summary>
        public static readonly DependencyProperty FilterExpressionProperty = FilterExpressionPropertyKey.DependencyProperty;

        public string FilterExpression
        {
            get { return (string)GetValue(FilterExpressionProperty); }
        }

        /// <summary>
        /// Enable erase button
        /// </summary>
        public static readonly DependencyProperty DisableEraseButtonProperty = DependencyProperty.Register("EnableEraseButton", typeof(bool), typeof(AdvancedFilterControl), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Backed by DisableEraseButtonProperty, which is registered under the name
        /// "EnableEraseButton" with a default of true. PropertyChanged is raised only when this CLR
        /// setter is used; SetValue calls and bindings do not go through it.
        /// </summary>
        public bool EnableEraseButton
        {
            get { return (bool)GetValue(DisableEraseButtonProperty); }
            set
            {
                SetValue(DisableEraseButtonProperty, value);
                RaisePropertyChanged("EnableEraseButton");
            }
        }

        /// <summary>
        /// Activation des multigroupes
        /// </summary>
        public static readonly DependencyProperty EnableMultiGroupsProperty = DependencyProperty.Register("EnableMultiGroups", typeof(bool), typeof(AdvancedFilterControl), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Active/désactive les multigroupes
        /// </summary>
        public bool EnableMultiGroups
        {
            get { return (bool)GetValue(EnableMultiGroupsProperty); }
            set
            {
                SetValue(EnableMultiGroupsProperty, value);
                RaisePropertyChanged("EnableMultiGroups");
            }
        }

        /// <summary>
        /// Permet de personnaliser la boite permettant de choisir un champ qui n'est pas dans la liste
        /// </summary>
        public static readonly DependencyProperty OtherFieldsChoiceProperty = DependencyProperty.Register("OtherFieldsChoice", typeof(Lanlavik.Windows.Data.AdvancedFilter.OtherFieldsChoice), typeof(AdvancedFilterControl), new FrameworkPropertyMetadata());

        /// <summary>
        /// Permet de personnaliser la boite permettant de choisir un champ qui n'est pas dans la liste
        /// </summary>
        public Lanlavik.Windows.Data.AdvancedFilter.OtherFieldsChoice OtherFieldsChoice
        {
            get { return (Lanlavik.Windows.Data.AdvancedFilter.OtherFieldsChoice)GetValue(OtherFieldsChoiceProperty); }
            set
            {
                SetValue(OtherFieldsChoiceProperty, value);
                RaisePropertyChanged("OtherFieldsChoice");
            }
        }

        /// <summary>
        /// Permet d'afficher/cacher "Autres champs..." dans la liste
        /// </summary>
        public static readonly DependencyProperty IsOtherFieldsVisibleProperty = DependencyProperty.Register("IsOtherFieldsVisible", typeof(bool), typeof(AdvancedFilterControl), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Affiche/cache "Autres champs..." dans la liste
        /// </summary>
        public bool IsOtherFieldsVisible
        {
            get { return (bool)GetValue(IsOtherFieldsVisibleProperty); }
            set
            {
                SetValue(IsOtherFieldsVisibleProperty, value);
                RaisePropertyChanged("IsOtherFieldsVisible");
            }
        }

        /// <summary>
        /// Permet d'indiquer si le tri du "FilterField" doit être pris en compte. Par défaut cette valeur est "true" pour prendre en compte le tri.
        /// </summary>
        public static readonly DependencyProperty UseDefaultSortingOnFilterFieldsProperty = DependencyProperty.Register("UseDefaultSortingOnFilterFields", typeof(bool), typeof(AdvancedFilterControl), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Indique si le tri du "FilterField" doit être pris en compte
        /// </summary>
        public bool UseDefaultSortingOnFilterFields
        {
            get { return (bool)GetValue(UseDefaultSortingOnFilterFieldsProperty); }
            set
            {
                SetValue(UseDefaultSortingOnFilterFieldsProperty, value);
                RaisePropertyChanged("UseDefaultSortingOnFilterFields");
            }
        }

        #endregion DependencyProperties

        #region Constructors

        /// <summary>
        /// InitializeComponent runs first so the XAML elements exist. The fallback context is then
        /// bound to this control.
        /// </summary>
        public AdvancedFilterControl()
        {
            InitializeComponent();
            _context = new ObjectContext(this);
        }

        #endregion Constructors

        #region ICommand

        /// <summary>
        /// Gets the DeleteFilerElementCommand
        /// </summary>
        public UIDelegateCommand DeleteFilterElementCommand
        {
            get
            {
                if (_deleteFilterElementCommand == null)
                {
                    _deleteFilterElementCommand = new UIDelegateCommand("DeleteFilterElementCommand", typeof(AdvancedFilterControl), DeleteFilterCommand_Execute, DeleteFilterCommand_CanExecute);
                }

                return _deleteFilterElementCommand;
            }
        }

        /// <summary>
        /// Method to invoke when the Command DeleteFilterElementCommand is executed.
        /// </summary>
        private void DeleteFilterCommand_Execute(object parameter)
        {
            // A parameter that is not a FilterElementView becomes null, and RemoveElementFilter
            // then only recomputes the expression.
            RemoveElementFilter(parameter as FilterElementView);
        }

        /// <summary>
        /// Method to invoke when the Command DeleteFilterElementCommand has to determine if it can be executed.
        /// </summary>
        private bool DeleteFilterCommand_CanExecute(object parameter)
        {
            return IsRemovable(parameter as FilterElementView);
        }

        /// <summary>
        /// Supprime un élément de filtre
        /// </summary>
        /// <param name="filterElementView">FilterElementView : à supprimer</param>
        private void RemoveElementFilter(FilterElementView filterElementView)
        {
            // Only conditions inside a group are removed here; when the element's owner is the
            // top-level Filter nothing is removed, because top-level entries are removed with
            // DeleteNextGroupCommand.
            if (filterElementView != null)
            {
                ListView<FilterElementView> owner = filterElementView.Owner as ListView<FilterElementView>;
                if (owner != Filter)
                {
                    // A condition in the middle is simply removed. Removing the last one makes the
                    // previous condition the last, so the group's underlying filter list is passed
                    // through RemoveUnnecessaryOperators and loaded back into owner with
                    // SetValues, so the view shows that processed list.
                    if (filterElementView != owner[owner.Count - 1])
                    {
                        owner.Remove(filterElementView);
                    }
                    else
                    {
                        owner.Remove(filterElementView);
                        // The group entity is reached through owner.Owner. When that is not an
                        // EditableAdapterBase<FilterGroup>, the element is removed but nothing is
                        // reloaded.
                        EditableAdapterBase<FilterGroup> adapter = owner.Owner as EditableAdapterBase<FilterGroup>;

                        if (adapter != null)
                        {
                            List<FilterElement> filter = adapter.UpdatingEntity.Filters;
                            AdvancedFilterHelper.RemoveUnnecessaryOperators(filter);
                            owner.SetValues(filter, true);
                        }
                    }

                    // A group is never left empty. After its last condition goes, a blank
                    // condition is added so the group still shows a row to edit.
                    if (owner.Count == 0)
                    {
                        owner.AddEntity(new FilterElement()
                        {
                            Filter = AdvancedFilterHelper.CreateFilter()
                        });
                    }
                }
            }

            // Runs even when nothing was removed, so FilterExpression always matches the tree
            // after the command.
            MajFilterExpression();
        }

        /// <summary>
        /// Indique si un élément de filtre peut être supprimé
        /// </summary>
        /// <param name="filterElementView">FilterElementView</param>
        /// <returns>bool :vrai si l'élément est supprimable</returns>
        private bool IsRemovable(FilterElementView filterElementView)
        {
            // Example: the entry at index 0 of the top-level Filter gives false. Any later
            // top-level entry, or any condition inside a group, even the first, gives true. A null
            // element or one with no ListView owner gives false.
            bool result = false;

            if (filterElementView != null)
            {
                ListView<FilterElementView> owner = filterElementView.Owner as ListView<FilterElementView>;
                if (owner != null)
                {
                    int index = owner.IndexOf(filterElementView);
                    if (index == 0 && owner == Filter)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the AddFilterElementCommand.
        /// </summary>
        public UIDelegateCommand AddFilterElementCommand
        {
            get
            {
                if (_addFilterElementCommand == null)
                {
                    _addFilterElementCommand = new UIDelegateCommand("AddFilterElementCommand", typeof(AdvancedFilterControl), AddFilterElementCommand_Execute, AddFilterElementCommand_CanExecute);
                }

                return _addFilterElementCommand;
            }
        }

        /// <summary>
        /// Method to invoke when the Command AddFilterElementCommand is executed.
        /// </summary>
        private void AddFilterElementCommand_Execute(object parameter)
        {
            FilterElementView FilterElementView = parameter as FilterElementView;
            if (FilterElementView != null)
            {
                ListView<FilterElementView> owner = FilterElementView.Owner as ListView<FilterElementView>;
                if (owner != null)
                {
                    // BeginEdit is called before Operator is changed so the change goes through
                    // the element's edit cycle. And then joins this element to the blank condition
                    // appended next; the new condition always goes at the end of owner, not right
                    // after the clicked element.
                    FilterElementView.BeginEdit();
                    FilterElementView.Operator = Operator.And;
                    owner.AddEntity(new FilterElement()
                    {
                        Filter = AdvancedFilterHelper.CreateFilter()
                    });
                }
            }
        }

        /// <summary>
        /// Method to invoke when the Command AddFilterElementCommand has to determine if it can be executed.
        /// </summary>
        private bool AddFilterElementCommand_CanExecute(object parameter)
        {
            // Adding is allowed only from a valid element, so a condition cannot be chained after
            // one that is still incomplete.
            bool result = false;
            FilterElementView FilterElementView = parameter as FilterElementView;
            if (FilterElementView != null && FilterElementView.IsValid())
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Gets the EraseFilterCommand.
        /// </summary>
        public DelegateCommand EraseFilterCommand
        {
            get
            {
                if (_EraseFilterCommand == null)
                {
                    _EraseFilterCommand = new DelegateCommand("EraseFilterCommand", typeof(AdvancedFilterControl), EraseFilterCommand_Execute);
                }

                return _EraseFilterCommand;
            }
        }

        /// <summary>
        /// Method to invoke when the Command EraseFilterCommand is executed.
        /// </summary>
        private void EraseFilterCommand_Execute(object parameter)
        {
            // Leaves exactly one empty group, the same shape OnFilterChanged gives an empty list,
            // so the top-level list is never empty after erasing.
            Filter.Clear();
            Filter.AddEntity(AdvancedFilterHelper.GenerateEmptyGroup());

            MajFilterExpression();
        }

        /// <summary>
        /// Gets the OtherFieldsCommand.
        /// </summary>
        public DelegateCommand OtherFieldsCommand
        {
            get
            {
                if (_OtherFieldsCommand == null)
                {
                    _OtherFieldsCommand = new DelegateCommand("OtherFieldsCommand", typeof(AdvancedFilterControl), OtherFieldsCommandExecuted);
                }

                return _OtherFieldsCommand;
            }
        }

        /// <summary>
        /// Method to invoke when the Command OtherFieldsCommand is executed.
        /// </summary>
        private void OtherFieldsCommandExecuted(object parameter)
        {
            // Two ways to pick a field. A caller-supplied OtherFieldsChoice delegate is used when
            // one is set; otherwise the control opens the field lookup dialog itself.
            if (OtherFieldsChoice != null)
            {
                // ********* We allow the module that use the control to define it own lookup to give the user the choice *********
                BusinessResult<FilterField> brFilterField = OtherFieldsChoice();

                // A failed or empty result ends the command with nothing changed.
                if (brFilterField.IsSuccess && brFilterField.Value != null)
                {
                    // Field ids are compared with ordinal, case-sensitive equality, so a field
                    // already in AllowedFields is not added a second time.
                    if (AllowedFields.Find(af => string.Equals(af.Id, brFilterField.Value.Id, StringComparison.Ordinal)) == null)
                    {
                        AllowedFields.Add(brFilterField.Value);
                    }

                    // The parameter is expected to be the lookup that triggered the command.
                    // Without it the new field reaches AllowedFields but is neither registered
                    // with the provider nor selected.
                    Lookup lookup = parameter as Lookup;
                    if (lookup != null)
                    {
                        // To launch a raise of PropertyChanged
                        FilterElementView element = (lookup.DataContext as FilterElementView);
                        if (element != null && element.Filter != null)
                            element.Filter.BeginEdit();

                        // AllowedFields.Add above does not reach the provider (see
                        // AllowedFieldsProperty_Changed), so the field is added to the provider
                        // here unless it already knows that id.
                        FilterField filterField = this.InstanceFor(FilterFieldBusinessDataProvider.DefaultDescription).GetFilterFieldFromId(brFilterField.Value.Id);
                        if (filterField == null)
                        {
                            this.InstanceFor(FilterFieldBusinessDataProvider.DefaultDescription).AddRange(new List<FilterField>() { brFilterField.Value });
                        }

                        // After SelectedKey is set, the binding source is updated explicitly, so
                        // the FilterView gets the new field id before the lookup is closed.
                        lookup.SelectedKey = brFilterField.Value.Id;
                        BindingExpression be = BindingOperations.GetBindingExpression(lookup, Lookup.SelectedKeyProperty);
                        be.UpdateSource();
                        Lookup.CloseLookupCommand.Execute(lookup);
                    }
                }
            }
            else
            {
                // ********* The choice to let the user select it own field is not present => we open the FilterFieldLookupUI with all the existing fields *********
                LookupHelper helper = LookupHelper.CreateHelper(this);
                // Opens a single-selection lookup of kind "AdvancedFilter.FilterFields"; the same
                // kind id selects the module whose Initialize event is subscribed on the next
                // line.
                helper.KindId = "AdvancedFilter.FilterFields";
                helper.IsMultiSelection = false;

                // The handler is attached to the event set for this helper, so the dialog receives
                // the control's sorting option when it initializes.
                FilterFieldsLookupModule.LookupEvents[helper].Initialize += new EventHandler<InitializeLookupModuleEventArgs<FilterFieldsLookupParams>>(FilterFieldLookup_InitializeModal);

                if (helper.ShowDialog() == DialogResult.OK)
                {
                    Lookup lookup = parameter as Lookup;
                    if (lookup != null)
                    {
                        // To launch a raise of PropertyChanged
                        FilterElementView element = (lookup.DataContext as FilterElementView);
                        if (element != null && element.Filter != null)
                            element.Filter.BeginEdit();

                        // When the dialog returns OK with no selection, SelectedKey stays as it
                        // was, but the binding is still pushed and the lookup is closed.
                        if (helper.SelectedKeys.Count > 0)
                        {
                            lookup.SelectedKey = helper.SelectedKeys[0];
                        }

                        BindingExpression be = BindingOperations.GetBindingExpression(lookup, Lookup.SelectedKeyProperty);
                        be.UpdateSource();
                        Lookup.CloseLookupCommand.Execute(lookup);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the combo initializer, only the sorting flag is passed; AllowedFields is not
        /// restricted here.
        /// </summary>
        private void FilterFieldLookup_InitializeModal(object sender, InitializeLookupModuleEventArgs<FilterFieldsLookupParams> e)
        {
            e.Params.UseDefaultSortingOnFilterFields = UseDefaultSortingOnFilterFields;
        }


        /// <summary>
        /// Gets the AddGroupCommand.
        /// </summary>
        public UIDelegateCommand AddGroupCommand
        {
            get
            {
                if (_AddGroupCommand == null)
                {
                    _AddGroupCommand = new UIDelegateCommand("AddGroupCommand", typeof(AdvancedFilterControl), AddGroupCommand_Execute, AddGroupCommand_CanExecute);
                }

                return _AddGroupCommand;
            }
        }

        /// <summary>
        /// Method to invoke when the Command AddGroupCommand is executed.
        /// </summary>
        private void AddGroupCommand_Execute(object parameter)
        {
            // The last entry is captured before the new group is appended, so it is the group that
            // was last until now. Its operator becomes Or, which joins it to the new empty group.
            // RaiseGroupBlocRightType then refreshes its group display.
            FilterElementView FilterElementLast = Filter[Filter.Count - 1];
            Filter.AddEntity(AdvancedFilterHelper.GenerateEmptyGroup());
            FilterElementLast.BeginEdit();
            FilterElementLast.Operator = Operator.Or;
            FilterElementLast.RaiseGroupBlocRightType();
        }

        /// <summary>
        /// Method to invoke when the Command AddGroupCommand has to determine if it can be executed.
        /// </summary>
        private bool AddGroupCommand_CanExecute(object parameter)
        {
            // Starts as true, so a null Filter allows the command. Because && binds tighter than
            // ||, the test reads: no Group, or no Group.Filters, or a Group that is not valid.
            // Example: if the last group fails IsGroupValid, no new group can be added after it.
            bool result = true;

            if (Filter != null)
            {
                if (Filter.Count > 0)
                {
                    var lastFilterElement = Filter[Filter.Count - 1];

                    if (lastFilterElement.Group == null || lastFilterElement.Group.Filters == null ||
                        lastFilterElement.Group != null && !lastFilterElement.IsGroupValid())
                    {
                        result = false;
                    }
                }
                else
                {
                    // An empty top-level list has no last group to link from, so adding a group is
                    // refused.
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the DeleteNextGroupCommand.
        /// </summary>
        public DelegateCommand DeleteNextGroupCommand
        {
            get
            {
                if (_deleteNextGroupCommand == null)
                {
                    _deleteNextGroupCommand = new DelegateCommand("DeleteNextGroupCommand", typeof(AdvancedFilterControl), DeleteNextGroupCommand_Execute);
                }

                return _deleteNextGroupCommand;
            }
        }

        /// <summary>
        /// Method to invoke when the Command DeleteNextGroupCommand is executed.
        /// </summary>
        private void DeleteNextGroupCommand_Execute(object parameter)
        {
            // Removes the entry that follows the given one, not the given one. Example: with
            // groups [G0, G1, G2] and G0 as parameter, G1 is removed, leaving [G0, G2]. For the
            // last entry nothing is removed, but the display and the expression are still
            // refreshed.
            FilterElementView FilterElementView = parameter as FilterElementView;
            if (FilterElementView != null)
            {
                ListView<FilterElementView> owner = FilterElementView.Owner as ListView<FilterElementView>;
                if (owner != null)
                {
                    int index = owner.IndexOf(FilterElementView);
                    if (index < owner.Count - 1)
                    {
                        owner.RemoveAt(index + 1);
                    }
                }
                FilterElementView.RaiseGroupBlocRightType();
                MajFilterExpression();
            }
        }

        #endregion ICommand

        /// <summary>
        /// Each loaded field combo gets its own Initialize subscription, so it receives this
        /// control's field list and options. BringIntoView scrolls the newly shown row into view.
        /// </summary>
        private void FilterFieldLookup_Loaded(object sender, RoutedEventArgs e)
        {
            Lookup lookup = sender as Lookup;
            if (lookup != null)
            {
                FilterFieldsLookupModule.LookupEvents[sender as Lookup].Initialize += new EventHandler<InitializeLookupModuleEventArgs<FilterFieldsLookupParams>>(FilterFieldLookup_InitializeCombo);
                lookup.BringIntoView();
            }
        }

        /// <summary>
        /// The combo lists only fields marked IsComboField. The remaining allowed fields stay
        /// reachable through the "other fields" entry when IsOtherFieldsVisible is true.
        /// </summary>
        private void FilterFieldLookup_InitializeCombo(object sender, InitializeLookupModuleEventArgs<FilterFieldsLookupParams> e)
        {
            // On filtre les champs sélectionnables pour n'en afficher que certains
            IEnumerable<FilterField> comboFields = AllowedFields.Where(fields => fields.IsComboField);

            e.Params.AllowedFields = new List<FilterField>(comboFields);
            e.Params.IsOtherFieldsVisible = IsOtherFieldsVisible;
            e.Params.UseDefaultSortingOnFilterFields = UseDefaultSortingOnFilterFields;
        }

        /// <summary>
        /// Loaded method for CriterionLookup
        /// </summary>
        private void CriterionLookup_Loaded(object sender, RoutedEventArgs e)
        {
            // Each loaded criterion lookup is given CriterionLookup_Initialize, which restricts
            // its criteria to those of the current field.
            CriterionLookupModule.LookupEvents[sender as Lookup].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CriterionLookupParams>>(CriterionLookup_Initialize);
        }

        /// <summary>
        /// The sender is the FilterView being edited. A null field id is looked up as an empty
        /// string. When no field matches, AllowedCriteria is left unchanged.
        /// </summary>
        private void CriterionLookup_Initialize(object sender, InitializeLookupModuleEventArgs<CriterionLookupParams> e)
        {
            FilterView filterView = sender as FilterView;
            if (filterView != null)
            {
                FilterField filterField = this.InstanceFor(FilterFieldBusinessDataProvider.DefaultDescription).GetFilterFieldFromId(filterView.FilterFieldId ?? string.Empty);
                if (filterField != null)
                {
                    // ListCriteria are filtered according to FilterField
                    e.Params.AllowedCriteria = FilterFieldHelper.GetAllowedCriteria(filterField);
                }

                // The Lookup is reached through the event's LookupManagerBase. A FilterView is
                // subscribed only once, and only when a lookup is known, so
                // MyFilterView_PropertyChanged always has a lookup to move focus to.
                LookupManagerBase lm = e.EventProvider as LookupManagerBase;
                if (lm != null)
                {
                    Lookup lookup = lm.Control as Lookup;
                    if (!_filterViewEventPropertyChangedRegistered.ContainsKey(filterView) && lookup != null)
                    {
                        filterView.PropertyChanged += new PropertyChangedEventHandler(MyFilterView_PropertyChanged);
                        // Save couple to un plug
                        _filterViewEventPropertyChangedRegistered.Add(filterView, lookup);
                    }
                }
            }
        }

        /// <summary>
        /// Used once per FilterView. When CriterionRightType becomes Update, focus is moved to the
        /// stored lookup and the handler detaches itself and removes the entry; other property
        /// changes and other right values leave the subscription in place.
        /// </summary>
        void MyFilterView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CriterionRightType")
            {
                FilterView filterView = sender as FilterView;
                if (filterView != null && filterView.CriterionRightType == RightType.Update)
                {
                    if (_filterViewEventPropertyChangedRegistered.ContainsKey(filterView))
                    {
                        Lookup lookup = _filterViewEventPropertyChangedRegistered[filterView];
                        if (lookup != null)
                        {
                            // Focus is queued at Loaded priority rather than set right away, so it
                            // runs after the pending layout and loading work is done.
                            lookup.Dispatcher.BeginInvoke(FocusAction, System.Windows.Threading.DispatcherPriority.Loaded, lookup);
                        }
                        filterView.PropertyChanged -= MyFilterView_PropertyChanged;
                        _filterViewEventPropertyChangedRegistered.Remove(filterView);
                    }
                }
            }
        }

        /// <summary>
        /// One shared static delegate, used with Dispatcher.BeginInvoke, that focuses its argument
        /// and ignores null.
        /// </summary>
        static readonly Action<IInputElement> FocusAction = t =>
            {
                if (t != null)
                    t.Focus();
            };

        #region Public method

        /// <summary>
        /// Renvoi les filtres saisis par l'utilisateur sous forme d'une liste de FilterElement
        /// </summary>
        /// <returns>IList(Of FilterElement)</returns>
        public IList<FilterElement> UserFilters()
        {
            // A deep copy is taken so that CleanFilters cannot change the entities the control is
            // editing. The caller gets an independent list.
            IList<FilterElement> list = CloneableManager.DeepCopy<IList<FilterElement>>(Filter.Entity as IList<FilterElement>);
            AdvancedFilterHelper.CleanFilters(list);
            return list;
        }

        #endregion Public method

        #region Private method

        /// <summary>
        /// Gestion de l'évolution du filtre
        /// </summary>
        private void OnFilterChanged(ListView<FilterElementView> oldFilters, ListView<FilterElementView> newFilters)
        {
            // The old list is detached before the new one is attached. An empty new list gets one
            // empty group before its handlers are attached, so that group is attached by the loop.
            // A null new list leaves nothing attached, and FilterExpression becomes empty.
            if (oldFilters != null)
            {
                UnplugListViewOfFilterElementViews((object)oldFilters);
            }

            if (newFilters != null)
            {
                if (newFilters.Count == 0)
                {
                    newFilters.AddEntity(AdvancedFilterHelper.GenerateEmptyGroup());
                }
                PlugListViewOfFilterElementViews((object)newFilters);
            }
        }

        /// <summary>
        /// Each top-level element is attached recursively before the list's own CollectionChanged
        /// handler, then the expression is recomputed for the new content.
        /// </summary>
        private void PlugListViewOfFilterElementViews(object newValue)
        {
            if (newValue != null)
            {
                foreach (FilterElementView item in (ListView<FilterElementView>)newValue)
                {
                    PlugFilterElementPropertyChanged(item);
                }
                ((ListView<FilterElementView>)newValue).CollectionChanged += FilterElements_CollectionChanged;
            }
            MajFilterExpression();
        }

        /// <summary>
        /// Detaches every tracked element, whichever list it came from, and empties the tracking
        /// list; then the top-level CollectionChanged handler is removed. The recompute reflects
        /// the current Filter value.
        /// </summary>
        private void UnplugListViewOfFilterElementViews(object oldValue)
        {
            foreach (var item in _itemsPropertyChanged)
            {
                item.PropertyChanged -= OnFilterElementOrFilterElementChildPropertyChanged;
            }
            _itemsPropertyChanged.Clear();

            if (oldValue != null)
            {
                ((ListView<FilterElementView>)oldValue).CollectionChanged -= FilterElements_CollectionChanged;
            }

            MajFilterExpression();
        }

        /// <summary>
        /// This handler serves both the top-level list and every group's Filters list. Add, Remove
        /// and Replace attach or detach only the affected items. A Reset from any of these lists
        /// rebuilds the subscriptions for the whole top-level Filter. Move is not handled, since
        /// reordering needs no change of subscription.
        /// </summary>
        private void FilterElements_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    {
                        foreach (INotifyPropertyChanged item in e.NewItems)
                        {
                            PlugFilterElementPropertyChanged(item);
                        }
                        break;
                    }
                case NotifyCollectionChangedAction.Remove:
                    {
                        foreach (INotifyPropertyChanged item in e.OldItems)
                        {
                            UnPlugFilterElementPropertyChanged(item);
                        }
                        break;
                    }
                case NotifyCollectionChangedAction.Replace:
                    {
                        foreach (INotifyPropertyChanged item in e.OldItems)
                        {
                            UnPlugFilterElementPropertyChanged(item);
                        }
                        foreach (INotifyPropertyChanged item in e.NewItems)
                        {
                            PlugFilterElementPropertyChanged(item);
                        }
                        break;
                    }
                case NotifyCollectionChangedAction.Reset:
                    {
                        UnplugListViewOfFilterElementViews(Filter);
                        PlugListViewOfFilterElementViews(Filter);
                        break;
                    }
            }
        }

        /// <summary>
        /// The item is cast to FilterElementView and its Filter and Group are read directly. A
        /// Filter child gets the same property handler and refreshes the add-condition button. A
        /// Group child is walked recursively through its Filters list. The element is recorded only
        /// after its children are attached.
        /// </summary>
        private void PlugFilterElementPropertyChanged(INotifyPropertyChanged item)
        {
            item.PropertyChanged += OnFilterElementOrFilterElementChildPropertyChanged;

            FilterElementView feview = item as FilterElementView;
            if ((feview as FilterElementView).Filter != null)
            {
                PlugFilterPropertyChanged((feview as FilterElementView).Filter);
                feview.RaiseAddNewFilterElementVisibility();
            }
            if ((feview as FilterElementView).Group != null)
            {
                PlugGroupPropertyChanged((feview as FilterElementView).Group);
            }

            _itemsPropertyChanged.Add(item);
        }

        private void PlugFilterPropertyChanged(INotifyPropertyChanged item)
        {
            item.PropertyChanged += OnFilterElementOrFilterElementChildPropertyChanged;
        }

        /// <summary>
        /// Watches the group's list for added or removed conditions and attaches each condition
        /// already in it, recursing through PlugFilterElementPropertyChanged.
        /// </summary>
        private void PlugGroupPropertyChanged(INotifyPropertyChanged item)
        {
            (item as FilterGroupView).Filters.CollectionChanged += FilterElements_CollectionChanged;
            foreach (FilterElementView feChild in (item as FilterGroupView).Filters)
            {
                PlugFilterElementPropertyChanged(feChild);
            }
        }

        private void UnPlugFilterPropertyChanged(INotifyPropertyChanged item)
        {
            item.PropertyChanged -= OnFilterElementOrFilterElementChildPropertyChanged;
        }

        private void UnPlugGroupPropertyChanged(INotifyPropertyChanged item)
        {
            (item as FilterGroupView).Filters.CollectionChanged -= FilterElements_CollectionChanged;
            foreach (FilterElementView feChild in (item as FilterGroupView).Filters)
            {
                UnPlugFilterElementPropertyChanged(feChild);
            }
        }

        /// <summary>
        /// Mirrors PlugFilterElementPropertyChanged: detaches the element, its Filter and,
        /// recursively, its group's list and members, then drops it from the tracking list.
        /// </summary>
        private void UnPlugFilterElementPropertyChanged(INotifyPropertyChanged item)
        {
            item.PropertyChanged -= OnFilterElementOrFilterElementChildPropertyChanged;

            FilterElementView feview = item as FilterElementView;
            if ((feview as FilterElementView).Filter != null)
            {
                UnPlugFilterPropertyChanged((feview as FilterElementView).Filter);
            }
            if ((feview as FilterElementView).Group != null)
            {
                UnPlugGroupPropertyChanged((feview as FilterElementView).Group);
            }

            _itemsPropertyChanged.Remove(item);
        }

        /// <summary>
        /// Changes to the values that make up the expression only trigger a recompute. A change of
        /// Filter or Group replaces an element's child object, so the existing subscriptions point
        /// at the old child. Everything is detached at once and reattached later at Loaded
        /// priority, after the new child is in place.
        /// </summary>
        private void OnFilterElementOrFilterElementChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Operator":
                case "FilterFieldId":
                case "Criterion":
                case "Value":
                case "ValueList":
                case "ToBeDefined":
                    {
                        MajFilterExpression();
                        break;
                    }
                case "Filter":
                case "Group":
                    {
                        UnplugListViewOfFilterElementViews(Filter);
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // Filter is read again at that later point, since it may have been set
                            // to null in the meantime.
                            if (Filter != null)
                            {
                                PlugListViewOfFilterElementViews(Filter);
                            }
                        }), System.Windows.Threading.DispatcherPriority.Loaded);
                        break;
                    }
            }
        }

        /// <summary>
        /// The read-only property can be written only through its key, which this method holds.
        /// </summary>
        private void MajFilterExpression()
        {
            SetValue(FilterExpressionPropertyKey, GetLiteralExpression);
        }

        public string GetLiteralExpression
        {
            // Returns an empty string until both Filter and AllowedFields are set; otherwise the
            // adapter builds the text from the tree and the allowed fields.
            get { return (Filter != null && AllowedFields != null) ? this.InstanceFor(FilterLiteralExpressionAdapter.Description).GetLiteralExpression(Filter, AllowedFields) : string.Empty; }
        }

        #endregion Private method

        #region Callback des classes de controles

        /// <summary>
        /// Walks up from the logical Parent and stops at the first IObjectProviderOwner. An owned
        /// editable object moves to its Owner. A FrameworkElement moves to its DataContext when one
        /// is set, otherwise to its Parent. Anything else ends the search. The result is computed
        /// once, so a control with no parent at its first use keeps the fallback context
        /// afterwards.
        /// </summary>
        private IObjectProviderOwner EditableModule
        {
            get
            {
                if (_editableModuleInitialized == false)
                {
                    try
                    {
                        object parent = base.Parent;
                        while (parent != null)
                        {
                            _editableModule = parent as IObjectProviderOwner;
                            if (_editableModule != null)
                                break;

                            if (parent is OwnedEditableObjectBase)
                                parent = (parent as OwnedEditableObjectBase).Owner;
                            else if (parent is FrameworkElement)
                            {
                                if ((parent as FrameworkElement).DataContext == null)
                                    parent = (parent as FrameworkElement).Parent;
                                else
                                    parent = (parent as FrameworkElement).DataContext;
                            }
                            else
                                break;
                        }
                    }
                    finally
                    {
                        _editableModuleInitialized = true;
                    }
                }
                return _editableModule;
            }
        }

        /// <summary>
        /// Returns the context of the owning module when one was found, so objects are resolved
        /// there; otherwise the control's own context.
        /// </summary>
        ObjectContext IObjectProviderOwner.Context
        {
            get
            {
                if (this.EditableModule == null)
                    return _context;
                else
                    return EditableModule.Context;
            }
        }

        protected ObjectContext Context
        {
            get { return ((IObjectProviderOwner)this).Context; }
        }

        /// <summary>
        /// Permet d'obtenir une instance de l'objet décrit dont on a créé la description.
        /// </summary>
        /// <typeparam name="TDescriptableObject">Type de l'objet décrit</typeparam>
        /// <param name="description">Description de l'objet décrit à instancier</param>
        /// <returns>Une instance d'objet décrit correspondant à la description envoyée</returns>
        /// <remarks>Si l'objet n'a pas encore été instancié, il est créé a ce moment là. Dans le cas d'un singleton, l'objet est également créé.</remarks>
        public TDescriptableObject InstanceFor<TDescriptableObject>(IObjectDescription<TDescriptableObject> description) where TDescriptableObject : class
        {
            // The field provider and the literal-expression adapter come through here, from
            // whichever context IObjectProviderOwner.Context chooses.
            return ((IObjectProviderOwner)this).Context.InstanceFor(description);
        }

        /// <summary>
        /// Indique pour une claasse de descriptor ayant un sens l'équivalent suivant son application
        /// </summary>
        /// <param name="refDescription">Description de l'objet à transposer</param>
        /// <param name="bindedDescription">Description de l'objet ayant l'équivalent</param>
        public void TranslateFor(IObjectDescription refDescription, IObjectDescription bindedDescription)
        {
            ((IObjectProviderOwner)this).Context.TranslateFor(refDescription, bindedDescription);
        }

        #endregion Callback des classes de controles

        #region Indicator Edition

        /// <summary>
        /// Raised only by the CLR setters of the option properties through RaisePropertyChanged,
        /// not by dependency-property changes in general.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when there are no subscribers.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Indicator Edition
    }
}
