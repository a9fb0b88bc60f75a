/*
 * Drives a checklist filter: SetDataList fills DataList with FilterParamElement rows, one per
 * distinct display text, carrying over each value's previous selection, and GetFilterPredicate
 * turns the selected rows into a test on the property at Path. A collection view over DataList
 * hides rows that do not contain SearchText and also writes their IsSelected. Each row added to
 * DataList is watched so that an IsSelected change recomputes the tri-state SelectAll flag, and
 * the select-all command pushes SelectAll back onto every row. OnShow saves the selections by
 * element Id, and OnClose restores them, resets them to all selected, or keeps them depending on
 * the dialog result.
 */
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Data.Expressions;
using Lanlavik.Windows.Input;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Linq;

namespace Lanlavik.Windows.Controls
{
    public class ListFilterParam : FilterParamBase
    {
        /// <summary>
        /// Hooks the search filter into the view and watches DataList so that rows added later get
        /// their IsSelected listener.
        /// </summary>
        public ListFilterParam()
        {
            DataListCollectionView.Filter = SearchFilter;
            DataList.CollectionChanged += DataList_CollectionChanged;
        }

        /// <summary>
        /// Saisie utilisateur dans la zone de recherche
        /// </summary>
        public string SearchText
        {
            get
            {
                return (string)GetValue(SearchTextProperty);
            }
            set
            {
                SetValue(SearchTextProperty, value);
            }
        }

        /// <summary>
        /// Defaults to an empty string; each change refreshes the view, which reruns SearchFilter
        /// on every row.
        /// </summary>
        public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register("SearchText", typeof(string), typeof(ListFilterParam), new PropertyMetadata("", OnSearchTextPropertyChanged));

        static void OnSearchTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ListFilterParam listFilterParam = (ListFilterParam)d;
            listFilterParam.DataListCollectionView.Refresh();
        }

        /// <summary>
        /// Subscribes rows as they are added and unsubscribes rows as they are removed; for a
        /// Replace both happen, new rows first. A Reset touches no handlers.
        /// </summary>
        private void DataList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (object item in e.NewItems)
                    {
                        FilterParamElement fpe = item as FilterParamElement;
                        if (fpe != null)
                        {
                            fpe.PropertyChanged += Fpe_PropertyChanged;
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (object item in e.OldItems)
                    {
                        FilterParamElement fpe = item as FilterParamElement;
                        if (fpe != null)
                        {
                            fpe.PropertyChanged -= Fpe_PropertyChanged;
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    foreach (object item in e.NewItems)
                    {
                        FilterParamElement fpe = item as FilterParamElement;
                        if (fpe != null)
                        {
                            fpe.PropertyChanged += Fpe_PropertyChanged;
                        }
                    }
                    foreach (object item in e.OldItems)
                    {
                        FilterParamElement fpe = item as FilterParamElement;
                        if (fpe != null)
                        {
                            fpe.PropertyChanged -= Fpe_PropertyChanged;
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    break;
            }


        }
        /// <summary>
        /// Only IsSelected changes matter here; other property changes leave SelectAll as it is.
        /// </summary>
        private void Fpe_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSelected")
            {
                CheckSelectAllStatus();
            }
        }

        private bool _shouldCheckselectAllStatus = true;
        /// <summary>
        /// Turning this back on recomputes SelectAll once, so a bulk change made while it was off
        /// still ends with a matching flag.
        /// </summary>
        private bool ShouldCheckselectAllStatus
        {
            get { return _shouldCheckselectAllStatus; }
            set
            {
                if (_shouldCheckselectAllStatus != value)
                {
                    _shouldCheckselectAllStatus = value;
                    if (ShouldCheckselectAllStatus)
                    {
                        CheckSelectAllStatus();
                    }
                }
            }
        }

        private void CheckSelectAllStatus()
        {
            if (!ShouldCheckselectAllStatus)
            {
                return;
            }
            // The flag ANDs every row's IsSelected, so SelectAll ends true only when every row is
            // selected (and true for an empty list), false otherwise; this path never sets it to
            // null.
            bool noneSelected = true;
            foreach (object item in DataList)
            {
                FilterParamElement fpe = item as FilterParamElement;
                if (fpe != null)
                {
                    noneSelected &= fpe.IsSelected;
                }
            }
            SelectAll = noneSelected;
        }

        /// <summary>
        /// True between OnShow and OnClose; SearchFilter forces rows selected only while it is set.
        /// </summary>
        private bool _isOpen = false;

        /// <summary>
        /// Besides deciding visibility, this filter writes selection: with search text, a row is
        /// selected exactly when it is shown. Example: SearchText "ab" and VisualValue "xABy"
        /// compare as "AB" in "XABY", so the row is shown and selected, while "xyz" is hidden and
        /// deselected.
        /// </summary>
        private bool SearchFilter(object item)
        {
            if (item == null)
                return false;

            FilterParamElement fpe = item as FilterParamElement;
            if (fpe == null)
                return false;

            if (string.IsNullOrEmpty(this.SearchText))
            {
                // With an empty search and the dialog open, every row the view evaluates becomes
                // selected again, undoing deselections made by an earlier search.
                if (_isOpen)
                {
                    fpe.IsSelected = true;
                }
                return true;
            }

            fpe.IsSelected = fpe.VisualValue.ToUpperInvariant().Contains(this.SearchText.ToUpperInvariant());
            return fpe.IsSelected;
        }

        /// <summary>
        /// Snapshot of IsSelected keyed by element Id, taken in OnShow and read back when the
        /// dialog closes with DialogResult.None.
        /// </summary>
        private readonly Dictionary<Guid, bool> _selectionStateDictionary = new Dictionary<Guid, bool>();

        internal override void OnShow()
        {
            base.OnShow();
            // SearchText is cleared before _isOpen is set, so any refresh it causes runs as if
            // closed and does not force rows selected before the snapshot is taken.
            this.SearchText = "";
            _isOpen = true;
            SaveSelectionState();
        }
        internal override void OnClose(DialogResult dialogResult)
        {
            base.OnClose(dialogResult);

            // _isOpen is cleared before SearchText, so the last refresh cannot reselect rows after
            // they are restored or reset.
            _isOpen = false;
            switch (dialogResult)
            {
                case DialogResult.None:
                    RestoreSelectionState();
                    break;
                case DialogResult.No:
                    ResetSelectionState();
                    break;
                // Any other result, such as Yes, keeps the selections the user made.
                default:
                    break;
            }
            this.SearchText = "";
        }

        private void SaveSelectionState()
        {
            _selectionStateDictionary.Clear();
            foreach (FilterParamElement f in DataList)
            {
                _selectionStateDictionary.Add(f.Id, f.IsSelected);
            }
        }

        private void RestoreSelectionState()
        {
            foreach (FilterParamElement f in DataList)
            {
                if (_selectionStateDictionary.ContainsKey(f.Id))
                {
                    f.IsSelected = _selectionStateDictionary[f.Id];
                }
            }
        }

        private void ResetSelectionState()
        {
            foreach (FilterParamElement f in DataList)
            {
                f.IsSelected = true;
            }
        }

        /// <summary>
        /// Rebuilds DataList while keeping earlier choices: the current selection is read into a
        /// map keyed by original value, rows are expanded and recreated with those states, then
        /// sorted by display text and merged.
        /// </summary>
        public override void SetDataList(IList<FilterParamElement> dataList)
        {
            if (dataList == null)
            {
                DataList.Clear();
            }
            else
            {
                bool isSelected = true;
                Dictionary<object, bool> isSelectedConfig = new Dictionary<object, bool>();

                if (DataList.Any())
                {
                    isSelectedConfig = GetCurrentFilterPreviousConfig();
                    // Default state for values not seen before: with an active parent they start
                    // selected only if nothing was unselected before, otherwise they start
                    // selected. Example: previous map {1: true, 2: false} with an active parent
                    // gives a new value 3 the state false.
                    isSelected = Parent != null && Parent.IsActive ? !isSelectedConfig.ContainsValue(false) : true;
                    DataList.Clear();
                }

                HashSet<FilterParamElement> allItems = new HashSet<FilterParamElement>();
                // supprimer les doublons
                var items = dataList.Distinct().ToList();
                for (int i = 0; i < items.Count; i++)
                {
                    FilterParamElement item = items[i];
                    // An element whose OriginalValue is a list stands for several values; its
                    // VisualValue holds their labels separated by ';' in the same order.
                    IList ol = item.OriginalValue as IList;
                    if (ol != null)
                    {
                        // An empty label turns the whole list element into a single null row,
                        // whose state comes from the stored _nullKey entry.
                        if (string.IsNullOrEmpty(item.VisualValue))
                        {
                            bool state = isSelectedConfig.ContainsKey(_nullKey) ? isSelectedConfig[_nullKey] : true;
                            FilterParamElement nullElement = new FilterParamElement
                            {
                                IsSelected = state,
                                OriginalValue = null,
                                VisualValue = string.Empty
                            };
                            nullElement.OriginalValues.Add(null);
                            allItems.Add(nullElement);
                        }
                        else
                        {
                            // Each list value becomes its own row; for example OriginalValue [1,
                            // 2] with VisualValue "A; B" gives row "A" for 1 and row "B" for 2,
                            // labels trimmed.
                            string[] parts = item.VisualValue.Split(';');
                            for (int j = 0; j < ol.Count; j++)
                            {
                                bool state = isSelectedConfig.ContainsKey(ol[j]) ? isSelectedConfig[ol[j]] : true;
                                FilterParamElement element = new FilterParamElement
                                {
                                    IsSelected = state,
                                    OriginalValue = ol[j],
                                    VisualValue = parts[j].Trim()
                                };
                                element.OriginalValues.Add(ol[j]);
                                allItems.Add(element);
                            }
                        }
                    }
                    else
                    {
                        // A null value is looked up through _nullKey, since the dictionary cannot
                        // hold a null key.
                        object key = item.OriginalValue ?? _nullKey;
                        if (isSelectedConfig.ContainsKey(key))
                        {
                            item.IsSelected = isSelectedConfig[key];
                        }
                        else
                        {
                            item.IsSelected = isSelected;
                        }
                        allItems.Add(item);
                    }
                }
                // Sorting by VisualValue puts equal labels next to each other; each run is merged
                // into its first row, which gains the others' original values and keeps its own
                // IsSelected. Example: "A" for 1 and "A" for 2 give one row "A" with
                // OriginalValues [1, 2].
                FilterParamElement previous = null;

                //tri de la liste
                foreach (FilterParamElement item in allItems.OrderBy(item => item.VisualValue))
                {
                    if (previous != null && item.VisualValue == previous.VisualValue)
                    {
                        if (!previous.OriginalValues.Contains(item.OriginalValue))
                        {
                            previous.OriginalValues.Add(item.OriginalValue);
                        }
                    }
                    else
                    {
                        previous = item;
                        DataList.Add(item);
                    }
                }
                RaisePropertyChanged("DataList");
            }
        }

        /// <summary>
        /// Récuperer les valeurs chargées dans le filtre actuelle
        /// </summary>
        /// <returns></returns>
        private Dictionary<object, bool> GetCurrentFilterPreviousConfig()
        {
            // Every original value of every row maps to that row's IsSelected, with null stored
            // under _nullKey; Dictionary.Add throws if the same value appears in two rows.
            Dictionary<object, bool> isSelectedConfig = new Dictionary<object, bool>();
            foreach (FilterParamElement item in DataList)
            {
                foreach (object o in item.OriginalValues)
                {
                    object key = o == null ? _nullKey : o;
                    isSelectedConfig.Add(key, item.IsSelected);
                }
            }

            return isSelectedConfig;
        }

        /// <summary>
        /// Sentinel object standing for null as a dictionary key; each instance has its own.
        /// </summary>
        private readonly object _nullKey = new object();

        /// <summary>
        /// Builds a predicate from the rows selected at call time, so later selection changes need
        /// a new call. For each item the property at Path is evaluated: a plain value passes if it
        /// is among the selected original values, a list passes if any entry is, and an empty list
        /// passes only when null or an empty string is selected.
        /// </summary>
        internal override Predicate<object> GetFilterPredicate()
        {
            HashSet<object> selectedOriginalValuesByUser = new HashSet<object>(DataList.Where(item => item.IsSelected).SelectMany(obj => obj.OriginalValues));

            Lanlavik.Data.Expressions.Expression propExp = Lanlavik.Data.Expressions.Expression.Property(this.Path);
            Predicate<object> predicateForProp = (object item) =>
            {
                object valeur = ExpressionManager.Execute(propExp, item);

                IList propAslist = valeur as IList;
                if (propAslist == null)
                {
                    return selectedOriginalValuesByUser.Contains(valeur);
                }

                foreach (object nestedValue in propAslist)
                {
                    if (selectedOriginalValuesByUser.Contains(nestedValue))
                    {
                        return true;
                    }
                }

                if (propAslist.Count == 0)
                {
                    if (selectedOriginalValuesByUser.Contains(null) || selectedOriginalValuesByUser.Contains(string.Empty))
                        return true;
                }

                return false;
            };

            return predicateForProp;
        }

        internal bool? SelectAll
        {
            get
            {
                return (bool?)GetValue(SelectAllProperty);
            }
            set
            {
                SetValue(SelectAllProperty, value);
            }
        }

        /// <summary>
        /// Tri-state select-all flag, true by default; CheckSelectAllStatus sets it from the rows
        /// and the command copies it onto them.
        /// </summary>
        internal static readonly DependencyProperty SelectAllProperty = DependencyProperty.Register("SelectAll", typeof(bool?), typeof(ListFilterParam), new PropertyMetadata((bool?)true, OnSelectAllPropertyChanged));

        static void OnSelectAllPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        private DelegateCommand _selectAllCheckBoxClickCommand;
        public DelegateCommand SelectAllCheckBoxClickCommand
        {
            get
            {
                if (_selectAllCheckBoxClickCommand == null)
                {
                    _selectAllCheckBoxClickCommand = new DelegateCommand("SelectAllCheckBoxClickCommand", typeof(ListFilterParam), SelectAllCheckBoxClickCommand_Executed);
                }
                return _selectAllCheckBoxClickCommand;
            }
        }

        /// <summary>
        /// A null SelectAll does nothing. The recount is off during the loop because the loop reads
        /// SelectAll for each row; with it on, the first changed row would recompute SelectAll from
        /// a half-updated list and later rows would get that value. The finally block turns it back
        /// on, which recomputes once.
        /// </summary>
        private void SelectAllCheckBoxClickCommand_Executed(object parameter)
        {
            if (this.SelectAll != null)
            {
                try
                {
                    ShouldCheckselectAllStatus = false;
                    foreach (FilterParamElement item in DataList)
                    {
                        item.IsSelected = (bool)SelectAll;
                    }
                }
                finally
                {
                    ShouldCheckselectAllStatus = true;
                }
            }
        }
    }
}
