/*
 * Supports a data grid settings form: event-argument types for grouping and the apply steps, a
 * column lookup, and DatagridSettings. LookupColumnFormatStateModule lists the columns of a list
 * that are not already selected. DatagridSettings mirrors the column list of a SettingExtended as
 * flat DatagridSettingsColumnVisibility rows, matched back to columns through
 * ColumnDatasHelper.GetCorrespondingColumn. Load must run first because Read, Update and Flush
 * only walk the rows it creates. Read copies the model into the rows; Update and Flush copy rows
 * into the model, and Flush also appends columns the model lacks.
 */
using Lanlavik.Data.FormatState;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Linq;
using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Only internal code can create these args. A handler may replace the PropertyGroupDescription
    /// through the public setter.
    /// </summary>
    public class SettingFormGeneratingGroupDescriptionEventArgs : EventArgs
    {
        private PropertyGroupDescription _propertyGroupDescription;

        private SettingFormGeneratingGroupDescriptionEventArgs() { }

        internal SettingFormGeneratingGroupDescriptionEventArgs(PropertyGroupDescription propertyGroupDescription)
        {
            _propertyGroupDescription = propertyGroupDescription;
        }

        public PropertyGroupDescription PropertyGroupDescription
        {
            get { return _propertyGroupDescription; }
            set { _propertyGroupDescription = value; }
        }
    }
    /// <summary>
    /// ColumnList is the full set of columns to offer; SelectedColumnNames lists the names to leave
    /// out of the lookup.
    /// </summary>
    class LookupColumnsParams
    {
        internal List<ColumnDatas> ColumnList { get; set; }
        internal List<string> SelectedColumnNames { get; set; }
    }
    /// <summary>
    /// Column lookup keyed by ColumnDatas.Name and showing each column's Header text.
    /// </summary>
    class LookupColumnFormatStateModule : UICustomLookupModule<LookupColumnFormatStateModule, ColumnDatas, string, LookupColumnsParams>
    {

        /// <summary>
        /// Visible by default; LoadEntities resets it each time it loads.
        /// </summary>
        public ViewValueProperty<LookupColumnFormatStateModule, Visibility> LongHeaderColumnVisibilityProperty =
            new ViewValueProperty<LookupColumnFormatStateModule, Visibility>("LongHeaderColumnVisibility", Visibility.Visible);

        public Visibility LongHeaderColumnVisibility
        {
            get { return GetValue(LongHeaderColumnVisibilityProperty); }
            set { SetValue(LongHeaderColumnVisibilityProperty, value);  }
        }

        /// <summary>
        /// A null ColumnList is replaced by an empty list, so an unknown key returns null. Names
        /// are compared with case-sensitive ordinal equality, and the first match wins.
        /// </summary>
        protected override ColumnDatas KeyToEntity(string key)
        {
            if (Params.Entity.ColumnList == null)
            {
                Params.Entity.ColumnList = new List<ColumnDatas>();
            }
            return Params.Entity.ColumnList.FirstOrDefault(Item => string.Equals(Item.Name, key));
        }

        protected override string EntityToKey(ColumnDatas entity)
        {
            return entity.Name;
        }

        /// <summary>
        /// Header must not be null here, since ToString is called on it directly.
        /// </summary>
        protected override string ViewToText(EntityViewBase<ColumnDatas> view)
        {
            return view.Entity.Header.ToString();
        }

        /// <summary>
        /// The lookup works on a copy, so removing names leaves Params.Entity.ColumnList unchanged.
        /// Each selected name removes every column with that name. Example: columns A, B, C with B
        /// selected returns A, C.
        /// </summary>
        protected override IEnumerable<ColumnDatas> LoadEntities()
        {
            List<ColumnDatas> filteredResult = new List<ColumnDatas>();
            filteredResult.AddRange(Params.Entity.ColumnList);

            foreach (string columnName in Params.Entity.SelectedColumnNames)
            {
                filteredResult.RemoveAll(item => string.Equals(item.Name, columnName));
            }
            // This check runs over the full ColumnList, not the filtered copy. A long-header
            // column that was excluded still keeps the long-header column visible.
            bool haveLongHeaderColumn = Params.Entity.ColumnList.FirstOrDefault(item => item.LongHeader != null && !string.IsNullOrEmpty(item.LongHeader.ToString())) != null;
            LongHeaderColumnVisibility = haveLongHeaderColumn ? Visibility.Visible : Visibility.Collapsed;
            return filteredResult;
        }
    }
    public class SettingsInitializationEventArgs : EventArgs
    {
        public DatagridSettings DatagridSettings { get; set; }

        public SettingsInitializationEventArgs()
        {
        }
    }
    public class SettingsFormBeforeApplyEventArgs : EventArgs
    {
        /// <summary>
        /// Only internal code can set these settings, so BeforeApply handlers can change the rows
        /// but not swap the object.
        /// </summary>
        public DatagridSettings DatagridSettings { get; internal set; }
    }
    public class SettingsFormAfterApplyEventArgs : EventArgs
    {
    }
    /// <summary>
    /// The three lists start out empty, so code walking them sees no null unless a caller assigns
    /// one.
    /// </summary>
    class SettingExtended
    {
        public List<ColumnDatas> ColumnsVisibility { get; set; }

        public List<SortedColumn> SortedColumns { get; set; }

        public List<GroupedColumn> GroupedColumns { get; set; }

        public SettingExtended()
        {
            ColumnsVisibility = new List<ColumnDatas>();
            SortedColumns = new List<SortedColumn>();
            GroupedColumns = new List<GroupedColumn>();
        }
    }
    /// <summary>
    /// Holds the flat row collection and the SettingExtended it reads from and writes to. The
    /// collection itself is read-only, but its rows can be added, removed and changed.
    /// </summary>
    public class DatagridSettings
    {
        private SettingExtended _settingExtended;
        private readonly System.Collections.ObjectModel.Collection<DatagridSettingsColumnVisibility> _datagridSettingsColumnsVisibility;
        internal DatagridSettings(SettingExtended settingExtended)
        {
            _settingExtended = settingExtended;
            _datagridSettingsColumnsVisibility = new System.Collections.ObjectModel.Collection<DatagridSettingsColumnVisibility>();
        }
        public System.Collections.ObjectModel.Collection<DatagridSettingsColumnVisibility> DatagridSettingsColumnsVisibility
        {
            get
            {
                return _datagridSettingsColumnsVisibility;
            }
        }
        /// <summary>
        /// A column without SubColumns gives one row. A column with SubColumns gives one row per
        /// sub-column and none for itself. The collection is not cleared first, so calling Load
        /// twice adds duplicate rows.
        /// </summary>
        internal void Load()
        {
            foreach (ColumnDatas col in _settingExtended.ColumnsVisibility)
            {
                if (col.SubColumns == null)
                    CreateDataGridSettingsColumnVisibility(col);
                else
                {
                    foreach (ColumnDatas subCol in col.SubColumns)
                    {
                        CreateDataGridSettingsColumnVisibility(subCol);
                    }
                }
            }
        }
        /// <summary>
        /// IsFrozen.Value throws InvalidOperationException if the column's IsFrozen has no value.
        /// </summary>
        void CreateDataGridSettingsColumnVisibility(ColumnDatas subColumn)
        {
            DatagridSettingsColumnsVisibility.Add(new DatagridSettingsColumnVisibility()
                {
                    Name = subColumn.Name,
                    ColumnLabel = FindColumnHeader(subColumn),
                    IsVisible = subColumn.IsVisible,
                    Order = subColumn.Order,
                    UserCanReorder = subColumn.CanUserReorder,
                    IsFrozen = subColumn.IsFrozen.Value
                });
        }
        /// <summary>
        /// Rows that match a column update it. A row without a match becomes a new ColumnDatas that
        /// cannot be sorted or grouped, with a VisualOrder worked out from the row's Order.
        /// </summary>
        internal void Flush()
        {
            foreach (DatagridSettingsColumnVisibility dgsCol in DatagridSettingsColumnsVisibility)
            {
                ColumnDatas col = ColumnDatasHelper.GetCorrespondingColumn(_settingExtended, dgsCol);
                if (col == null)
                {
                    var insertPosition = 0;
                    var isInsert = false;
                    ColumnDatas newCol = new ColumnDatas()
                    {
                        CanUserGroup = false,
                        CanUserReorder = dgsCol.UserCanReorder,
                        CanUserSort = false,
                        Name = dgsCol.Name,
                        Order = dgsCol.Order,
                        IsVisible = dgsCol.IsVisible,
                        Header = dgsCol.ColumnLabel,
                        IsRequired = false,
                        IsFrozen = dgsCol.IsFrozen
                    };
                    // Columns are walked in VisualOrder, counting slots up to Order. A column with
                    // more than one sub-column counts one slot per sub-column, and every column
                    // after the target slot has its VisualOrder raised by one. Example: plain
                    // columns at 0, 1, 2 and Order 2 put the new column at 2 and move the third to
                    // 3.
                    foreach (var setting in _settingExtended.ColumnsVisibility.OrderBy(c => c.VisualOrder))
                    {
                        if (insertPosition < dgsCol.Order)
                        {
                            if (setting.SubColumns != null && setting.SubColumns.Count > 1)
                            {
                                foreach (var subSetting in setting.SubColumns.OrderBy(c => c.VisualOrder))
                                {
                                    insertPosition++;
                                    // If the target falls inside a group, the sub-column at that
                                    // slot is raised by one and the loop stops. Example: three
                                    // sub-columns and Order 2 raise the second one, and the new
                                    // column gets VisualOrder 3.
                                    if (insertPosition >= dgsCol.Order && !isInsert)
                                    {
                                        isInsert = true;
                                        subSetting.VisualOrder++;
                                    }
                                }
                            }
                            else
                            {
                                insertPosition++;
                            }
                            if (isInsert)
                            {
                                break;
                            }
                            continue;

                        }

                        if (!isInsert)
                        {
                            setting.VisualOrder++;
                        }
                    }
                    // If Order is beyond every slot, nothing is shifted and the new column takes
                    // the total slot count.
                    newCol.VisualOrder = insertPosition;
                    _settingExtended.ColumnsVisibility.Add(newCol);
                }
                else
                {
                    // VisualOrder and IsFrozen of an existing column are left as they are; only
                    // these four values are written.
                    col.CanUserReorder = dgsCol.UserCanReorder;
                    col.IsVisible = dgsCol.IsVisible;
                    col.Order = dgsCol.Order;
                    col.Header = dgsCol.ColumnLabel;
                }
            }
        }

        internal void Read()
        {
            // Rows with no matching column keep their current values.
            foreach (DatagridSettingsColumnVisibility dgsCol in DatagridSettingsColumnsVisibility)
            {
                ColumnDatas col = ColumnDatasHelper.GetCorrespondingColumn(_settingExtended, dgsCol);
                if (col != null)
                {
                    dgsCol.IsVisible = col.IsVisible;
                    dgsCol.ColumnLabel = FindColumnHeader(col);
                    dgsCol.Order = col.Order;
                    dgsCol.UserCanReorder = col.CanUserReorder;
                }
            }
        }

        /// <summary>
        /// Recherche le Header du col. Etant donné que le Header peut être un composant complexe, on cherche d'abord s'il ne contient pas un string, pour retourner ce dernier
        /// dans le cas simple, sinon on prend le ToString().
        /// </summary>
        private static string FindColumnHeader(ColumnDatas col)
        {
            if (col.Header != null && !string.IsNullOrEmpty(col.Header.ToString()))
                return col.Header.ToString();
            return col.LongHeader.ToString();
        }

        /// <summary>
        /// Met à jour les valeurs des propriétés du paramétrage après stockage des modifications faites dans le datagridsettingscolumnvisibility.
        /// </summary>
        internal void Update()
        {
            // Unlike Flush, only visibility and order are written back, and unmatched rows add
            // nothing.
            foreach (var dgsCol in DatagridSettingsColumnsVisibility)
            {
                ColumnDatas col = ColumnDatasHelper.GetCorrespondingColumn(_settingExtended, dgsCol);
                if (col != null)
                {
                    col.IsVisible = dgsCol.IsVisible;
                    col.Order = dgsCol.Order;
                }
            }
        }
    }
    public class DatagridSettingsColumnVisibility
    {

        public string Name { get; set; }
        public string ColumnLabel { get; set; }
        public bool IsVisible { get; set; }
        public int Order { get; set; }
        public bool UserCanReorder { get; set; }
        /// <summary>
        /// Internal, so IsFrozen is filled by Load and read by Flush but not shown to outside
        /// callers.
        /// </summary>
        internal bool IsFrozen { get; set; }

    }
}
