using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Ionic.Zip;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe pour la gestion des conteneurs de données permettant de transférer des données de table / table.
    /// </summary>
    public class BrameRioDataTransferContainerBase : DisposableBase
    {
        /// <summary>
        /// Conteneurs de données
        /// </summary>
        private readonly DataSet _dataSet = new DataSet("DataTransfer") { Locale = CultureInfo.InvariantCulture };

        /// <summary>
        /// Every table is written as "&lt;table&gt;.idc" and LoadFrom(DirectoryInfo) derives the
        /// table name by stripping this suffix, so both sides must keep the same extension.
        /// </summary>
        private const string _dataContainerExtension = ".idc";

        /// <summary>
        /// Crée une table et l'ajoute a la collection
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="listeColonne"></param>
        public DataTable CreateTable(string tableName, IEnumerable<ColumnDescription> listeColonne)
        {
            // The invariant culture keeps string comparison, sorting and Select expressions
            // independent of the machine's locale.
            var table = new DataTable(tableName) { Locale = CultureInfo.InvariantCulture };
            table.Columns.AddRange(listeColonne.Select(c => new DataColumn(c.ColumnName, ColumnDescription.GetColumnType(c.ColumnType))).ToArray());

            _dataSet.Tables.Add(table);
            return table;
        }

        /// <summary>
        /// Crée une table et l'ajoute a la collection
        /// </summary>
        /// <param name="nom"></param>
        /// <param name="listeColumns"></param>
        public DataTable CreateTable(string nom, params DataColumn[] listeColumns)
        {
            // Columns are rebuilt from name and type only, so the passed DataColumn instances are
            // never added and can still belong to another table; their default values and other
            // settings are not carried over.
            return CreateTable(nom, listeColumns.Select(c => c.ColumnName).ToArray(), listeColumns.Select(c => c.DataType).ToArray());
        }

        /// <summary>
        /// Crée une table et l'ajoute a la collection
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columns"></param>
        /// <param name="columnsType"></param>
        public DataTable CreateTable(string tableName, string[] columns, Type[] columnsType)
        {
            var table = new DataTable(tableName) { Locale = CultureInfo.InvariantCulture };
            DataColumn column;
            for (int i = 0; i < columns.Length; i++)
            {
                // columnsType must be at least as long as columns, otherwise an
                // IndexOutOfRangeException is thrown after the earlier columns were already added
                // to the unattached table.
                column = new DataColumn(columns[i], columnsType[i]);
                table.Columns.Add(column);
            }
            _dataSet.Tables.Add(table);
            return table;
        }

        /// <summary>
        /// Crée une table et l'ajoute a la collection
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columns"></param>
        /// <param name="columnsType"></param>
        /// <param name="primaryKeyColumns"></param>
        public void CreateTable(string tableName, string[] columns, Type[] columnsType, string[] primaryKeyColumns)
        {
            CreateTable(tableName, columns, columnsType);
            DefinePrimaryKey(tableName, primaryKeyColumns);
        }

        /// <summary>
        /// Crée une table et l'ajoute a la collection
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columns"></param>
        /// <param name="primaryKeyColumns"></param>
        public void CreateTable(string tableName, DataColumn[] columns, string[] primaryKeyColumns)
        {
            // Unlike the name/type overloads, the given DataColumn instances are added as they
            // are, so a column that already belongs to another table makes Columns.Add throw.
            var table = new DataTable(tableName) { Locale = CultureInfo.InvariantCulture };
            foreach (var column in columns)
            {
                table.Columns.Add(column);
            }

            _dataSet.Tables.Add(table);
            DefinePrimaryKey(tableName, primaryKeyColumns);
        }

        /// <summary>
        /// Définit la clef primaire d'une table.
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="primaryKeyColumns"></param>
        public void DefinePrimaryKey(string tableName, params string[] primaryKeyColumns)
        {
            // An unknown table name gives null here and the PrimaryKey assignment throws a
            // NullReferenceException; an unknown column name puts null into the key array.
            var Table = _dataSet.Tables[tableName];
            DataColumn[] Primarykey = new DataColumn[primaryKeyColumns.Length];
            for (int i = 0; i < primaryKeyColumns.Length; i++)
            {
                Primarykey[i] = Table.Columns[primaryKeyColumns[i]];
            }
            Table.PrimaryKey = Primarykey;
        }

        /// <summary>
        /// Supprime les données des tables, mais pas les tables
        /// </summary>
        public void ClearTables()
        {
            // Constraints are suspended so that clearing parent tables before their children does
            // not fail on foreign key constraints.
            _dataSet.EnforceConstraints = false;
            try
            {
                foreach (DataTable table in _dataSet.Tables)
                {
                    table.Clear();
                }
            }
            finally
            {
                _dataSet.EnforceConstraints = true;
            }
        }

        /// <summary>
        /// Supprime les données d'une table, mais pas la table
        /// </summary>
        /// <param name="tableName"></param>
        public void ClearTable(string tableName)
        {
            _dataSet.Tables[tableName].Clear();
        }

        /// <summary>
        /// Supprime toutes les tables
        /// </summary>
        public void DropTables()
        {
            _dataSet.EnforceConstraints = false;
            try
            {
                // Relations and foreign keys are removed first, since a table they still
                // reference cannot be removed.
                _dataSet.Relations.Clear();
                foreach (DataTable table in _dataSet.Tables)
                {
                    foreach (var foreignKey in table.Constraints.OfType<ForeignKeyConstraint>().ToList())
                    {
                        table.Constraints.Remove(foreignKey);
                    }
                }

                // Tables are removed from the last to the first so that removing one does not
                // shift the index of those still to be removed.
                for (int i = _dataSet.Tables.Count - 1; i >= 0; i--)
                {
                    _dataSet.Tables.RemoveAt(i);
                }
            }
            finally
            {
                _dataSet.EnforceConstraints = true;
            }
        }

        /// <summary>
        /// Supprime une table
        /// </summary>
        /// <param name="tableName"></param>
        public void DropTable(string tableName)
        {
            _dataSet.Tables.Remove(tableName);
        }

        /// <summary>
        /// Accepte les modifications
        /// </summary>
        /// <param name="tableName"></param>
        public void AcceptChanges(string tableName)
        {
            _dataSet.Tables[tableName].AcceptChanges();
        }

        /// <summary>
        /// Obtient les données d'une table en IDataReader
        /// </summary>
        public IDataReader GetTableAsIDataReader(string tableName)
        {
            return _dataSet.Tables[tableName].CreateDataReader();
        }

        /// <summary>
        /// Obtient une table "vide" reprenant les mêmes colonnes que la table source.
        /// </summary>
        /// <param name="tableName">Nom de la table.</param>
        /// <returns>Table vide.</returns>
        public DataTable GetStructuredEmptyDataTable(string tableName)
        {
            // Clone copies the schema and constraints but no rows.
            return _dataSet.Tables[tableName].Clone();
        }

        #region Gestion des tables

        /// <summary>
        /// Retourne le nombre de tables contenue dans le currentDataSet
        /// </summary>
        public int TableCount()
        {
            return _dataSet.Tables.Count;
        }

        /// <summary>
        /// Vérifie l'existence de la table dans la collection.
        /// </summary>
        public bool ContainsTable(string tableName)
        {
            return _dataSet.Tables.Contains(tableName);
        }

        /// <summary>
        /// Obtient la collection de tables.
        /// </summary>
        public DataTableCollection AllTables
        {
            get { return this._dataSet.Tables; }
        }

        #endregion

        #region Gestion des relations

        public void CreateRelation(string parentTableName, string childTableName, string[] parentColumnsName, string[] childColumnsName, bool createConstraints)
        {
            DataTable childTable = _dataSet.Tables[childTableName];
            DataColumn[] parentColumns = GetColumnsFromColumnsName(_dataSet.Tables[parentTableName], parentColumnsName);
            DataColumn[] childColumns = GetColumnsFromColumnsName(childTable, childColumnsName);
            // The relation name is the plain concatenation of parent and child names, for example
            // "Compte" and "Ecriture" give "CompteEcriture"; DropRelation rebuilds the same name
            // to find it.
            DataRelation dataRelation = new DataRelation(parentTableName + childTableName, parentColumns, childColumns, createConstraints);
            _dataSet.Relations.Add(dataRelation);
        }

        public void DropRelation(string parentTableName, string childTableName)
        {
            string relationKeyName = String.Format(CultureInfo.InvariantCulture, "{0}{1}", parentTableName, childTableName);
            _dataSet.Relations.Remove(relationKeyName);
            // With createConstraints true the child's foreign key constraint takes the relation
            // name, so it is removed explicitly together with the relation.
            var childConstraints = _dataSet.Tables[childTableName].Constraints;
            if (childConstraints.Contains(relationKeyName))
            {
                childConstraints.Remove(relationKeyName);
            }
        }

        #endregion

        #region Gestion des colonnes

        /// <summary>
        /// Ajoutes une colonne.
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <param name="columnType"></param>
        /// <param name="defaultValue"></param>
        /// <param name="beforeColumnName"></param>
        protected void AddColumn(string tableName, string columnName, Type columnType, object defaultValue, string beforeColumnName)
        {
            if (columnType == null)
            {
                columnType = typeof(object);
            }

            _dataSet.Tables[tableName].Columns.Add(CreateColumn(columnName, columnType, defaultValue));
            if (!String.IsNullOrWhiteSpace(beforeColumnName))
            {
                DataColumn newColumn = _dataSet.Tables[tableName].Columns[columnName];
                DataColumn referenceColumn = _dataSet.Tables[tableName].Columns[beforeColumnName];
                // The new column is placed right after beforeColumnName, despite the parameter
                // name: a reference at ordinal 2 puts the new column at ordinal 3.
                newColumn.SetOrdinal(referenceColumn.Ordinal + 1);
            }
        }

        public void AddColumns(string tableName, string[] columnsName)
        {
            AddColumns(tableName, columnsName, null, null);
        }

        public void AddColumns(string tableName, string[] columnsName, object[] defaultValues)
        {
            AddColumns(tableName, columnsName, null, defaultValues);
        }

        public void AddColumns(string tableName, string[] columnsName, Type[] columnsType)
        {
            AddColumns(tableName, columnsName, columnsType, null);
        }

        public void AddColumns(string tableName, string[] columnsName, Type[] columnsType, object[] defaultValues)
        {
            DataTable dataTable = _dataSet.Tables[tableName];
            Type defaultColumnType = typeof(object);

            for (int i = 0; i < columnsName.Length; i++)
            {
                // A null type array or a null entry falls back to object; non-null arrays must
                // have at least as many entries as columnsName.
                Type columnType = columnsType == null || columnsType[i] == null ? defaultColumnType : columnsType[i];
                object defaultValue = defaultValues == null ? null : defaultValues[i];
                dataTable.Columns.Add(CreateColumn(columnsName[i], columnType, defaultValue));
            }
        }

        public void RemoveColumn(string tableName, string columnName)
        {
            if (_dataSet.Tables[tableName].Columns.Contains(columnName))
            {
                _dataSet.Tables[tableName].Columns.Remove(columnName);
            }
        }

        public void RenameColumn(string tableName, string oldColumnName, string newColumnName)
        {
            DataColumn dc = _dataSet.Tables[tableName].Columns[oldColumnName];
            dc.ColumnName = newColumnName;
        }

        public void ChangeColumnType(string tableName, string columnName, Type newColumnType)
        {
            DataColumn dc = _dataSet.Tables[tableName].Columns[columnName];
            dc.DataType = newColumnType;
        }

        public int ColumnCount(string tableName)
        {
            return _dataSet.Tables[tableName].Columns.Count;
        }

        private static DataColumn CreateColumn(string columnName, Type columnType, object defaultValue)
        {
            return new DataColumn(columnName, columnType) { DefaultValue = defaultValue };
        }

        public bool ContainsColumn(string tableName, string columnName)
        {
            return _dataSet.Tables[tableName]?.Columns.Contains(columnName) ?? false;
        }

        private static DataColumn[] GetColumnsFromColumnsName(DataTable dataTable, string[] columnsName)
        {
            var columns = new DataColumn[columnsName.Length];
            for (int i = 0; i < columnsName.Length; i++)
            {
                columns[i] = dataTable.Columns[columnsName[i]];
            }

            return columns;
        }
        #endregion

        #region Manipulation des données

        /// <summary>
        /// Ajoute une ligne à la table spécifiée.
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="values"></param>
        /// <returns>La ligne ajoutée.</returns>
        public DataRow AddRow(string tableName, params object[] values)
        {
            return AddRow(_dataSet.Tables[tableName], values);
        }

        /// <summary>
        /// Ajoute une ligne à la table spécifiée.
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="valueLists"></param>
        public void AddRows(string tableName, IEnumerable<object[]> valueLists)
        {
            var tableu = _dataSet.Tables[tableName];
            foreach (var values in valueLists)
            {
                AddRow(tableu, values);
            }
        }

        /// <summary>
        /// Ajoute plusieurs lignes de valeurs a la table en passant par un IDataReader
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="dataReader"></param>
        public void AddRows(string tableName, IDataReader dataReader)
        {
            _dataSet.Tables[tableName].Load(dataReader);
        }

        /// <summary>
        /// Ajoute une ligne à la table spécifiée.
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        private static DataRow AddRow(DataTable dataTable, object[] values)
        {
            return dataTable.Rows.Add(values);
        }

        /// <summary>
        /// Ajoute une ligne à la table spécifiée en prennant en compte que les <paramref name="columns"/> .
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="values"></param>
        /// <param name="columns"></param>
        public DataRow AddRow(string tableName, object[] values, IList<string> columns)
        {
            DataTable dataTable = _dataSet.Tables[tableName];
            var valeurProprietes = new object[dataTable.Columns.Count];
            foreach (var propName in columns)
            {
                // Columns not listed stay null in the array, which Rows.Add turns into DBNull
                // unless the column has a default value; a listed name absent from the table gives
                // IndexOf -1 and throws.
                valeurProprietes[dataTable.Columns.IndexOf(propName)] = values[columns.IndexOf(propName)];
            }

            return dataTable.Rows.Add(valeurProprietes);
        }

        /// <summary>
        /// Ajoute une ligne à la table spécifiée en prennant en compte que les <paramref name="listColumns"/> .
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="listValues"></param>
        /// <param name="listColumns"></param>
        public void AddRows(string tableName, IList<object[]> listValues, IList<string> listColumns)
        {
            DataTable dataTable = _dataSet.Tables[tableName];
            foreach (var row in listValues)
            {
                var valeurProprietes = new object[dataTable.Columns.Count];
                foreach (var propName in listColumns)
                {
                    valeurProprietes[dataTable.Columns.IndexOf(propName)] = row[listColumns.IndexOf(propName)];
                }

                AddRow(dataTable, valeurProprietes);
            }
        }

        /// <summary>
        /// <para>Modifie la valeur d'un champ.</para>
        /// </summary>
        /// <param name="nomTable"></param>
        /// <param name="indexRow">Index de la ligne concernée.</param>
        /// <param name="columnName"></param>
        /// <param name="value">Valeur à appliquer.</param>
        public void Update(string nomTable, int indexRow, string columnName, object value)
        {
            DataTable dataTable = _dataSet.Tables[nomTable];
            if (dataTable != null)
            {
                Update(dataTable.Rows[indexRow], columnName, value);
            }
        }

        /// <summary>
        /// Modifie la valeur d'un champ.
        /// </summary>
        public static void Update(DataRow row, string columnName, object value)
        {
            if (row != null)
            {
                row[columnName] = value;
                // AcceptChanges right away marks the row Unchanged, so the change is not seen
                // later as a modification.
                row.AcceptChanges();
            }
        }

        /// <summary>
        /// Modifie les données de la table
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="update"></param>
        public void UpdateTable<T>(string tableName, Func<IDataReader, Tuple<string, T>> update)
        {
            var dataTable = _dataSet.Tables[tableName];
            var dataReader = dataTable.CreateDataReader();
            int compteur = 0;
            bool existeMAJ = false;
            while (dataReader.Read())
            {
                var fctRes = update(dataReader);
                if (fctRes != null)
                {
                    existeMAJ = true;
                    // The reader walks the rows in the same order as Rows, so the counter matches
                    // the row being read; a null result leaves that row untouched.
                    dataTable.Rows[compteur][fctRes.Item1] = fctRes.Item2;
                }
                compteur++;
            }

            if (existeMAJ)
            {
                // AcceptChanges only runs when at least one row changed, so untouched tables keep
                // their row states.
                dataTable.AcceptChanges();
            }
        }

        /// <summary>
        /// Modifie les données de la table
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="update"></param>
        public void UpdateTable(string tableName, Func<IDataReader, List<Tuple<string, object>>> update)
        {
            var dataTable = _dataSet.Tables[tableName];
            var dataReader = dataTable.CreateDataReader();
            int compteur = 0;
            bool existeMAJ = false;
            while (dataReader.Read())
            {
                var listFctRes = update(dataReader);
                if (!listFctRes.IsNullOrEmpty())
                {
                    existeMAJ = true;
                    foreach (var fctRes in listFctRes)
                    {
                        dataTable.Rows[compteur][fctRes.Item1] = fctRes.Item2;
                    }
                }
                compteur++;
            }

            if (existeMAJ)
            {
                dataTable.AcceptChanges();
            }
        }

        /// <summary>
        /// Supprime les lignes de la table qui correspondent dans le critère de recherche
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="predicate"></param>
        public void DeleteRows(string tableName, Func<IDataReader, bool> predicate)
        {
            var dataTable = _dataSet.Tables[tableName];
            var dataReader = dataTable.CreateDataReader();
            int compteur = 0;
            bool existeModification = false;
            while (dataReader.Read())
            {
                bool resultatPredicat = predicate(dataReader);
                if (resultatPredicat)
                {
                    existeModification = true;
                    // After a removal the next row moves to the same index, so the counter only
                    // advances when the row is kept.
                    dataTable.Rows.RemoveAt(compteur);
                }
                else
                {
                    compteur++;
                }
            }

            if (existeModification)
            {
                dataTable.AcceptChanges();
            }
        }

        #endregion

        #region Lecture des données

        /// <summary>
        /// <para>Cherche une ligne via ses clés primaires.</para>
        /// <para>La méthode utilisée est <see cref="DataRowCollection.Find"/> qui est optimisée pour trouver une ligne spécifique.</para>
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="keys">Clé primaire du tuple recherché.</param>
        /// <returns>Tuple recherché.</returns>
        public DataRow Find(string tableName, params object[] keys)
        {
            // Rows.Find requires a primary key on the table and keys in the key column order.
            return _dataSet.Tables[tableName].Rows.Find(keys);
        }

        /// <summary>
        /// Permet de récupérer une liste de lignes selon une expression.
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="filterExpression">
        /// Expression. La syntaxe est la même que celle de la propriété <see cref="DataColumn.Expression"/>.
        /// </param>
        /// <returns>Un tableau de <see cref="DataRow"/>.</returns>
        public DataRow[] Select(string tableName, string filterExpression)
        {
            return InternalSelect(tableName, filterExpression);
        }

        /// <summary>
        /// Permet de récupérer une liste de lignes selon une expression.
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="filterExpression">
        /// Expression. La syntaxe est la même que celle de la propriété <see cref="DataColumn.Expression"/>.
        /// </param>
        /// <param name="sort">
        /// Expression de tri (<see cref="DataColumn.ColumnName"/> [ASC|DESC]).
        /// La syntaxe est la même que celle de la propriété <see cref="DataColumn.Expression"/>.
        /// </param>
        /// <returns>Un tableau de <see cref="DataRow"/>.</returns>
        public DataRow[] Select(string tableName, string filterExpression, string sort)
        {
            return InternalSelect(tableName, filterExpression, sort);
        }

        /// <summary>
        /// Obtient le DataTable correspondant au nom donné
        /// </summary>
        /// <returns></returns>
        public DataTable this[string nomConteneur]
        {
            get
            {
                return _dataSet.Tables[nomConteneur];
            }
        }

        private DataRow[] InternalSelect(string tableName, string filterExpression)
        {
            return _dataSet.Tables[tableName].Select(filterExpression);
        }

        private DataRow[] InternalSelect(string tableName, string filterExpression, string sort)
        {
            return _dataSet.Tables[tableName].Select(filterExpression, sort);
        }

        /// <summary>
        /// Retourne le nombre de lignes contenue dans le currentDataSet
        /// </summary>
        public int RowCount(string tableName)
        {
            return _dataSet.Tables[tableName].Rows.Count;
        }

        /// <summary>
        /// Récupère la dernière ligne de la table
        /// </summary>
        /// <param name="tableName"></param>
        public DataRow Last(string tableName)
        {
            // On an empty table the index is -1 and the indexer throws.
            return _dataSet.Tables[tableName].Rows[_dataSet.Tables[tableName].Rows.Count - 1];
        }

        #endregion

        #region Sérialisation

        public void ReadXmlSchema(string fileName)
        {
            _dataSet.ReadXmlSchema(fileName);
        }

        public void WriteXmlSchema(string fileName)
        {
            _dataSet.WriteXmlSchema(fileName);
        }

        public void SaveTo(FileSystemInfo directory)
        {
            foreach (DataTable dataTable in _dataSet.Tables)
            {
                // Each table goes to its own "<directory>/<table>/0/<table>.idc" file; an existing
                // file is overwritten.
                var repertoire = new DirectoryInfo(Path.Combine(directory.FullName, dataTable.TableName, "0"));
                repertoire.Create();
                using (var fileStream = new FileStream(Path.Combine(repertoire.FullName, dataTable.TableName + _dataContainerExtension), FileMode.Create))
                {
                    DataContainer.CreateFrom(dataTable, fileStream);
                }
            }
        }

        /// <summary>
        /// Sauvegarde le DataSet dans le répertoire spécifié.
        /// </summary>
        /// <param name="repertoireDestination"></param>
        /// <param name="fileSetName"></param>
        /// <param name="repertoireTemporaire"></param>
        public void SaveToFileSetFile(DirectoryInfo repertoireDestination, string fileSetName, DirectoryInfo repertoireTemporaire)
        {
            // The tables are first written to the temporary folder, which is then packed into a
            // single file set in the destination.
            SaveTo(repertoireTemporaire);
            if (!Directory.Exists(repertoireDestination.FullName))
            {
                repertoireDestination.Create();
            }

            DataTransferHelper.CreateFileSet(Path.Combine(repertoireDestination.FullName, fileSetName), repertoireTemporaire);
        }

        public bool LoadFrom(DirectoryInfo directory)
        {
            if (!directory.Exists)
            {
                return false;
            }

            try
            {
                // The search is recursive, so it finds the per-table subfolders written by SaveTo.
                var fileInfos = directory.GetFiles("*?" + _dataContainerExtension, SearchOption.AllDirectories);
                if (fileInfos.Length > 0)
                {
                    _dataSet.EnforceConstraints = false;
                    try
                    {
                        foreach (var fileInfo in fileInfos)
                        {
                            using (var fileStream = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read))
                            {
                                var dataContainerReader = new DataContainerReader(fileStream);

                                string tableName = fileInfo.Name.Remove(fileInfo.Name.Length - _dataContainerExtension.Length);
                                DataTable dataTable = _dataSet.Tables[tableName];
                                if (dataTable == null)
                                {
                                    // A table absent from the data set is created from the column
                                    // descriptions stored in the container; an existing table
                                    // keeps its schema and receives the rows.
                                    dataTable = CreateTable(tableName, dataContainerReader.ColumnDescriptions);
                                }

                                dataTable.Load(dataContainerReader);
                            }
                        }
                    }
                    finally
                    {
                        _dataSet.EnforceConstraints = true;
                    }
                }
            }
            finally
            {
                // The source folder is always deleted, even when loading fails, so only a
                // temporary copy should be passed.
                directory.Delete(true);
            }

            // True only means the folder existed, even when it held no container file.
            return true;
        }

        /// <summary>
        /// Charge le conteneur
        /// </summary>
        /// <param name="directoryStream">Directory du zipfile</param>
        /// <param name="entries">Fichiers à charger dans le container</param>
        /// <returns></returns>
        public bool LoadFrom(Stream directoryStream, params string[] entries)
        {
            if (directoryStream == null)
            {
                return false;
            }

            _dataSet.EnforceConstraints = false;
            try
            {
                using (var zipFile = ZipFile.Read(directoryStream))
                {
                    foreach (var zipEntry in zipFile.Entries)
                    {
                        string tableName = Path.GetFileNameWithoutExtension(zipEntry.FileName);
                        // A null or empty filter loads every entry; otherwise only the entries
                        // whose file name without extension is in the list.
                        if (entries.IsNullOrEmpty() || entries.Contains(tableName))
                        {
                            var dataContainerReader = new DataContainerReader(zipEntry.OpenReader());

                            DataTable dataTable = _dataSet.Tables[tableName];
                            if (dataTable == null)
                            {
                                dataTable = CreateTable(tableName, dataContainerReader.ColumnDescriptions);
                            }

                            dataTable.Load(dataContainerReader);
                        }
                    }
                }
            }
            finally
            {
                _dataSet.EnforceConstraints = true;
            }

            return true;
        }

        /// <summary>
        /// Charge un DataSet depuis un fichier de jeu de fichiers.
        /// ATTENTION : Les tables chargées remplacent les précédentes données présentes dans le jeu de données, si la table existe déjà.
        /// </summary>
        /// <param name="fileSetName"></param>
        /// <param name="repertoireTemporaire"></param>
        public bool LoadFromFileSetFile(string fileSetName, DirectoryInfo repertoireTemporaire)
        {
            string chemin = fileSetName;

            DataTransferHelper.ExtractFileSet(chemin, repertoireTemporaire);

            // Existing tables are dropped first so the loaded tables replace them instead of
            // merging rows into them.
            DropTables();

            return LoadFrom(repertoireTemporaire);
        }

        #endregion

        #region Libération de ressources

        protected override void DisposeManagedResources()
        {
            base.DisposeManagedResources();

            // Reset empties tables and relations before the data set is disposed.
            _dataSet.Reset();
            _dataSet.Dispose();
        }

        #endregion
    }
}
