/*
 * Groups named columns of an ExtendedDataGrid under a shared header, tooltip and visibility, and
 * keeps such groups in a list bound to one grid. A group parses its comma-separated ColumnNames
 * into a name set, and only once it has an owning grid does it resolve those names into column
 * objects, lazily, on first use of Columns. The collection sets DataGridOwner when a group is
 * added or inserted, which gives the group the grid's DataContext and resource context, and clears
 * it on Remove. Hiding a group saves each column's own visibility in an attached property before
 * hiding it, and showing the group restores those saved values. ColumnsCollectionChanged and
 * ReloadColumn keep the resolved set in step with the grid's columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Rights;
using Microsoft.Windows.Controls;
using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;

namespace Lanlavik.Windows.Controls
{
    #region Class ExtendedDataGridColumnGroup

    /// <summary>
    /// Lets XAML's x:Name set the Name property, which is stored through ExtendedDataGridHelper
    /// rather than in a field of this class.
    /// </summary>
    [System.Windows.Markup.RuntimeNameProperty("Name")]
    public class ExtendedDataGridColumnGroup : DependencyObject, IBindingOnUIModuleProvider, IComponentFunction
    {
        /// <summary>
        /// Grid this group belongs to, set through DataGridOwner; while it is null, Columns returns
        /// null and no column is shown or hidden.
        /// </summary>
        private ExtendedDataGrid _dataGridOwner;
        
        /// <summary>
        /// Trimmed, non-empty names parsed from ColumnNames, compared exactly and case-sensitively;
        /// null while ColumnNames is null, and repeated names collapse into one entry.
        /// </summary>
        private HashSet<string> _columnNames;

        /// <summary>
        /// Column objects resolved from _columnNames, built on the first read of Columns that has
        /// an owner, then kept in step by AddColumn and RemoveColumn.
        /// </summary>
        private HashSet<IExtendedDataGridColumn> _columns;
        
        /// <summary>
        /// Element that displays the group; Header changes are copied to it only when it is a
        /// TextBlock.
        /// </summary>
        private FrameworkElement _informationControl;
        
        #region #CONSTRUCTEUR Constructor

        public ExtendedDataGridColumnGroup()
        {
            _columnNames = null;
            _columns = null;
            _dataGridOwner = null;
        }
        
        #endregion
        
        #region #PROPRIETE Name
        
        public string Name
        {
            get
            {
                return ExtendedDataGridHelper.GetName(this);
            }
            set
            {
                ExtendedDataGridHelper.SetName(this, value);
            }
        }
        
        #endregion
        
        #region #PROPRIETE Header

        /// <summary>
        /// Description de l'utilité d'un groupe de colonnes
        /// </summary> 
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(ExtendedDataGridColumnGroup),
            new FrameworkPropertyMetadata(null, HeaderPropertyChanged));

        public string Header
        {
            get
            {
                return (string)GetValue(HeaderProperty);
            }
            set
            {
                SetValue(HeaderProperty, value);
            }
        }

        /// <summary>
        /// Pushes the new header into InformationControl only when that element is a TextBlock; any
        /// other element, or none, is left as it was.
        /// </summary>
        private static void HeaderPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var columnGroup = sender as ExtendedDataGridColumnGroup;
            var textBlock = columnGroup.InformationControl as TextBlock;
            if (textBlock != null)
            {
                textBlock.Text = e.NewValue as string;
            }
        }
        
        #endregion
        
        #region #PROPRIETE HeaderImageSource

        public static readonly DependencyProperty HeaderImageSourceProperty = DependencyProperty.Register("HeaderImageSource", typeof(string), typeof(ExtendedDataGridColumnGroup), new FrameworkPropertyMetadata(null));

        public string HeaderImageSource
        {
            get
            {
                return (string)GetValue(HeaderImageSourceProperty);
            }
            set
            {
                SetValue(HeaderImageSourceProperty, value);
            }
        }

        #endregion
        
        #region #PROPRIETE ColumnNames

        public static readonly DependencyProperty ColumnNamesProperty = DependencyProperty.Register("ColumnNames", typeof(string), typeof(ExtendedDataGridColumnGroup),
            new FrameworkPropertyMetadata(null, ColumnNamesPropertyChanged));

        public string ColumnNames
        {
            get
            {
                return (string)GetValue(ColumnNamesProperty);
            }
            set
            {
                SetValue(ColumnNamesProperty, value);
            }
        }

        /// <summary>
        /// Reparses the names, then, on the first assignment (old value null), replays the current
        /// Visibility as a change from Visible. A group set to Hidden before its names were known
        /// therefore hides its columns now: Visibility=Hidden, then ColumnNames="A, B" calls
        /// SetVisibility(Visible, Hidden) and hides A and B, provided an owner already exists.
        /// </summary>
        private static void ColumnNamesPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var columnNames = e.NewValue as string;
            var columnGroup = sender as ExtendedDataGridColumnGroup;
            columnGroup.InitializeColumns(columnNames);
            if(e.OldValue == null)
            {
                columnGroup.SetVisibility(Visibility.Visible, columnGroup.Visibility);
            }
        }

        /// <summary>
        /// Example: "A, ,B,A" gives the set {A, B}. An empty string gives an empty set rather than
        /// null, so Columns then resolves to an empty set.
        /// </summary>
        private void InitializeColumns(string namesString)
        {
            if(namesString != null)
            {
                var names = namesString.Split(',');
                _columnNames = new HashSet<string>();
                foreach(var name in names)
                {
                    var trimmedName = name.Trim();
                    if (!String.IsNullOrEmpty(trimmedName))
                    {
                        _columnNames.Add(trimmedName);   
                    }
                }
            }
            else
            {
                _columnNames = null;
            }
        }
        
        #endregion
        
        #region #PROPRIETE Visiblity

        /// <summary>
        /// Defaults to Visible, so a group hides nothing until it is set otherwise.
        /// </summary>
        public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(Visibility), typeof(ExtendedDataGridColumnGroup),
            new FrameworkPropertyMetadata(Visibility.Visible, VisibilityPropertyChanged));

        public Visibility Visibility
        {
            get
            {
                return (Visibility)GetValue(VisibilityProperty);
            }
            set
            {
                SetValue(VisibilityProperty, value);
            }
        }

        /// <summary>
        /// Attached to each column to save the column's own visibility while the group hides it;
        /// its default of Visible is what a column gets back if no value was ever saved for it.
        /// </summary>
        private static readonly DependencyProperty BackupVisibilityProperty = DependencyProperty.RegisterAttached("BackupVisibility", typeof(Visibility), typeof(ExtendedDataGridColumnGroup), new UIPropertyMetadata(Visibility.Visible, BackupVisibilityPropertyChanged));

        private static void VisibilityPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var columnGroup = sender as ExtendedDataGridColumnGroup;
            columnGroup.SetVisibility((Visibility)e.OldValue, (Visibility)e.NewValue);
        }

        /// <summary>
        /// Acts only on a change across Visible, so Hidden to Collapsed does nothing and does not
        /// overwrite saved values with Hidden. Each member of Columns is cast to DataGridColumn, so
        /// every member must be one. Example: column C is Collapsed, the group is hidden, C's
        /// backup becomes Collapsed and C becomes Hidden; when the group is shown again, C returns
        /// to Collapsed. A column made Visible in the meantime is left Visible.
        /// </summary>
        private void SetVisibility(Visibility oldVisibility, Visibility newVisiblility)
        {
            if(Columns != null)
            {
                if (newVisiblility != Visibility.Visible && oldVisibility == Visibility.Visible)
                {
                    foreach (DataGridColumn columnDataGrid in Columns)
                    {
                        SetBackupVisibility(columnDataGrid, columnDataGrid.Visibility);
                        columnDataGrid.Visibility = Visibility.Hidden;
                    }
                }
                else if (newVisiblility == Visibility.Visible && oldVisibility != Visibility.Visible)
                {
                    foreach (DataGridColumn columnDataGrid in Columns)
                    {
                        Visibility backupVisibility = GetBackupVisibility(columnDataGrid);
                        if(columnDataGrid.Visibility != Visibility.Visible)
                        {
                            columnDataGrid.Visibility = backupVisibility;
                        }
                    }
                }
            }
        }
        
        private static Visibility GetBackupVisibility(DataGridColumn obj)
        {
            return (Visibility)obj.GetValue(BackupVisibilityProperty);
        }

        private static void SetBackupVisibility(DataGridColumn obj, Visibility value)
        {
            obj.SetValue(BackupVisibilityProperty, value);
        }

        private static void BackupVisibilityPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
        }
        
        #endregion
        
        #region #PROPRIETE ToolTip

        /// <summary>
        /// Indique le tooltip à afficher lorsqu'on passe la souris sur le contrôle
        /// </summary>
        public static readonly DependencyProperty ToolTipProperty = DependencyProperty.Register("ToolTip", typeof(object), typeof(ExtendedDataGridColumnGroup));

        public object ToolTip
        {
            get
            {
                return GetValue(ToolTipProperty);
            }
            set
            {
                SetValue(ToolTipProperty, value);
            }
        }
        
        #endregion
        
        #region #PROPRIETE Information control
        
        /// <summary>
        /// The setter is internal, so only code in this assembly attaches the display element.
        /// </summary>
        protected internal FrameworkElement InformationControl
        {
            get
            {
                return _informationControl;
            }
            internal set
            {
                _informationControl = value;
            }
        }
        
        #endregion
        
        #region #PROPRIETE DataGridOwner
        
        /// <summary>
        /// The setter runs only on a real change. On attach, it copies the grid's current
        /// DataContext as a local value, which is not a binding, so later DataContext changes on
        /// the grid do not reach the group. It also takes the grid's resource context only when the
        /// group has none, and then refreshes Header so a localized header resolves in that
        /// context. On detach, it clears both the DataContext and the resource context.
        /// </summary>
        protected internal ExtendedDataGrid DataGridOwner
        {
            get
            {
                return this._dataGridOwner;
            }
            internal set
            {
                if (this._dataGridOwner != value)
                {
                    this._dataGridOwner = value;
                    if(this._dataGridOwner != null)
                    {
                        SetValue(FrameworkElement.DataContextProperty, ((FrameworkElement)_dataGridOwner).DataContext);
                        if(String.IsNullOrEmpty(LocalizedResourceManager.GetResourceContext(this)))
                        {
                            LocalizedResourceManager.SetResourceContext(this, LocalizedResourceManager.GetResourceContext(_dataGridOwner));
                            LocalizedResourceManager.RefreshResourceStringFrom(this, HeaderProperty.Name);
                        }
                    }
                    else
                    {
                        ClearValue(FrameworkElement.DataContextProperty);
                        ClearValue(LocalizedResourceManager.ResourceContextProperty);
                    }
                }
            }
        }
        
        #endregion
        
        #region #PROPRIETE Columns
        
        /// <summary>
        /// Returns null without an owner or without names. Otherwise it builds the set once: names
        /// with no matching column, or whose column is not an IExtendedDataGridColumn, are skipped.
        /// Example: names {A, X} on a grid holding only A give {A}; a column X added later enters
        /// the set only through AddColumn.
        /// </summary>
        protected HashSet<IExtendedDataGridColumn> Columns
        {
            get
            {
                if(DataGridOwner == null)
                {
                    return null;
                }

                if(_columns == null)
                {
                    if(_columnNames == null)
                    {
                        return null;
                    }

                    _columns = new HashSet<IExtendedDataGridColumn>();
                    foreach(var columnName in _columnNames)
                    {
                        var column = DataGridOwner.GetColumnByName(columnName) as IExtendedDataGridColumn;
                        if(column != null && !_columns.Contains(column))
                        {
                            _columns.Add(column);
                        }
                    }
                }
                return _columns;
            }
        }
        
        /// <summary>
        /// False whenever Columns is null, that is, before an owner and names exist.
        /// </summary>
        public bool HasColumn(IExtendedDataGridColumn column)
        {
            HashSet<IExtendedDataGridColumn> columns = Columns;
            return columns != null && columns.Contains(column);
        }

        /// <summary>
        /// All four actions are handled alike: every new item is added and every old item removed,
        /// so Replace does both. Move is not matched. With the standard Reset arguments, both item
        /// lists are null, so a reset leaves the set as it was.
        /// </summary>
        internal void ColumnsCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            switch(e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Reset:
                    if(e.NewItems != null && e.NewItems.Count > 0)
                    {
                        foreach(DataGridColumn column in e.NewItems)
                        {
                            AddColumn(column as IExtendedDataGridColumn);
                        }
                    }

                    if(e.OldItems != null && e.OldItems.Count > 0)
                    {
                        foreach(DataGridColumn column in e.OldItems)
                        {
                            RemoveColumn(column as IExtendedDataGridColumn);
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Removing and then adding checks membership again against the column's current Name. For
        /// example, a column renamed from A to Z drops out unless Z is also listed.
        /// </summary>
        internal void ReloadColumn(IExtendedDataGridColumn column)
        {
            if(column != null)
            {
                RemoveColumn(column);
                AddColumn(column);
            }
        }

        /// <summary>
        /// Reading Columns first builds the cached set, which is why _columns can be used directly
        /// afterwards. This needs an owner and non-null names, because Columns is null without
        /// them. Membership requires an exact, case-sensitive name match.
        /// </summary>
        private void AddColumn(IExtendedDataGridColumn extendedColumn)
        {
            if(extendedColumn != null && !Columns.Contains(extendedColumn) && !String.IsNullOrEmpty(extendedColumn.Name))
            {
                if(_columnNames.Contains(extendedColumn.Name))
                {
                    _columns.Add(extendedColumn);
                }
            }
        }
        
        /// <summary>
        /// Like AddColumn, this needs Columns to be non-null, that is, an owner and names.
        /// </summary>
        private void RemoveColumn(IExtendedDataGridColumn extendedColumn)
        {
            if(extendedColumn != null && Columns.Contains(extendedColumn))
            {
                _columns.Remove(extendedColumn);
            }
        }
        
        #endregion
        
        #region #IMPLEMENTATION IBindingOnUIModuleProvider
        
        /// <summary>
        /// Passes DataContext as the target property, the same property the DataGridOwner setter
        /// fills from the grid.
        /// </summary>
        BindingOnUIModule IBindingOnUIModuleProvider.GetBindingOnUIModule(IBindingLink dataLink, BindingOnUIModuleProviderParams parameters)
        {
            return ExtendedDataGridUtils.GetBindingOnUIModule(dataLink, parameters, "DataContext");
        }
        
        #endregion
        
        #region #IMPLEMENTATION IComponentFunction
        
        /// <summary>
        /// Setting Hidden runs VisibilityPropertyChanged, which hides every resolvable column of
        /// the group.
        /// </summary>
        void IComponentFunction.SetDefaultState()
        {
            Visibility = Visibility.Hidden;
        }

        void IComponentFunction.UpdatedVisualRights(RightType rightType)
        {
        }

        /// <summary>
        /// Maps to the same dependency property, so visibility changes made through this interface
        /// also go through SetVisibility.
        /// </summary>
        Visibility IComponentFunction.Visibility
        {
            get
            {
                return Visibility;
            }
            set
            {
                Visibility = value;
            }
        }
        
        #endregion
        
        /// <summary>
        /// Always needs an owner, and it also needs resolved Columns when the owner's flag is set.
        /// With the flag set, it counts visible columns and stops once the count reaches 2; a count
        /// of 0 or 1 gives Collapsed. Example: three columns with one visible give a count of 1, so
        /// the result is Collapsed.
        /// </summary>
        internal Visibility GetControlVisibility()
        {
            var visibility = Visibility.Visible;
            if (DataGridOwner.IsColumnGroupHiddenIfOnlyOneColumnVisible)
            {
                int countVisibleColumn = 0;
                foreach (DataGridColumn column in Columns)
                {
                    if(column.Visibility == Visibility.Visible)
                    {
                        countVisibleColumn++;
                    }
                    if(countVisibleColumn > 1)
                    {
                        break;
                    }
                }

                if (countVisibleColumn <= 1)
                {
                    visibility = Visibility.Collapsed;
                }
            }
            return visibility;
        }
    }

    #endregion

    #region Class ExtendedDataGridColumnGroupCollection

    /// <summary>
    /// List of groups bound to one grid; adding and inserting attach the owner to each group, and
    /// removal detaches it.
    /// </summary>
    public class ExtendedDataGridColumnGroupCollection : System.Collections.Generic.IList<ExtendedDataGridColumnGroup>, IList
    {
        readonly ExtendedDataGrid _owner;

        List<ExtendedDataGridColumnGroup> _lines;

        public ExtendedDataGridColumnGroupCollection(ExtendedDataGrid owner)
        {
            this._owner = owner;
            this._lines = new List<ExtendedDataGridColumnGroup>();
        }

        public int IndexOf(ExtendedDataGridColumnGroup item)
        {
            return this._lines.IndexOf(item);
        }

        /// <summary>
        /// Sets the owner but, unlike Add, does not notify the grid.
        /// </summary>
        public void Insert(int index, ExtendedDataGridColumnGroup item)
        {
            item.DataGridOwner = this._owner;
            this._lines.Insert(index, item);
        }

        /// <summary>
        /// Goes through Remove so the removed group loses its owner.
        /// </summary>
        public void RemoveAt(int index)
        {
            var item = this[index];
            this.Remove(item);
        }

        /// <summary>
        /// The setter stores the group as given; owners are set only by Add and Insert and cleared
        /// only by Remove.
        /// </summary>
        public ExtendedDataGridColumnGroup this[int index]
        {
            get
            {
                return this._lines[index];
            }
            set
            {
                this._lines[index] = value;
            }
        }

        /// <summary>
        /// Only this Add calls NotifyColumnGroupCollectionChanged; the ICollection and IList Add
        /// overloads append without notifying the grid.
        /// </summary>
        public void Add(ExtendedDataGridColumnGroup item)
        {
            item.DataGridOwner = this._owner;
            this._lines.Add(item);
            this._owner.NotifyColumnGroupCollectionChanged();
        }

        /// <summary>
        /// Empties the list without going through Remove, so the groups keep their owner,
        /// DataContext and resource context.
        /// </summary>
        public void Clear()
        {
            this._lines.Clear();
        }

        public bool Contains(ExtendedDataGridColumnGroup item)
        {
            return this._lines.Contains(item);
        }

        public void CopyTo(ExtendedDataGridColumnGroup[] array, int arrayIndex)
        {
            this._lines.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return this._lines.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Clearing DataGridOwner on a successful remove also clears the group's DataContext and
        /// resource context.
        /// </summary>
        public bool Remove(ExtendedDataGridColumnGroup item)
        {
            bool removed = this._lines.Remove(item);
            if (removed)
            {
                item.DataGridOwner = null;
            }
            return removed;
        }

        #region #IMPLEMENTATION IEnumerable<ExtendedDataGridColumnGroup>

        public System.Collections.Generic.IEnumerator<ExtendedDataGridColumnGroup> GetEnumerator()
        {
            return this._lines.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this._lines.GetEnumerator();
        }
        
        #endregion

        #region #IMPLEMENTATION ICollection<ExtendedDataGridColumnGroup>

        /// <summary>
        /// Calls made through ICollection&lt;T&gt; reach this explicit Add, not the public one, so
        /// they set the owner but do not notify the grid.
        /// </summary>
        void System.Collections.Generic.ICollection<ExtendedDataGridColumnGroup>.Add(ExtendedDataGridColumnGroup item)
        {
            item.DataGridOwner = this._owner;
            this._lines.Add(item);
        }

        void System.Collections.Generic.ICollection<ExtendedDataGridColumnGroup>.Clear()
        {
            this._lines.Clear();
        }

        bool System.Collections.Generic.ICollection<ExtendedDataGridColumnGroup>.Contains(ExtendedDataGridColumnGroup item)
        {
            return this._lines.Contains(item);
        }

        void System.Collections.Generic.ICollection<ExtendedDataGridColumnGroup>.CopyTo(ExtendedDataGridColumnGroup[] array, int arrayIndex)
        {
            this._lines.CopyTo(array, arrayIndex);
        }

        int System.Collections.Generic.ICollection<ExtendedDataGridColumnGroup>.Count
        {
            get { return this._lines.Count; }
        }

        bool System.Collections.Generic.ICollection<ExtendedDataGridColumnGroup>.IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Routes to the public Remove so the group's owner is cleared.
        /// </summary>
        bool System.Collections.Generic.ICollection<ExtendedDataGridColumnGroup>.Remove(ExtendedDataGridColumnGroup item)
        {
            return this.Remove(item);
        }

        #endregion

        #region #IMPLEMENTATION IEnumerable<ExtendedDataGridColumnGroup>

        System.Collections.Generic.IEnumerator<ExtendedDataGridColumnGroup> System.Collections.Generic.IEnumerable<ExtendedDataGridColumnGroup>.GetEnumerator()
        {
            return this._lines.GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Returns the new item's index, or -1 with nothing added when the value is not a group;
        /// the grid is not notified.
        /// </summary>
        public int Add(object value)
        {
            if(value is ExtendedDataGridColumnGroup)
            {
                var columnGroup = value as ExtendedDataGridColumnGroup;
                columnGroup.DataGridOwner = this._owner;
                this._lines.Add(columnGroup);
                return _lines.Count - 1;
            }

            return -1;
        }

        /// <summary>
        /// The cast throws InvalidCastException for a non-group value; null passes the cast.
        /// </summary>
        public bool Contains(object value)
        {
            return this._lines.Contains((ExtendedDataGridColumnGroup) value);
        }

        public int IndexOf(object value)
        {
            return this._lines.IndexOf((ExtendedDataGridColumnGroup) value);
        }

        /// <summary>
        /// Values that are not groups are ignored without an error.
        /// </summary>
        public void Insert(int index, object value)
        {
            if (value is ExtendedDataGridColumnGroup)
            {
                var columnGroup = value as ExtendedDataGridColumnGroup;
                columnGroup.DataGridOwner = this._owner;
                this._lines.Insert(index, columnGroup);
            }
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        public void Remove(object value)
        {
            this.Remove((ExtendedDataGridColumnGroup) value);
        }

        object IList.this[int index]
        {
            get
            {
                return this._lines[index];
            }
            set
            {
                this._lines[index] = (ExtendedDataGridColumnGroup) value;
            }
        }

        /// <summary>
        /// The array must be an ExtendedDataGridColumnGroup[] or an array of a derived type;
        /// otherwise the cast throws.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            this._lines.CopyTo((ExtendedDataGridColumnGroup[]) array, index);
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        /// <summary>
        /// Returns null, and IsSynchronized reports false.
        /// </summary>
        public object SyncRoot
        {
            get { return null; }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            this._lines.CopyTo((ExtendedDataGridColumnGroup[]) array, index);
        }

        int ICollection.Count
        {
            get { return this._lines.Count; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return null; }
        }
        
        /// <summary>
        /// Looks up the first group that lists the name and lets OverColumnHelper decide whether
        /// that group is displayed.
        /// </summary>
        internal bool HasVisibleOverColumn(string columnName)
        {
            var overColumn = FindOverColumn(columnName);
            return OverColumnHelper.IsDisplayed(overColumn);
        }

        /// <summary>
        /// Searches in list order and returns the first group whose names, as given by
        /// OverColumnHelper, contain an exact match; it returns null when no group matches.
        /// columnName must not be null once any group supplies a name, because Equals is called on
        /// it.
        /// </summary>
        internal ExtendedDataGridColumnGroup FindOverColumn(string columnName)
        {
            return this.FirstOrDefault(cg =>
            {
                var columnNames = OverColumnHelper.GetOverColumnColumnsNames(cg);
                return columnNames.Any(name => columnName.Equals(name));
            });
        }
    }
    
    #endregion
}
