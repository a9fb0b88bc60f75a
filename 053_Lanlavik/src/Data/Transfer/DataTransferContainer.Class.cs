/*
 * Wraps one DataSet named after a concept and exposes table, column, row, key and relation
 * operations that all reach tables by name through GetTable, which rejects empty names and unknown
 * tables with ArgumentException. Row reads hand out wrappers over the live DataRows and skip rows
 * marked Deleted, so lookups and counts ignore deletions that have not yet been accepted. SaveTo
 * writes the whole DataSet as the next numbered page of the concept. LoadFrom empties the rows and
 * merges one page back in, or fills a table from a SqlCommand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

namespace Lanlavik.Data.Transfer
{
	/// <summary>
	/// Conteneur de transfert sur un DataSet : les tables d'un objet métier, leurs clés et leurs relations.
	/// Il s'enregistre page par page dans un répertoire (fichiers "concept_page.idc") et se relit de même.
	/// </summary>
	public class DataTransferContainer : IDataTransferContainer
	{
		/// <summary>
		/// Holds every table, key, relation and row of the container. It is created by the
		/// constructor and disposed by Dispose.
		/// </summary>
		private DataSet _dataSet;
		/// <summary>
		/// Number of pages written by this instance, used as the page index of the next SaveTo.
		/// Nothing resets it, so after two saves the next file is page 2, and a new instance starts
		/// again at page 0.
		/// </summary>
		private int _savedPages;

		public DataTransferContainer(string conceptName)
		{
			CheckConceptName(conceptName);
			// An invariant locale keeps string comparisons in Select and Find independent of the
			// thread culture. Tables created later set the same locale themselves.
			_dataSet = new DataSet(conceptName) { Locale = CultureInfo.InvariantCulture };
		}

		#region Properties

		public string ConceptName
		{
			get { return _dataSet.DataSetName; }
		}

		/// <summary>
		/// The rows are copied into a list when the indexer is read, so rows added afterwards do
		/// not appear in an enumeration already obtained.
		/// </summary>
		public IEnumerable<IDataTransferContainerRow> this[string tableName]
		{
			get { return ToContainerRows(GetTable(tableName).Rows.Cast<DataRow>()); }
		}

		#endregion Properties

		#region Methods

		public IEnumerable<IDataTransferContainerRow> GetChildRows(IDataTransferContainerRow containerRow, string childTableName)
		{
			return GetChildRowsAsList(containerRow, childTableName);
		}

		public List<IDataTransferContainerRow> GetChildRowsAsList(IDataTransferContainerRow containerRow, string childTableName)
		{
			// The cast means the row must have been produced by this class. The relation is found
			// from the row's own table and the child name, and the first matching relation is
			// used.
			DataTransferContainerRow row = (DataTransferContainerRow)containerRow;
			DataRelation relation = FindRelation(row.TableName, childTableName);
			if (relation == null)
			{
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "No relation between table {0} and table {1}.", row.TableName, childTableName), nameof(childTableName));
			}
			return ToContainerRows(row.GetChildRows(relation)).ToList();
		}

		public IDataTransferContainerRow Find(string tableName, params object[] keys)
		{
			// Rows.Find needs a primary key on the table. The keys are given in key-column order,
			// and null is returned when no row matches.
			DataRow row = GetTable(tableName).Rows.Find(keys);
			return row == null ? null : new DataTransferContainerRow { Row = row };
		}

		public IEnumerable<IDataTransferContainerRow> Select(string tableName, string filterExpression)
		{
			return ToContainerRows(GetTable(tableName).Select(filterExpression));
		}

		public IEnumerable<IDataTransferContainerRow> Select(string tableName, string filterExpression, string sort)
		{
			return ToContainerRows(GetTable(tableName).Select(filterExpression, sort));
		}

		public IDataTransferContainerRow Last(string tableName)
		{
			// Takes the last row in collection order that is not Deleted, or null for an empty
			// table or one whose rows are all deleted.
			DataRow row = GetTable(tableName).Rows.Cast<DataRow>().LastOrDefault(r => r.RowState != DataRowState.Deleted);
			return row == null ? null : new DataTransferContainerRow { Row = row };
		}

		public void CreateTable(string tableName, string[] columns, Type[] columnsType)
		{
			CreateTable(tableName, columns, columnsType, null);
		}

		public void CreateTable(string tableName, string[] columns, Type[] columnsType, string[] primaryKeyColumns)
		{
			CheckColumns(columns, columnsType);
			// Names and types are paired by position, so {"Id","Nom"} with {int, string} gives an
			// int column Id and a string column Nom.
			CreateTable(tableName, columns.Select((column, index) => new DataColumn(column, columnsType[index])).ToArray(), primaryKeyColumns);
		}

		/// <summary>
		/// Crée une table avec les colonnes données et sa clé primaire (aucune pour une liste vide ou null).
		/// </summary>
		public void CreateTable(string tableName, DataColumn[] columns, string[] primaryKeyColumns)
		{
			CheckTableName(tableName);
			DataTable table = new DataTable(tableName) { Locale = CultureInfo.InvariantCulture };
			if (columns != null)
			{
				table.Columns.AddRange(columns);
			}
			// The table is added before its key is defined because DefinePrimaryKey finds the
			// table by name through GetTable.
			_dataSet.Tables.Add(table);
			if (primaryKeyColumns != null && primaryKeyColumns.Length > 0)
			{
				DefinePrimaryKey(tableName, primaryKeyColumns);
			}
		}

		public void RenameTable(string oldTableName, string newTableName)
		{
			CheckTableName(newTableName);
			// Relations keep their "parent_child" names after a rename, but FindRelation matches
			// on table names, so they are still found.
			GetTable(oldTableName).TableName = newTableName;
		}

		public void ChangeConceptName(string newConceptName)
		{
			CheckConceptName(newConceptName);
			_dataSet.DataSetName = newConceptName;
		}

		public void DefinePrimaryKey(string tableName, params string[] primaryKeyColumns)
		{
			DataTable table = GetTable(tableName);
			// Replaces any previous key. The key columns get a unique constraint, so existing rows
			// that share key values make the assignment fail.
			table.PrimaryKey = primaryKeyColumns.Select(column => table.Columns[column]).ToArray();
		}

		public void CreateRelation(string parentTableName, string childTableName, string[] parentColumnsName, string[] childColumnsName, bool createConstraints)
		{
			DataTable parentTable = GetTable(parentTableName);
			DataTable childTable = GetTable(childTableName);
			// The relation is named from both tables, for example "Commande_Ligne", so a second
			// relation between the same pair clashes on that name. With createConstraints set, the
			// parent gets a unique constraint and the child a foreign key.
			_dataSet.Relations.Add(
				parentTableName + "_" + childTableName,
				parentColumnsName.Select(column => parentTable.Columns[column]).ToArray(),
				childColumnsName.Select(column => childTable.Columns[column]).ToArray(),
				createConstraints);
		}

		public void ClearTables()
		{
			// Empties every table but keeps columns, keys and relations.
			_dataSet.Clear();
		}

		public void ClearTable(string tableName)
		{
			GetTable(tableName).Clear();
		}

		public void DropTable(string tableName)
		{
			DataTable table = GetTable(tableName);
			// The relations are copied into a list first because removing them changes the
			// collections being enumerated. The table is only removed from the DataSet once it
			// takes part in no relation.
			foreach (DataRelation relation in table.ParentRelations.Cast<DataRelation>().Concat(table.ChildRelations.Cast<DataRelation>()).ToList())
			{
				RemoveRelation(relation);
			}
			_dataSet.Tables.Remove(table);
		}

		public void AcceptChanges(string tableName)
		{
			GetTable(tableName).AcceptChanges();
		}

		public void DropRelation(string parentTableName, string childTableName)
		{
			DataRelation relation = FindRelation(parentTableName, childTableName);
			if (relation != null)
			{
				// Does nothing when the two tables are not related.
				RemoveRelation(relation);
			}
		}

		public int TableCount()
		{
			return _dataSet.Tables.Count;
		}

		public string GetTableName(int tableIndex)
		{
			return _dataSet.Tables[tableIndex].TableName;
		}

		public IDataReader GetTableAsIDataReader(string tableName)
		{
			return GetTable(tableName).CreateDataReader();
		}

		public DataTable GetStructuredEmptyDataTable(string tableName)
		{
			// Clone copies columns and constraints without any rows.
			return GetTable(tableName).Clone();
		}

		public bool TableExist(string tableName)
		{
			return _dataSet.Tables.Contains(tableName);
		}

		#endregion Methods

		#region Row operations

		public IDataTransferContainerRow AddRow(string tableName, params object[] values)
		{
			return new DataTransferContainerRow { Row = GetTable(tableName).Rows.Add(values) };
		}

		public void AddRows(string tableName, IEnumerable<object[]> valueLists)
		{
			DataTable table = GetTable(tableName);
			foreach (object[] values in valueLists)
			{
				table.Rows.Add(values);
			}
		}

		/// <summary>
		/// Ajoute une ligne par enregistrement lu ; les champs sont rangés dans les colonnes de même nom, les
		/// autres sont ignorés.
		/// </summary>
		public void AddRows(string tableName, IDataReader dataReader)
		{
			DataTable table = GetTable(tableName);
			while (dataReader.Read())
			{
				DataRow row = table.NewRow();
				for (int i = 0; i < dataReader.FieldCount; i++)
				{
					// Fields are placed by name: with reader fields Id, Nom and Extra and table
					// columns Id and Nom, Extra is dropped. Table columns missing from the reader
					// keep their default value.
					int columnIndex = table.Columns.IndexOf(dataReader.GetName(i));
					if (columnIndex >= 0)
					{
						row[columnIndex] = dataReader.GetValue(i);
					}
				}
				// A row that breaks a constraint throws here, and the rows added before it stay in
				// the table.
				table.Rows.Add(row);
			}
		}

		public int RowCount(string tableName)
		{
			// Deleted rows remain in Rows until AcceptChanges, so they are left out to match what
			// the indexer returns.
			return GetTable(tableName).Rows.Cast<DataRow>().Count(r => r.RowState != DataRowState.Deleted);
		}

		#endregion

		#region Column operations

		public void AddColumn(string tableName, string columnName)
		{
			AddColumn(tableName, columnName, typeof(object));
		}

		public void AddColumn(string tableName, string columnName, object defaultValue)
		{
			AddColumn(tableName, columnName, typeof(object), defaultValue);
		}

		public void AddColumn(string tableName, string columnName, Type columnType)
		{
			CheckColumnName(columnName);
			GetTable(tableName).Columns.Add(columnName, columnType);
		}

		/// <summary>
		/// Ajoute une colonne ; les lignes déjà présentes prennent la valeur par défaut.
		/// </summary>
		public void AddColumn(string tableName, string columnName, Type columnType, object defaultValue)
		{
			CheckColumnName(columnName);
			// A null default is stored as DBNull, so such a column reads DBNull rather than null.
			GetTable(tableName).Columns.Add(new DataColumn(columnName, columnType) { DefaultValue = defaultValue ?? DBNull.Value });
		}

		public void AddColumns(string tableName, string[] columnsName)
		{
			foreach (string columnName in columnsName)
			{
				AddColumn(tableName, columnName);
			}
		}

		public void AddColumns(string tableName, string[] columnsName, object[] defaultValues)
		{
			// Both arrays are checked before anything is added, so a length mismatch or an empty
			// name leaves the table unchanged.
			CheckColumns(columnsName, defaultValues);
			for (int i = 0; i < columnsName.Length; i++)
			{
				AddColumn(tableName, columnsName[i], defaultValues[i]);
			}
		}

		public void AddColumns(string tableName, string[] columnsName, Type[] columnsType)
		{
			CheckColumns(columnsName, columnsType);
			for (int i = 0; i < columnsName.Length; i++)
			{
				AddColumn(tableName, columnsName[i], columnsType[i]);
			}
		}

		public void AddColumns(string tableName, string[] columnsName, Type[] columnsType, object[] defaultValues)
		{
			// Types and defaults are each checked against the names, so all three arrays must have
			// the same length.
			CheckColumns(columnsName, columnsType);
			CheckColumns(columnsName, defaultValues);
			for (int i = 0; i < columnsName.Length; i++)
			{
				AddColumn(tableName, columnsName[i], columnsType[i], defaultValues[i]);
			}
		}

		public void RemoveColumn(string tableName, string columnName)
		{
			GetTable(tableName).Columns.Remove(columnName);
		}

		public void RenameColumn(string tableName, string oldColumnName, string newColumnName)
		{
			CheckColumnName(newColumnName);
			GetTable(tableName).Columns[oldColumnName].ColumnName = newColumnName;
		}

		public int ColumnCount(string tableName)
		{
			return GetTable(tableName).Columns.Count;
		}

		public bool ContainsColumn(string tableName, string columnName)
		{
			return GetTable(tableName).Columns.Contains(columnName);
		}

		public int IndexOfColumn(string tableName, string columnName)
		{
			return GetTable(tableName).Columns.IndexOf(columnName);
		}

		public Type GetTypeOfColumn(string tableName, string columnName)
		{
			return GetTable(tableName).Columns[columnName].DataType;
		}

		public IEnumerable<string> ColumnNames(string tableName)
		{
			return GetTable(tableName).Columns.Cast<DataColumn>().Select(column => column.ColumnName).ToList();
		}

		#endregion

		#region Serialization / Deserialization

		/// <summary>
		/// Enregistre le contenu comme page suivante du concept dans le répertoire.
		/// </summary>
		public void SaveTo(DirectoryInfo directory)
		{
			directory.Create();
			// Makes the DataSet serialize its content in binary form inside the formatter stream
			// instead of as XML.
			_dataSet.RemotingFormat = SerializationFormat.Binary;
			// File.Create overwrites an existing file with the same page name in the same
			// directory.
			using (FileStream stream = File.Create(GetPageFileName(directory, ConceptName, _savedPages)))
			{
				new BinaryFormatter().Serialize(stream, _dataSet);
			}
			// The counter advances only after the write completes, so a failed save keeps the same
			// page index for the next attempt.
			_savedPages++;
		}

		public bool LoadFrom(DirectoryInfo directory, int page)
		{
			return LoadFrom(directory, ConceptName, page);
		}

		/// <summary>
		/// Relit une page enregistrée d'un concept dans le conteneur vidé ; faux si la page n'existe pas. Les
		/// tables lues que le conteneur n'a pas encore y sont ajoutées.
		/// </summary>
		public bool LoadFrom(DirectoryInfo directory, string conceptName, int page)
		{
			string fileName = GetPageFileName(directory, conceptName, page);
			if (!File.Exists(fileName))
			{
				return false;
			}

			DataSet loaded;
			using (FileStream stream = File.OpenRead(fileName))
			{
				loaded = (DataSet)new BinaryFormatter().Deserialize(stream);
			}

			// Clear keeps the tables, so a table absent from the page ends up empty. Merge then
			// adds any missing tables and columns together with their primary keys.
			_dataSet.Clear();
			_dataSet.Merge(loaded, false, MissingSchemaAction.AddWithKey);
			return true;
		}

		/// <summary>
		/// Remplit la table des enregistrements lus par la commande ; une table absente est créée d'après eux.
		/// </summary>
		public void LoadFrom(SqlCommand sqlCommand, string tableName)
		{
			using (SqlDataReader reader = sqlCommand.ExecuteReader())
			{
				if (TableExist(tableName))
				{
					// An existing table is filled by column name, and its schema is left as it is.
					AddRows(tableName, reader);
				}
				else
				{
					CheckTableName(tableName);
					DataTable table = new DataTable(tableName) { Locale = CultureInfo.InvariantCulture };
					// Load builds the columns from the reader's schema before reading its rows.
					table.Load(reader);
					_dataSet.Tables.Add(table);
				}
			}
		}

		public void ReadXmlSchema(string fileName)
		{
			_dataSet.ReadXmlSchema(fileName);
		}

		public void WriteXmlSchema(string fileName)
		{
			_dataSet.WriteXmlSchema(fileName);
		}

		#endregion Serialization / Deserialization

		public void Dispose()
		{
			if (_dataSet != null)
			{
				_dataSet.Dispose();
			}
		}

		#region Private methods

		private DataTable GetTable(string tableName)
		{
			CheckTableName(tableName);
			DataTable table = _dataSet.Tables[tableName];
			if (table == null)
			{
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Table {0} does not exist in container {1}.", tableName, ConceptName), nameof(tableName));
			}
			return table;
		}

		private DataRelation FindRelation(string parentTableName, string childTableName)
		{
			return _dataSet.Relations.Cast<DataRelation>().FirstOrDefault(relation =>
				string.Equals(relation.ParentTable.TableName, parentTableName, StringComparison.Ordinal)
				&& string.Equals(relation.ChildTable.TableName, childTableName, StringComparison.Ordinal));
		}

		private void RemoveRelation(DataRelation relation)
		{
			_dataSet.Relations.Remove(relation);
			// The foreign key constraint the relation created on the child table is removed too,
			// when it is still there, so child rows are no longer checked against a relation that
			// is gone.
			if (relation.ChildKeyConstraint != null && relation.ChildTable.Constraints.Contains(relation.ChildKeyConstraint.ConstraintName))
			{
				relation.ChildTable.Constraints.Remove(relation.ChildKeyConstraint);
			}
		}

		private static IEnumerable<IDataTransferContainerRow> ToContainerRows(IEnumerable<DataRow> rows)
		{
			// Deleted rows are filtered out and the result is materialised, so every public read
			// sees the same set of rows.
			return rows.Where(row => row.RowState != DataRowState.Deleted).Select(row => (IDataTransferContainerRow)new DataTransferContainerRow { Row = row }).ToList();
		}

		private static string GetPageFileName(DirectoryInfo directory, string conceptName, int page)
		{
			return Path.Combine(directory.FullName, string.Format(CultureInfo.InvariantCulture, DataTransferHelper.IndexedFileNamePattern, conceptName, page, DataTransferHelper.DataContainerExtension));
		}

		private static void CheckConceptName(string conceptName)
		{
			if (string.IsNullOrEmpty(conceptName))
			{
				throw new ArgumentException(DataTransferHelper.InvalidConceptName, nameof(conceptName));
			}
		}

		private static void CheckTableName(string tableName)
		{
			if (string.IsNullOrEmpty(tableName))
			{
				throw new ArgumentException(DataTransferHelper.InvalidTableName, nameof(tableName));
			}
		}

		private static void CheckColumnName(string columnName)
		{
			if (string.IsNullOrEmpty(columnName))
			{
				throw new ArgumentException(DataTransferHelper.InvalidColumnName, nameof(columnName));
			}
		}

		private static void CheckColumns<T>(string[] columns, T[] values)
		{
			// The length check runs first, then any null or empty column name rejects the whole
			// array.
			if (columns.Length != values.Length)
			{
				throw new ArgumentException(DataTransferHelper.InvalidNumberColumnsTypes);
			}
			if (DataTransferHelper.StringArrayContainsNullOrEmptyValues(columns))
			{
				throw new ArgumentException(DataTransferHelper.InvalidColumnName);
			}
		}

		#endregion
	}
}
