/*
 * Prints an ExtendedDataGrid through the native reporting layer that this class connects to in its
 * constructor. PrintGrid runs first: it stores the grid, builds one ColumnDescription per
 * printable column, fills two dictionaries keyed by binding path, and sends the serialized
 * FormDescription to the native "PrintGrid" command. The NeedIteration override then moves
 * _currentItem row by row through the selected items or all items. The NeedFieldData override
 * reads each field's value from _currentItem through GetValue, using those dictionaries. Module
 * and the IObjectProvider members forward to the module found from the grid's DataContext, so they
 * also need PrintGrid to have set the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Reporting.Rendering.NativeInterop;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Prototype;
using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Data.GridPrinting
{
    /// <summary>
    /// Classe DataGridPrinting permetant de mettre en forme l'impression d'un tableau
    /// </summary>
    public class DataGridPrinting : NativeReporting, IObjectProvider
    {
        /// <summary>
        /// When true, Extended selection mode still prints every item rather than only the selected
        /// ones; NeedIteration reads it.
        /// </summary>
        private bool _imprimerToutTableauDataGridExtended;
        private object _currentItem;
        /// <summary>
        /// Maps a column's binding path to its lookup kind. PrintGrid fills it and NeedFieldData
        /// reads it to turn stored keys into display text.
        /// </summary>
        private Dictionary<string, LookupKindBase> _lookupColumnCollection = new Dictionary<string, LookupKindBase>();
        /// <summary>
        /// Maps a column's binding path to the binding path of that row's right value.
        /// NeedFieldData uses it to leave a field untouched when the row's right is None.
        /// </summary>
        private Dictionary<string, string> _cellOverrideRigthTypeColumnCollection = new Dictionary<string, string>();
        /// <summary>
        /// Constructeur de DataGridPrinting qui défie le type interop
        /// </summary>
        public DataGridPrinting()
        {
            // Calling the virtual GetDelphiInteropClassName here runs a derived override before
            // the derived constructor body, so an override must not rely on fields set there.
            var interopObject = new InteropObject();

            interopObject.TypeName = GetDelphiInteropClassName;
            interopObject.DllName = NativeFormManagers.DllName;
            // The interop object is loaded before it is handed to SetNativeWorldConnector, so the
            // connector receives an object that is already loaded.
            interopObject.Load();

            SetNativeWorldConnector(interopObject);

        }

        /// <summary>
        /// Retourne le type interop de classe PrintGrid
        /// </summary>
        protected virtual string GetDelphiInteropClassName
        {
            get
            {
                // Native class name used by the constructor; a derived class can override it to
                // target another native class.
                return "TiwPrintGrid";
            }
        }

        /// <summary>
        /// Charge le Tableau extended dans ExtendedDataGrid
        /// </summary>
        protected ExtendedDataGrid ExtendedDataGrid
        {
            // Set only by PrintGrid. NeedIteration and Module dereference it, so they depend on
            // PrintGrid having run first.
            get;
            private set;
        }

        /// <summary>
        /// Indique si tout le tableau doit être imprimé lorsque la sélection est étendue
        /// </summary>
        protected bool ImprimerToutTableauDataGridExtended
        {
            get { return _imprimerToutTableauDataGridExtended; }
            set { _imprimerToutTableauDataGridExtended = value; }
        }

        /// <summary>
        /// Imprime le tableau : chaque colonne visible d'un type connu est décrite (par l'abonné de
        /// NeedColumnDescription, sinon d'après la colonne) puis la description est remise à
        /// l'impression native, qui demande ensuite les lignes et les valeurs
        /// </summary>
        /// <param name="extendedDataGrid">Tableau à imprimer</param>
        public void PrintGrid(ExtendedDataGrid extendedDataGrid)
        {
            ExtendedDataGrid = extendedDataGrid;
            // Clearing both maps keeps a previous print's columns from affecting this one.
            _lookupColumnCollection.Clear();
            _cellOverrideRigthTypeColumnCollection.Clear();

            // The copy is sorted by DisplayIndex so the printed order follows the on-screen order,
            // e.g. B (DisplayIndex 0) before A (DisplayIndex 2), whatever order the Columns
            // collection holds.
            List<Microsoft.Windows.Controls.DataGridColumn> columns = new List<Microsoft.Windows.Controls.DataGridColumn>(extendedDataGrid.Columns);
            columns.Sort((x, y) => x.DisplayIndex.CompareTo(y.DisplayIndex));

            FormDescription formDescription = new FormDescription();
            formDescription.ColumnsDescriptions = new List<ColumnDescription>();
            foreach (Microsoft.Windows.Controls.DataGridColumn column in columns)
            {
                // Contains compares exact types, so a subclass of a listed column type is skipped
                // as well as any hidden column.
                if (column.Visibility != Visibility.Visible || !_knownTypeColumn.Contains(column.GetType()))
                    continue;

                // With any subscriber, the event args always carry a non-null Description, so the
                // default below is built only when no one subscribes. A subscriber that leaves
                // PropertyName empty drops the column at the check further down.
                ColumnDescription description = DoNeedColumnDescription(column);
                if (description == null)
                {
                    description = new ColumnDescription();
                    description.Header = column.Header != null ? column.Header.ToString() : string.Empty;
                    description.PropertyName = column.GetBindingPath();
                    // ActualWidth is truncated, not rounded: 120.7 pixels becomes 120.
                    description.DisplayWidth = (int)column.ActualWidth;
                    description.Alignment = Alignment.aLeft;
                    if (column is ExtendedDataGridCheckBoxColumn)
                        description.DataType = GridPrinting.DataType.dtBoolean;
                    else if (column is ExtendedDataGridDatePickerColumn)
                        description.DataType = GridPrinting.DataType.dtDateTime;
                    else
                        description.DataType = GridPrinting.DataType.dtAlphanumeric;
                }
                // A column without a binding path has no value to fetch, so it is neither
                // described nor entered in the two maps.
                if (string.IsNullOrEmpty(description.PropertyName))
                    continue;

                ExtendedDataGridLookupColumn lookupColumn = column as ExtendedDataGridLookupColumn;
                // The key is the PropertyName, which must equal the field name that NeedFieldData
                // later looks up.
                if (lookupColumn != null && lookupColumn.Kind != null)
                    _lookupColumnCollection[description.PropertyName] = lookupColumn.Kind;

                IExtendedDataGridColumn extendedColumn = column as IExtendedDataGridColumn;
                // Only a Binding with a Path is recorded; other binding kinds in
                // CellOverrideRightTypeBinding are ignored.
                Binding rightBinding = extendedColumn != null ? extendedColumn.CellOverrideRightTypeBinding as Binding : null;
                if (rightBinding != null && rightBinding.Path != null)
                    _cellOverrideRigthTypeColumnCollection[description.PropertyName] = rightBinding.Path.Path;

                formDescription.ColumnsDescriptions.Add(description);
            }

            ExecuteToNativeWorld("PrintGrid", Lanlavik.Runtime.InteropServices.Serialization.SerializeHelper.Serialize(formDescription));
        }

        /// <summary>
        /// Resolves a path against _currentItem. A DynamicRow answers "Header" through a non-public
        /// Header property and its DisplayLabel, and answers any other name through the first cell
        /// whose BindingPropertyName matches, ignoring case. Other objects are walked segment by
        /// segment through a dotted path. The method returns null when a step yields null or the
        /// path cannot be resolved.
        /// </summary>
        private object GetValue(string propertyPath)
        {
            string[] properties = propertyPath.Split('.');
            object obj = _currentItem;
            if (obj is DynamicRow)
            {
                DynamicRow row = obj as DynamicRow;
                if (propertyPath.Equals("Header", StringComparison.OrdinalIgnoreCase))
                {
                    PropertyInfo dynamicPropertyInfo = obj.GetType().GetProperty(propertyPath, BindingFlags.Instance | BindingFlags.NonPublic);
                    if (dynamicPropertyInfo != null)
                    {
                        object headerValue = dynamicPropertyInfo.GetValue(row, null);
                        dynamicPropertyInfo = headerValue.GetType().GetProperty("DisplayLabel");
                        if (dynamicPropertyInfo != null)
                        {
                            return dynamicPropertyInfo.GetValue(headerValue, null);
                        }
                    }
                }
                else
                {
                    foreach (IDynamicCellBase cell in row.Cells)
                    {
                        if (cell.BindingPropertyName.Equals(propertyPath, StringComparison.OrdinalIgnoreCase))
                        {

                            // A cell whose right is None yields null, so its value is not printed.
                            return cell.DynamicCellOverrideRightType != RightType.None ? cell.Value : null;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < properties.Length; i++)
                {
                    PropertyInfo pi;
                    if (properties[i].IndexOf('[') != -1)
                    {
                        string propertyName = properties[i].Substring(0, properties[i].IndexOf('['));
                        // The index is taken between '[' and the last character, so ']' must end
                        // the segment: for "Lines[2]" the length is 8 and '[' is at 5, so
                        // Substring(6, 1) gives "2".
                        int index = int.Parse(properties[i].Substring(properties[i].IndexOf('[') + 1, properties[i].Length - properties[i].IndexOf('[') - 2), CultureInfo.CurrentCulture);

                        pi = obj.GetType().GetProperty(propertyName);
                        if (pi != null)
                        {
                            IList list = pi.GetValue(obj, null) as IList;
                            // An index past the end of the list returns null instead of throwing.
                            if (index < list.Count)
                            {
                                if (i < properties.Length - 1)
                                {
                                    // An intermediate list element becomes the object for the next
                                    // segment; a null element ends the walk with null.
                                    obj = list[index];
                                    if (obj == null) return null;
                                }
                                else
                                {
                                    return list[index];
                                }
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                    else
                    {
                        pi = obj.GetType().GetProperty(properties[i]);
                        if (pi != null)
                        {
                            if (i < properties.Length - 1)
                            {
                                obj = pi.GetValue(obj, null);
                                if (obj == null) return null;
                            }
                            else
                            {
                                return pi.GetValue(obj, null);
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Converts the raw value to a nullable struct. Null or empty text gives null. Booleans and
        /// "True"/"False" text become 1d/0d. Decimal, int, long, float and short become double, and
        /// a DateTime target goes through Convert.ToDateTime. The final unboxing cast needs the
        /// boxed value to be exactly T: for example, int 5 becomes 5d and unboxes for T = double.
        /// </summary>
        private T? GetValue<T>(string propertyPath) where T : struct
        {
            object val = GetValue(propertyPath);
            if (val == null || string.IsNullOrEmpty(val.ToString()))
                return null;
            if (val.GetType() == typeof(bool))
            {
                if ((bool)val)
                    val = 1d;
                else
                    val = 0d;
            }
            else if (val.ToString().Equals("True", StringComparison.OrdinalIgnoreCase))
            {
                val = 1d;
            }
            else if (val.ToString().Equals("False", StringComparison.OrdinalIgnoreCase))
            {
                val = 0d;
            }
            else if (val.GetType() == typeof(decimal))
            {
                val = Convert.ToDouble((decimal)val);
            }
            else if (val.GetType() == typeof(int))
            {
                val = Convert.ToDouble((int)val);
            }
            else if (val is long || val is float || val is short)
            {
                val = Convert.ToDouble(val, CultureInfo.CurrentCulture);
            }
            else if (typeof(T) == typeof(DateTime))
            {
                val = Convert.ToDateTime(val, CultureInfo.CurrentCulture);
            }

            return (T)val;
        }

        /// <summary>
        /// Keeps null distinct from the empty string, so a missing value stays null for the caller.
        /// </summary>
        private string GetStringValue(string propertyPath)
        {
            object val = GetValue(propertyPath);
            if (val != null)
                return val.ToString();
            else
                return null;
        }

        /// <summary>
        /// Méthode NeedIteration de NativeReporting
        /// </summary>
        /// <param name="args">Argument de la commande NeedIteration</param>
        /// <returns>Retourne Vrai si le traitement d'un item est réussis</returns>
        protected override bool NeedIteration(NeedIterationCommandArgs args)
        {
            // In Extended selection mode with the flag off, only the selected items of the
            // IListView are printed; otherwise every item in Items is printed. OccurrenceNumber
            // counts from 1.
            if (ExtendedDataGrid.SelectionMode == Microsoft.Windows.Controls.DataGridSelectionMode.Extended && !_imprimerToutTableauDataGridExtended)
            {
                IListView collectionView = ExtendedDataGrid.ItemsSource as IListView;
                if (collectionView == null)
                    throw new NotSupportedException("L'ItemSource du DataGrid doit être une ListView");

                // With 3 selected items, occurrences 1 to 3 set _currentItem and return true, and
                // occurrence 4 returns false.
                if (args.OccurrenceNumber <= collectionView.SelectedItems.Count)
                {
                    _currentItem = collectionView.SelectedItems[args.OccurrenceNumber - 1];
                    // Un enregistrement à imprimer existe
                    args.IsOccurrenceExist = true;
                    return true;
                }
            }
            else
            {
                if (args.OccurrenceNumber <= ExtendedDataGrid.Items.Count)
                {
                    _currentItem = ExtendedDataGrid.Items[args.OccurrenceNumber - 1];

                    // The new-item placeholder row returns false without setting
                    // IsOccurrenceExist, the same result as running past the end.
                    if (_currentItem == CollectionView.NewItemPlaceholder)
                        return false;

                    // Un enregistrement à imprimer existe
                    args.IsOccurrenceExist = true;
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Méthode NeedFieldData de NativeReporting
        /// </summary>
        /// <param name="args">Argument de la commande NeedFieldData</param>
        /// <returns>Retourne Vrai si le traitement d'un Field est réussis</returns>
        protected override bool NeedFieldData(NeedFieldDataCommandArgs args)
        {
            // Only DataField fields are filled. The right check comes first, then the lookup text,
            // then the plain value by data type; other field kinds and unmatched data types return
            // false.
            bool handled = false;
            DataValue dataValue = args.DataValue;

            if (args.Field.Kind == FieldKind.DataField)
            {
                string bindingPropertyName;
                if (_cellOverrideRigthTypeColumnCollection.TryGetValue(args.Field.Name, out bindingPropertyName))
                {
                    var cellRightType = GetValue<RightType>(bindingPropertyName);

                    // A row whose right is None returns the DataValue as received and reports it
                    // handled, so no value is read for that field.
                    if (cellRightType.HasValue && cellRightType == RightType.None)
                    {
                        args.DataValue = dataValue;
                        return true;
                    }
                }

                LookupKindBase lookupKind = null;
                if (_lookupColumnCollection.TryGetValue(args.Field.Name, out lookupKind))
                {
                    object val = GetValue(args.Field.Name);
                    if (val != null)
                    {
                        // The lookup manager type comes from the kind's non-public ManagerType
                        // property. A new manager is created for every value and given the kind
                        // before KeyToText is called.
                        LookupManagerBase LookupManagerBase = Activator.CreateInstance(lookupKind.GetType().GetProperty("ManagerType", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lookupKind, null) as Type) as LookupManagerBase;
                        LookupManagerBase.Kind = lookupKind;

                        if (val is IList)
                        {
                            dataValue.AlphanumericData = string.Empty;

                            // List values are joined with ';': keys 3 and 7 give "text of 3;text
                            // of 7".
                            foreach (object valueItem in val as IList)
                            {
                                if (!string.IsNullOrEmpty(dataValue.AlphanumericData))
                                    dataValue.AlphanumericData += ";";

                                dataValue.AlphanumericData += LookupManagerBase.KeyToText(valueItem);
                            }
                        }
                        else
                        {
                            dataValue.AlphanumericData = LookupManagerBase.KeyToText(val);
                        }
                    }
                    else
                    {
                        // A null lookup key prints as empty text but still counts as handled.
                        dataValue.AlphanumericData = string.Empty;
                    }
                    handled = true;
                }
                if (!handled)
                {
                    switch (dataValue.DataType)
                    {
                        case DataType.Char:
                            dataValue.AlphanumericData = GetStringValue(args.Field.Name);
                            if (!string.IsNullOrEmpty(dataValue.AlphanumericData))
                            {
                                // NUL characters are removed from text values before printing.
                                dataValue.AlphanumericData = dataValue.AlphanumericData.Replace("\0", string.Empty);
                            }
                            handled = true;
                            break;
                        case DataType.Numeric:
                        case DataType.Currency:
                            double? num = GetValue<double>(args.Field.Name);
                            if (num != null)
                            {
                                dataValue.NumericData = num.Value;
                                handled = true;
                            }
                            else
                            {
                                // A missing numeric or currency value prints as 0 rather than
                                // leaving the field unhandled.
                                dataValue.NumericData = 0;
                                handled = true;
                            }
                            break;
                        case DataType.Date:
                            DateTime? date = GetValue<DateTime>(args.Field.Name);
                            if (date != null)
                            {
                                dataValue.DateTimeData = date;
                            }
                            else
                            {
                                // A missing date is sent as 30 December 1899, the zero point of
                                // the OLE Automation date scale.
                                dataValue.DateTimeData = new DateTime(1899, 12, 30);
                            }
                            handled = true;
                            break;
                    }
                }
            }

            args.DataValue = dataValue;
            return handled;
        }

        /// <summary>
        /// The exact column types that PrintGrid is allowed to print.
        /// </summary>
        private static readonly IList<Type> _knownTypeColumn = new List<Type>(
            new Type[]  {
                          typeof(ExtendedDataGridTextColumn),
                          typeof(ExtendedDataGridCheckBoxColumn),
                          typeof(ExtendedDataGridLookupColumn),
                          typeof(ExtendedDataGridDatePickerColumn),
                          typeof(ExtendedDataGridTemplateColumn),
                          typeof(ExtendedDataGridRichTextColumn),
                           typeof(ExtendedDataGridImageColumn)
                        }
            );

        /// <summary>
        /// Le module associé
        /// </summary>
        protected IUIModule Module
        {
            // Found by walking the grid's DataContext through ModuleHelper.DonneModule, following
            // Owner links and DataContexts until an IUIModule appears.
            get { return ModuleHelper.DonneModule<IUIModule>(ExtendedDataGrid.DataContext); }
        }
        /// <summary>
        /// Méthode ThrowBusinessResult d'IUIModule
        /// </summary>
        /// <param name="businessResult">BusinessResult du Module</param>
        protected void ThrowBusinessResult(BusinessResult businessResult)
        {
            Module.ThrowBusinessResult(businessResult);
        }

        /// <summary>
        /// Evenemment NeedColumnDescription recevant NeedColumnDescriptionEventArgs
        /// </summary>
        public event EventHandler<NeedColumnDescriptionEventArgs> NeedColumnDescription;

        private ColumnDescription DoNeedColumnDescription(Microsoft.Windows.Controls.DataGridColumn column)
        {
            // With no subscribers this returns null, and PrintGrid then builds a description from
            // the column itself.
            if (NeedColumnDescription != null)
            {
                var eventArgs = new NeedColumnDescriptionEventArgs(column);
                NeedColumnDescription(this, eventArgs);
                return eventArgs.Description;
            }
            return null;
        }

        #region IObjectProvider Members

        /// <summary>
        /// Méthode InstanceFor d'IObjectProvider
        /// </summary>
        /// <param name="description">Description impl. IObjectDescription</param>
        /// <returns>Retourn un objet générique TDescriptableObject</returns>
        public TDescriptableObject InstanceFor<TDescriptableObject>(IObjectDescription<TDescriptableObject> description) where TDescriptableObject : class
        {
            // The call is delegated to the current module, which must implement IObjectProvider
            // for the cast to succeed.
            return ((IObjectProvider)Module).InstanceFor(description);
        }

        /// <summary>
        /// Méthode TranslateFor d'IObjectProvider
        /// </summary>
        /// <param name="refDescription">Description de type objet acceptant IObjectDescription</param>
        /// <param name="bindedDescription">Description comme refDescription</param>
        public void TranslateFor(IObjectDescription refDescription, IObjectDescription bindedDescription)
        {
            ((IObjectProvider)Module).TranslateFor(refDescription, bindedDescription);
        }

        #endregion

    }
}
