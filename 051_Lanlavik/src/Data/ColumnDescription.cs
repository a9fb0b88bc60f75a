using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;

namespace Lanlavik.Data
{
    /// <summary>
    /// Description d'une colonne objet ColumnType.Reference, ColumnType.ListObjects, ColumnType.ListValues
    /// </summary>
    [Serializable]
    public abstract class ObjectColumnDescription : PropertyWithAttributesDescription
    {
        private readonly IList<ColumnDescription> _columnDescriptions;

        /// <summary>
        /// Creates an ObjectColumnDescription
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="columnType">ColumnType must be one of these : ColumnType.Reference, ColumnType.ListObjects, ColumnType.ListValues.</param>
        /// <param name="columnDescriptions"></param>
        protected ObjectColumnDescription(string columnName, ColumnType columnType, IList<ColumnDescription> columnDescriptions)
            : base(columnName, columnType, Array.Empty<Attribute>())
        {
            // Only the three composite kinds can have child columns. Any other kind is rejected
            // before the children are stored.
            if (columnType != ColumnType.Reference &&
                columnType != ColumnType.ListObjects &&
                columnType != ColumnType.ListValues)
            {
                throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture, "Only kinds ColumnType.Reference, ColumnType.ListObjects or ColumnType.ListValues may have children descriptions. Not supported for ColumnType.{0}", columnType));
            }

            // The list is stored as given, not copied, so changes the caller makes later show up
            // here. It may be null.
            _columnDescriptions = columnDescriptions;
        }

        /// <summary>
        /// Descriptions des colonnes enfants
        /// </summary>
        public IList<ColumnDescription> ColumnDescriptions { get { return _columnDescriptions; } }

        /// <summary>
        /// Determines the Type that matches the ColumnType of the current instance.
        /// </summary>
        /// <returns></returns>
        public sealed override Type GetRealType()
        {
            // Sealed so subclasses cannot change it. For the three composite kinds the base method
            // returns typeof(IDataReader).
            return base.GetRealType();
        }
    }

    /// <summary>
    /// Description d'une propriété de type Reference
    /// </summary>
    [Serializable]
    public sealed class ReferenceColumnDescription : ObjectColumnDescription
    {
        /// <summary>
        /// Creates a ReferenceColumnDescription
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="columnDescriptions"></param>
        public ReferenceColumnDescription(string columnName, IList<ColumnDescription> columnDescriptions)
            : base(columnName, ColumnType.Reference, columnDescriptions)
        {
        }
    }

    /// <summary>
    /// Description d'une propriété de type ListObjects
    /// </summary>
    [Serializable]
    public sealed class ListObjectsColumnDescription : ObjectColumnDescription
    {
        /// <summary>
        /// Creates a ListObjectsColumnDescription
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="columnDescriptions"></param>
        public ListObjectsColumnDescription(string columnName, IList<ColumnDescription> columnDescriptions)
            : base(columnName, ColumnType.ListObjects, columnDescriptions)
        {
        }
    }

    /// <summary>
    /// Description d'une propriété de type ListValues
    /// </summary>
    [Serializable]
    public sealed class ListValuesColumnDescription : ObjectColumnDescription
    {
        /// <summary>
        /// Creates a ListValuesColumnDescription
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="columnDescriptions"></param>
        public ListValuesColumnDescription(string columnName, IList<ColumnDescription> columnDescriptions)
            : base(columnName, ColumnType.ListValues, columnDescriptions)
        {
        }
    }

    /// <summary>
    /// Description d'une colonne nommée ColumnName de type ColumnType
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{GetType().FullName} : {ColumnName} ({ColumnType})")]
    public class ColumnDescription
    {
        private readonly string _columnName;

        private readonly ColumnType _columnType;

        /// <summary>
        /// Creates a ColumnDescription
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="columnType"></param>
        public ColumnDescription(string columnName, ColumnType columnType)
        {
            _columnName = columnName;
            _columnType = columnType;
        }

        /// <summary>
        /// Obtains the Name of the column
        /// </summary>
        public string ColumnName
        {
            get
            {
                return _columnName;
            }
        }

        /// <summary>
        /// Obtains the data type of the column
        /// </summary>
        public ColumnType ColumnType
        {
            get
            {
                return _columnType;
            }
        }

        /// <summary>
        /// Indique si le type de colonne ColumnType est un type valeur
        /// </summary>
        protected static bool IsValueColumnType(ColumnType columnType)
        {
            // Throws for kinds not listed below, so a new ColumnType value must be added here.
            switch (columnType)
            {
                case ColumnType.String:
                case ColumnType.Integer:
                case ColumnType.SmallInt:
                case ColumnType.LongInt:
                case ColumnType.Double:
                case ColumnType.DateTime:
                case ColumnType.Boolean:
                case ColumnType.Guid:
                case ColumnType.Blob:
                case ColumnType.Byte:
                case ColumnType.Decimal:
                case ColumnType.Single:
                case ColumnType.TimeSpan:
                    return true;
                case ColumnType.Object:
                case ColumnType.DataReader:
                case ColumnType.Reference:
                case ColumnType.ListObjects:
                case ColumnType.ListValues:
                    return false;
                default:
                    throw new ArgumentOutOfRangeException(nameof(columnType));
            }
        }

        /// <summary>
        /// The reverse of GetColumnType(ColumnType). Any type not matched exactly, including
        /// nullable types, becomes Object.
        /// </summary>
        private static ColumnType GetColumnType(Type columnType)
        {
            if (columnType == typeof(string))
                return ColumnType.String;
            else if (columnType == typeof(int))
                return ColumnType.Integer;
            else if (columnType == typeof(short))
                return ColumnType.SmallInt;
            else if (columnType == typeof(long))
                return ColumnType.LongInt;
            else if (columnType == typeof(Guid))
                return ColumnType.Guid;
            else if (columnType == typeof(DateTime))
                return ColumnType.DateTime;
            else if (columnType == typeof(double))
                return ColumnType.Double;
            else if (columnType == typeof(bool))
                return ColumnType.Boolean;
            else if (columnType == typeof(byte[]))
                return ColumnType.Blob;
            else if (columnType == typeof(byte))
                return ColumnType.Byte;
            else if (columnType == typeof(decimal))
                return ColumnType.Decimal;
            else if (columnType == typeof(float))
                return ColumnType.Single;
            else if (columnType == typeof(IDataReader))
                return ColumnType.DataReader;
            else if (columnType == typeof(TimeSpan))
                return ColumnType.TimeSpan;
            else
                return ColumnType.Object;
        }

        /// <summary>
        /// Determines the Type that matches the ColumnType of the current instance.
        /// </summary>
        /// <returns>The System.Type that matches the ColumnType of the current instance.</returns>
        public virtual Type GetRealType()
        {
            // Calls the public ColumnType overload, not the private Type overload above.
            return GetColumnType(this.ColumnType);
        }

        /// <summary>
        /// Retourne la table de correspondance entre le type de colonne ColumnType et le type C#.
        /// </summary>
        /// <param name="columnType">Base type in a data reader or database</param>
        /// <returns>Complex type on the .NET side of a data reader</returns>
        public static Type GetColumnType(ColumnType columnType)
        {
            // Reference, ListObjects and ListValues are read as nested data readers.
            switch (columnType)
            {
                case ColumnType.String:
                    return typeof(string);
                case ColumnType.SmallInt:
                    return typeof(short);
                case ColumnType.Integer:
                    return typeof(int);
                case ColumnType.LongInt:
                    return typeof(long);
                case ColumnType.Boolean:
                    return typeof(bool);
                case ColumnType.DateTime:
                    return typeof(DateTime);
                case ColumnType.Double:
                    return typeof(double);
                case ColumnType.Guid:
                    return typeof(Guid);
                case ColumnType.Blob:
                    return typeof(byte[]);
                case ColumnType.Byte:
                    return typeof(byte);
                case ColumnType.Decimal:
                    return typeof(Decimal);
                case ColumnType.Single:
                    return typeof(float);
                case ColumnType.TimeSpan:
                    return typeof(TimeSpan);
                case ColumnType.DataReader:
                case ColumnType.Reference:
                case ColumnType.ListObjects:
                case ColumnType.ListValues:
                    return typeof(IDataReader);
            }

            // Object, and any kind not listed, gives null, so callers must check for it.
            return null;
        }

        /// <summary>
        /// Crée les descriptions des colonnes d'un data reader
        /// </summary>
        /// <param name="dataReader"></param>
        /// <returns></returns>
        public static Collection<ColumnDescription> CreateColumnsDescription(IDataReader dataReader)
        {
            var columnDescriptions = new Collection<ColumnDescription>();
            // Same as i < FieldCount. With zero fields, the result is an empty collection.
            for (int i = 0; i <= (dataReader.FieldCount - 1); i++)
            {
                // The field type is looked up again by full name in its own assembly before it is
                // mapped. Names are not checked for duplicates.
                columnDescriptions.Add(new ColumnDescription(dataReader.GetName(i), GetColumnType(dataReader.GetFieldType(i).Assembly.GetType(dataReader.GetFieldType(i).FullName))));
            }

            return columnDescriptions;
        }
    }
}
