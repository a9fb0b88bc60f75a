/*
 * Builds runtime type descriptions for DynamicEntity from lists of column descriptions, caches
 * them, and converts entities to and from tabular data. GetOrCreateTypeDescription keys a static
 * cache by business name plus a recursive shape string, so column lists of identical shape share
 * one instance. The constructor fetches a child description for each object column except
 * ListValues. CreateEntity gives new entities empty lists, ReadEntity turns nested readers in a
 * record into child entities or value lists, and ToDataTable does the reverse so CreateStream can
 * write entities into a DataContainer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace Lanlavik.Data
{
    /// <summary>
    /// Description du type d'une entité dynamique, tirée des descriptions de colonnes d'un conteneur de
    /// données : ses propriétés, leur type et leurs attributs, et la description des entités filles
    /// (colonnes référence ou listes). Une description est partagée par toutes les colonnes de même forme.
    /// </summary>
    public sealed class DynamicViewTypeDescription
    {
        /// <summary>
        /// Cache keyed by the business name followed by the shape string from AppendShape; this
        /// class only adds entries and never removes any, so it holds one description per distinct
        /// name and shape.
        /// </summary>
        private static readonly Dictionary<string, DynamicViewTypeDescription> _descriptions = new Dictionary<string, DynamicViewTypeDescription>();

        private readonly IList<ColumnDescription> _columnDescriptions;
        /// <summary>
        /// Add throws ArgumentException on a duplicate column name, so a column list repeating a
        /// name cannot be described.
        /// </summary>
        private readonly Dictionary<string, ColumnDescription> _columnsByName = new Dictionary<string, ColumnDescription>();
        private readonly Dictionary<string, DynamicViewTypeDescription> _childsTypeDescription = new Dictionary<string, DynamicViewTypeDescription>();

        private DynamicViewTypeDescription(string businessName, IList<ColumnDescription> columnDescriptions)
        {
            BusinessName = businessName;
            _columnDescriptions = columnDescriptions;
            foreach (ColumnDescription column in columnDescriptions)
            {
                _columnsByName.Add(column.ColumnName, column);
                ObjectColumnDescription objectColumn = column as ObjectColumnDescription;
                // ListValues columns hold plain values read from their first child column, not
                // entities, so they get no child description; GetListValuesType types them
                // instead.
                if (objectColumn != null && column.ColumnType != ColumnType.ListValues)
                {
                    // Runs while the caller already holds the cache lock; the lock is reentrant,
                    // so the nested lookup for the child shape is allowed. The child's business
                    // name is its column name.
                    _childsTypeDescription.Add(column.ColumnName, GetOrCreateTypeDescription(column.ColumnName, objectColumn.ColumnDescriptions));
                }
            }
        }

        #region Description

        /// <summary>
        /// Nom métier : celui de la collection de colonnes, ou de la colonne dont les entités sont filles.
        /// </summary>
        public string BusinessName { get; private set; }

        public IEnumerable<string> PropertiesName
        {
            get { return _columnDescriptions.Select(column => column.ColumnName); }
        }

        /// <summary>
        /// Descriptions des entités filles, par nom de propriété référence ou liste d'entités.
        /// </summary>
        public IDictionary<string, DynamicViewTypeDescription> ChildsTypeDescription
        {
            get { return _childsTypeDescription; }
        }

        public ColumnDescription GetColumnDescription(string propertyName)
        {
            ColumnDescription column;
            // Returns null for an unknown name, whereas GetPropertyType and GetPropertyAttributes
            // index the dictionary directly and throw KeyNotFoundException.
            return _columnsByName.TryGetValue(propertyName, out column) ? column : null;
        }

        /// <summary>
        /// Type de la propriété : celui de la colonne pour une valeur, DynamicEntity pour une référence,
        /// une liste d'entités ou de valeurs pour les listes.
        /// </summary>
        public Type GetPropertyType(string propertyName)
        {
            ColumnDescription column = _columnsByName[propertyName];
            switch (column.ColumnType)
            {
                case ColumnType.Reference:
                    return typeof(DynamicEntity);
                case ColumnType.ListObjects:
                    return typeof(List<DynamicEntity>);
                case ColumnType.ListValues:
                    // For example, a ListValues column whose first child column has real type int?
                    // gives List<int>, since GetListValuesType unwraps Nullable.
                    return typeof(List<>).MakeGenericType(GetListValuesType((ObjectColumnDescription)column));
                default:
                    return column.GetRealType();
            }
        }

        public IEnumerable<Attribute> GetPropertyAttributes(string propertyName)
        {
            PropertyWithAttributesDescription column = _columnsByName[propertyName] as PropertyWithAttributesDescription;
            // Columns that carry no attributes yield an empty sequence rather than null.
            return column == null ? Enumerable.Empty<Attribute>() : column.Attributes;
        }

        #endregion

        #region Entities

        /// <summary>
        /// Nouvelle entité de cette description ; ses listes sont vides.
        /// </summary>
        public DynamicEntity CreateEntity()
        {
            DynamicEntity entity = new DynamicEntity();
            Initialize(entity);
            return entity;
        }

        public DynamicEntity CreateChildEntity(string propertyName)
        {
            // Only Reference and ListObjects columns have an entry here; any other name throws
            // KeyNotFoundException.
            return _childsTypeDescription[propertyName].CreateEntity();
        }

        /// <summary>
        /// Donne à l'entité la description des entités filles de la propriété.
        /// </summary>
        public void InitializeChildEntity(string propertyName, DynamicEntity entity)
        {
            _childsTypeDescription[propertyName].Initialize(entity);
        }

        private void Initialize(DynamicEntity entity)
        {
            entity.TypeDescription = this;
            foreach (ColumnDescription column in _columnDescriptions)
            {
                object value = null;
                // List properties get a fresh empty list so callers can add items at once; every
                // other property starts as null.
                if (column.ColumnType == ColumnType.ListObjects || column.ColumnType == ColumnType.ListValues)
                {
                    value = Activator.CreateInstance(GetPropertyType(column.ColumnName));
                }
                entity.Values[column.ColumnName] = value;
            }
        }

        #endregion

        #region Static

        public static DynamicViewTypeDescription GetOrCreateTypeDescription(IList<ColumnDescription> columnDescriptions)
        {
            ColumnDescriptionCollection collection = columnDescriptions as ColumnDescriptionCollection;
            // Only a ColumnDescriptionCollection supplies a name; any other list gets a null
            // business name, which StringBuilder treats as empty.
            return GetOrCreateTypeDescription(collection == null ? null : collection.Name, columnDescriptions);
        }

        private static DynamicViewTypeDescription GetOrCreateTypeDescription(string businessName, IList<ColumnDescription> columnDescriptions)
        {
            if (columnDescriptions == null)
            {
                throw new ArgumentNullException(nameof(columnDescriptions));
            }

            // For example, a collection "Order" with one nullable value column Id gives a key of
            // the form "Order(Id:ValueColumnDescription:<ColumnType>?;)", and an object column
            // adds its child shape in nested parentheses.
            StringBuilder key = new StringBuilder(businessName);
            AppendShape(key, columnDescriptions);
            lock (_descriptions)
            {
                DynamicViewTypeDescription description;
                if (!_descriptions.TryGetValue(key.ToString(), out description))
                {
                    description = new DynamicViewTypeDescription(businessName, columnDescriptions);
                    _descriptions.Add(key.ToString(), description);
                }
                return description;
            }
        }

        public static DynamicViewTypeDescription GetTypeDescription(DynamicEntity entity)
        {
            return entity.TypeDescription;
        }

        /// <summary>
        /// Entité lue au premier enregistrement ; null s'il n'y en a pas.
        /// </summary>
        public static DynamicEntity ConvertToEntity(IDataReader dataReader, DynamicViewTypeDescription typeDescription)
        {
            // Consumes only the first record, leaving the reader after it.
            return dataReader.Read() ? typeDescription.ReadEntity(dataReader) : null;
        }

        public static List<DynamicEntity> ConvertToListOfEntities(IDataReader dataReader, DynamicViewTypeDescription typeDescription)
        {
            List<DynamicEntity> entities = new List<DynamicEntity>();
            while (dataReader.Read())
            {
                // Each record yields a new entity with its own DynamicEntityKey; an empty reader
                // gives an empty list.
                entities.Add(typeDescription.ReadEntity(dataReader));
            }
            return entities;
        }

        /// <summary>
        /// Conteneur de données (en mémoire, au début) portant l'entité, selon sa description.
        /// </summary>
        public static Stream CreateStream(DynamicEntity entity)
        {
            return CreateStream(new List<DynamicEntity> { entity });
        }

        /// <summary>
        /// Conteneur de données (en mémoire, au début) portant les entités, selon la description de la
        /// première.
        /// </summary>
        public static Stream CreateStream(IList<DynamicEntity> entities)
        {
            // The first entity supplies the columns for the whole container, so at least one is
            // required.
            if (entities == null || entities.Count == 0)
            {
                throw new ArgumentException("At least one entity is needed to describe the container.", nameof(entities));
            }

            // The first entity must have been created or initialized by a description; every
            // entity is then written with that one description.
            DynamicViewTypeDescription typeDescription = entities[0].TypeDescription;
            MemoryStream stream = new MemoryStream();
            using (DataTable table = typeDescription.ToDataTable(entities))
            using (DataContainer container = new DataContainer(stream, typeDescription._columnDescriptions, true))
            {
                foreach (DataRow row in table.Rows)
                {
                    container.Append();
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        // Copies by ordinal, which holds because ToDataTable adds its columns in
                        // the order of _columnDescriptions, the same list given to the container.
                        container[i] = row[i];
                    }
                    container.Post();
                }
            }
            // The container is disposed before rewinding, and the stream itself is left open for
            // the caller.
            stream.Position = 0;
            return stream;
        }

        #endregion

        #region Private methods

        private DynamicEntity ReadEntity(IDataRecord record)
        {
            DynamicEntity entity = new DynamicEntity();
            entity.TypeDescription = this;
            for (int i = 0; i < _columnDescriptions.Count; i++)
            {
                ColumnDescription column = _columnDescriptions[i];
                // Reads by ordinal, so the record's columns must be in the order of
                // _columnDescriptions; DBNull becomes null before the type switch.
                object value = record.IsDBNull(i) ? null : record.GetValue(i);
                switch (column.ColumnType)
                {
                    case ColumnType.Reference:
                        IDataReader referenceReader = value as IDataReader;
                        // A nested reader becomes the child entity from its first row; a null or
                        // non-reader value gives a null reference.
                        value = referenceReader == null ? null : ConvertToEntity(referenceReader, _childsTypeDescription[column.ColumnName]);
                        break;
                    case ColumnType.ListObjects:
                        IDataReader listReader = value as IDataReader;
                        // A missing nested reader gives an empty list, so list properties are
                        // never null after reading.
                        value = listReader == null ? new List<DynamicEntity>() : ConvertToListOfEntities(listReader, _childsTypeDescription[column.ColumnName]);
                        break;
                    case ColumnType.ListValues:
                        IList values = (IList)Activator.CreateInstance(GetPropertyType(column.ColumnName));
                        IDataReader valuesReader = value as IDataReader;
                        // Only column 0 of the nested reader is read, one value per row, with
                        // DBNull mapped to null.
                        while (valuesReader != null && valuesReader.Read())
                        {
                            values.Add(valuesReader.IsDBNull(0) ? null : valuesReader.GetValue(0));
                        }
                        value = values;
                        break;
                }
                entity.Values[column.ColumnName] = value;
            }
            return entity;
        }

        private DataTable ToDataTable(IEnumerable<DynamicEntity> entities)
        {
            DataTable table = new DataTable(BusinessName);
            foreach (ColumnDescription column in _columnDescriptions)
            {
                Type realType = column.GetRealType() ?? typeof(object);
                // Object columns are typed IDataReader because they hold nested readers; nullable
                // types are unwrapped, since DataTable columns cannot be Nullable<T> (int? becomes
                // int), and a column without a real type falls back to object.
                table.Columns.Add(column.ColumnName, column is ObjectColumnDescription ? typeof(IDataReader) : Nullable.GetUnderlyingType(realType) ?? realType);
            }

            foreach (DynamicEntity entity in entities)
            {
                DataRow row = table.NewRow();
                foreach (ColumnDescription column in _columnDescriptions)
                {
                    object value;
                    // A property missing from Values leaves value null, which is stored as DBNull.
                    entity.Values.TryGetValue(column.ColumnName, out value);
                    switch (column.ColumnType)
                    {
                        case ColumnType.Reference:
                            // A single reference is written as a one-row table read through its
                            // own reader, the form ReadEntity expects.
                            value = value == null ? null : _childsTypeDescription[column.ColumnName].ToDataTable(new[] { (DynamicEntity)value }).CreateDataReader();
                            break;
                        case ColumnType.ListObjects:
                            // Each list item is cast to DynamicEntity and written with the child
                            // description, one row per item.
                            value = value == null ? null : _childsTypeDescription[column.ColumnName].ToDataTable(((IEnumerable)value).Cast<DynamicEntity>()).CreateDataReader();
                            break;
                        case ColumnType.ListValues:
                            // A list of values becomes a one-column table through ToValuesTable.
                            value = value == null ? null : ToValuesTable((ObjectColumnDescription)column, (IEnumerable)value).CreateDataReader();
                            break;
                    }
                    // Null values, including null references and lists, are stored as DBNull so
                    // the typed column accepts them.
                    row[column.ColumnName] = value ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }
            return table;
        }

        private static DataTable ToValuesTable(ObjectColumnDescription column, IEnumerable values)
        {
            DataTable table = new DataTable(column.ColumnName);
            // A list of values is described by its first child column alone; its name and type
            // define the single table column.
            ColumnDescription valueColumn = column.ColumnDescriptions[0];
            table.Columns.Add(valueColumn.ColumnName, GetListValuesType(column));
            foreach (object value in values)
            {
                // Null items are stored as DBNull, keeping one row per list item.
                table.Rows.Add(value ?? DBNull.Value);
            }
            return table;
        }

        private static Type GetListValuesType(ObjectColumnDescription column)
        {
            // A child column without a real type falls back to object, and Nullable<T> is
            // unwrapped to T.
            Type type = column.ColumnDescriptions[0].GetRealType() ?? typeof(object);
            return Nullable.GetUnderlyingType(type) ?? type;
        }

        private static void AppendShape(StringBuilder key, IList<ColumnDescription> columnDescriptions)
        {
            key.Append('(');
            foreach (ColumnDescription column in columnDescriptions)
            {
                // The description's class name and ColumnType are both part of the key, so columns
                // of the same name but a different kind or nullability never share a description;
                // each column ends with ';' and nested shapes are wrapped in parentheses.
                key.Append(column.ColumnName).Append(':').Append(column.GetType().Name).Append(':').Append(column.ColumnType);
                ValueColumnDescription valueColumn = column as ValueColumnDescription;
                if (valueColumn != null && valueColumn.IsNullable)
                {
                    key.Append('?');
                }
                ObjectColumnDescription objectColumn = column as ObjectColumnDescription;
                if (objectColumn != null && objectColumn.ColumnDescriptions != null)
                {
                    AppendShape(key, objectColumn.ColumnDescriptions);
                }
                key.Append(';');
            }
            key.Append(')');
        }

        #endregion
    }
}
