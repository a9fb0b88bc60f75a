using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace Lanlavik.Data.Transfer
{
    /// <summary>
    /// Conteneur pour transférer des données d'un service à un autre
    /// </summary>
    public interface IDataTransferContainer : IDisposable
    {
        #region Properties

        /// <summary>
        /// Obtient le nom de l'objet métier
        /// </summary>
        string ConceptName { get; }

        /// <summary>
        /// Obtient l'ensemble des lignes correspondant à une table du conteneur
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <returns>Enumeration des nuplets de la table</returns>
        IEnumerable<IDataTransferContainerRow> this[string tableName] { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Obtient l'ensemble des lignes filles liées à une ligne du conteneur pour la table enfant dont le nom est passé en paramètre
        /// </summary>
        /// <param name="containerRow">Ligne du conteneur</param>
        /// <param name="childTableName">Nom de la table enfant</param>
        /// <returns>Enumération des nuplets enfants</returns>
        IEnumerable<IDataTransferContainerRow> GetChildRows(IDataTransferContainerRow containerRow, string childTableName);


        /// <summary>
        /// Obtient la liste des lignes filles liées à une ligne du conteneur pour la table enfant dont le nom est passé en paramètre
        /// </summary>
        /// <param name="containerRow">Ligne du conteneur</param>
        /// <param name="childTableName">Nom de la table enfant</param>
        /// <returns>Liste des nuplets enfants</returns>
        List<IDataTransferContainerRow> GetChildRowsAsList(IDataTransferContainerRow containerRow, string childTableName);


        /// <summary>
        /// Obtient une ligne du conteneur par sa clé primaire
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="keys">Valeur des clefs primaires</param>
        /// <returns>Nuplet identifié par ses clés primaires</returns>
        IDataTransferContainerRow Find(string tableName, params object[] keys);

        /// <summary>
        /// Recherche un nuplet d'une table via un filtre
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="filterExpression">Expression du filtre</param>
        /// <remarks>voir DataColumn.Expression pour la liste des expressions</remarks>
        /// <returns>Enumeration des nuplets correspondant au filtre</returns>
        IEnumerable<IDataTransferContainerRow> Select(string tableName, string filterExpression);

        /// <summary>
        /// Recherche un nuplet d'une table via un filtre et dans un ordre précis
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="filterExpression">Expression du filtre</param>
        /// <param name="sort">Expression de l'ordre</param>
        /// <remarks>voir DataColumn.Expression pour la liste des expressions</remarks>
        /// <remarks>voir DataView.Sort pour la liste des expressions de l'ordre</remarks>
        /// <returns>Enumeration des nuplets correspondant au filtre triés selon l'ordre</returns>
        IEnumerable<IDataTransferContainerRow> Select(string tableName, string filterExpression, string sort);


        /// <summary>
        /// Renvoie la dernière ligne du conteneur
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <returns>Dernière ligne de la table, type IDataTransferContainerRow</returns>
        IDataTransferContainerRow Last(string tableName);

        /// <summary>
        /// Crée une table dynamiquement dans le conteneur
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="columns">Noms des colonnes</param>
        /// <param name="columnsType">Type des colonnes</param>
        void CreateTable(string tableName, string[] columns, Type[] columnsType);

        /// <summary>
        /// Crée une table dynamiquement dans le conteneur en définissant une clef primaire
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="columns">Noms des colonnes</param>
        /// <param name="columnsType">Type des colonnes</param>
        /// <param name="primaryKeyColumns">Colonnes de la clef primaire</param>
        /// <remarks>Clef simple ou multiple</remarks>
        void CreateTable(string tableName, string[] columns, Type[] columnsType, string[] primaryKeyColumns);

        /// <summary>
        /// Renomme une table
        /// </summary>
        /// <param name="oldTableName">Ancien nom</param>
        /// <param name="newTableName">Nouveau nom</param>
        void RenameTable(string oldTableName, string newTableName);

        /// <summary>
        /// Change le nom de l'objet métier dans le DataSet
        /// </summary>
        /// <param name="newConceptName">Nouveau nom de l'objet métier</param>
        void ChangeConceptName(string newConceptName);

        /// <summary>
        /// Défini une clé primaire sur une table
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="primaryKeyColumns">Colonnes de la clé</param>
        void DefinePrimaryKey(string tableName, params string[] primaryKeyColumns);

        /// <summary>
        /// Crée une relation entre deux tables
        /// </summary>
        /// <param name="parentTableName">Nom de la table parent</param>
        /// <param name="childTableName">Nom de la table enfant</param>
        /// <param name="parentColumnsName">Colonnes de la table parent</param>
        /// <param name="childColumnsName">Colonnes de la table enfant</param>
        void CreateRelation(string parentTableName, string childTableName, string[] parentColumnsName, string[] childColumnsName, bool createConstraints);

        /// <summary>
        /// Vide toutes les tables du conteneur
        /// </summary>
        void ClearTables();

        /// <summary>
        /// Vide une table du conteneur
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        void ClearTable(string tableName);

        /// <summary>
        /// Supprime la table
        /// </summary>
        /// <param name="tableName">Table à supprimer</param>
        void DropTable(string tableName);

        /// <summary>
        /// Appelle le AcceptChanges d'une Table
        /// </summary>
        /// <param name="tableName">Table sur laquelle il faut appeller AcceptChanges</param>
        void AcceptChanges(string tableName);

        /// <summary>
        /// Supprime la relation entre les 2 tables du conteneur
        /// </summary>
        /// <param name="parentTableName">Nom de la table parent</param>
        /// <param name="childTableName">Nom de la table enfant</param>
        void DropRelation(string parentTableName, string childTableName);

        /// <summary>
        /// Retourne le nombre de tables contenu dans le conteneur
        /// </summary>
        /// <returns>Nombre de tables</returns>
        int TableCount();

        /// <summary>
        /// Retourne le nom de la table d'index tableIndex
        /// </summary>
        /// <param name="tableIndex">Index de la table</param>
        /// <returns>Nom de la table</returns>
        string GetTableName(int tableIndex);

        /// <summary>
        /// Retourne la table en tant que IDataReader
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <returns>La table sous forme de IDataReader</returns>
        IDataReader GetTableAsIDataReader(string tableName);

        /// <summary>
        /// Retourne une table vide en conservant le schéma existant
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <returns>DataTable contenant le schéma mais pas les lignes</returns>
        DataTable GetStructuredEmptyDataTable(string tableName);

        /// <summary>
        /// Vérifie si la table existe dans le conteneur
        /// </summary>
        /// <param name="tableName">Nom de la table a vérifier</param>
        /// <returns>Vrai si la table existe dans le conteneur, faux sinon</returns>
        bool TableExist(string tableName);

        #endregion Methods

        #region Row operations

        /// <summary>
        /// Ajoute une ligne dans la table du conteneur
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="values">Valeurs dans l'ordre des colonnes</param>
        /// <remarks>Les valeurs doivent être saisies dans l'ordre des colonnes</remarks>
        /// <returns>Retourne la ligne ajoutée</returns>
        IDataTransferContainerRow AddRow(string tableName, params object[] values);

        /// <summary>
        /// Ajoute plusieurs lignes dans la table du conteneur
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="valueLists">Enumeration des valeurs dans l'ordre des colonnes à ajouter</param>
        void AddRows(string tableName, IEnumerable<object[]> valueLists);

        /// <summary>
        /// Ajoute plusieurs lignes dans la table du conteneur à partir d'un IDataReader
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="dataReader">Le IDataReader dont on récupère des lignes de la table</param>
        void AddRows(string tableName, IDataReader dataReader);

        /// <summary>
        /// Retourne le nombre de lignes d'une table
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <returns>Nombre de lignes</returns>
        int RowCount(string tableName);
        #endregion

        #region Column operations

        /// <summary>
        /// Ajoute une colonne dynamiquement à la table
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="columnName">Nom de la colonne</param>
        void AddColumn(string tableName, string columnName);

        /// <summary>
        /// Ajoute une colonne dynamiquement à la table avec une valeur par défaut
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="columnName">Nom de la colonne</param>
        /// <param name="defaultValue">Valeur par défaut</param>
        void AddColumn(string tableName, string columnName, object defaultValue);

        /// <summary>
        /// Ajoute une colonne dynamiquement à la table
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="columnName">Nom de la colonne</param>
        /// <param name="columnType">Type de la colonne</param>
        void AddColumn(string tableName, string columnName, Type columnType);

        /// <summary>
        /// Ajoute une colonne dynamiquement à la table avec une valeur par défaut
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="columnName">Nom de la colonne</param>
        /// <param name="columnType">Type de la colonne</param>
        /// <param name="defaultValue">Valeur par défaut</param>
        void AddColumn(string tableName, string columnName, Type columnType, object defaultValue);

        /// <summary>
        /// Ajoute plusieurs colonnes dynamiques dans la table du conteneur
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="columnsName">Tableau des noms des colonnes</param>
        void AddColumns(string tableName, string[] columnsName);

        /// <summary>
        /// Ajoute plusieurs colonnes dynamiques dans la table du conteneur avec des valeurs par défaut
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="columnsName">Tableau des noms des colonnes</param>
        /// <param name="defaultValues">Tableau des valeurs par défaut dans l'ordre des colonnes</param>
        void AddColumns(string tableName, string[] columnsName, object[] defaultValues);

        /// <summary>
        /// Ajoute plusieurs colonnes dynamiques dans la table du conteneur
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="columnsName">Tableau des noms des colonnes</param>
        /// <param name="columnsType">Types des colonnes dans l'ordre des colonnes</param>
        void AddColumns(string tableName, string[] columnsName, Type[] columnsType);

        /// <summary>
        /// Ajoute plusieurs colonnes dynamiques dans la table du conteneur avec des valeurs par défaut
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="columnsName">Tableau des noms des colonnes</param>
        /// <param name="columnsType">Types des colonnes dans l'ordre des colonnes</param>
        /// <param name="defaultValues">Tableau des valeurs par défaut dans l'ordre des colonnes</param>
        void AddColumns(string tableName, string[] columnsName, Type[] columnsType, object[] defaultValues);

        /// <summary>
        /// Supprime une colonne du conteneur
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="columnName">Nom de la colonne</param>
        void RemoveColumn(string tableName, string columnName);

        /// <summary>
        /// Change le nom d'une colonne
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="oldColumnName">Nom de la colonne à changer</param>
        /// <param name="newColumnName">Nouveau nom de la colonne</param>
        void RenameColumn(string tableName, string oldColumnName, string newColumnName);

        /// <summary>
        /// Retourne le nombre de colonnes d'une table
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <returns>Nombre de colonnes</returns>
        int ColumnCount(string tableName);

        /// <summary>
        /// Vérifie si la table contient une colonne
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="columnName">Nom de la colonne</param>
        /// <returns>Retour booléen</returns>
        bool ContainsColumn(string tableName, string columnName);

        /// <summary>
        /// Retourne l'index de la colonne dans la table
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="columnName">Nom de la colonne</param>
        /// <returns>Index de la colonne</returns>
        int IndexOfColumn(string tableName, string columnName);

        /// <summary>
        /// Retourne le type d'une colonne
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <param name="columnName">Nom de la colonne</param>
        /// <returns>Type de la colonne</returns>
        Type GetTypeOfColumn(string tableName, string columnName);

        /// <summary>
        /// Retourne la liste des noms des colonnes d'une table
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <returns>Liste des noms des colonnes</returns>
        IEnumerable<string> ColumnNames(string tableName);
        #endregion

        #region Serialization / Deserialization

        /// <summary>
        /// Sauvegarde le conteneur en XML
        /// </summary>
        /// <param name="directory">Répertoire pour la sauvegarde</param>
        void SaveTo(DirectoryInfo directory);

        /// <summary>
        /// Charge le conteneur depuis un XML
        /// </summary>
        /// <param name="directory">Répertoire pour le chargement</param>
        /// <param name="page">Page du fichier à charger (Pagination)</param>
        /// <remarks>Si page = 0 pas de pagination</remarks>
        /// <returns>Retourne true s'il reste des pages à charger, false sinon</returns>
        bool LoadFrom(DirectoryInfo directory, int page);

        /// <summary>
        /// Charge le conteneur depuis un XML
        /// </summary>
        /// <param name="directory">Répertoire pour le chargement</param>
        /// <param name="conceptName">Le concept à récupérer</param>
        /// <param name="page">Page du fichier à charger (Pagination)</param>
        /// <remarks>Si page = 0 pas de pagination</remarks>
        /// <returns>Retourne true s'il reste des pages à charger, false sinon</returns>
        bool LoadFrom(DirectoryInfo directory, string conceptName, int page);

        /// <summary>
        /// Charge le conteneur depuis un SqlCommand
        /// </summary>
        /// <param name="sqlCommand">Command a executer</param>
        /// <param name="tableName">Nom de la table de destinaion</param>
        void LoadFrom(SqlCommand sqlCommand, string tableName);

        /// <summary>
        /// Lance la lecture du schéma à partir d'un fichier XSD
        /// </summary>
        /// <param name="fileName">Nom du fichier XSD</param>
        void ReadXmlSchema(string fileName);

        /// <summary>
        /// Lance l'écriture du schéma dans un fichier XSD
        /// </summary>
        /// <param name="fileName">Nom du fichier XSD</param>
        void WriteXmlSchema(string fileName);

        #endregion Serialization / Deserialization
    }

    /// <summary>
    /// Ligne du conteneur de transfert entre 2 composants
    /// </summary>
    public interface IDataTransferContainerRow
    {
        #region Properties

        /// <summary>
        /// Obtient le nom de la table du container en relation avec la ligne. Cette propriété est en lecture seule.
        /// </summary>
        string TableName { get; }

        /// <summary>
        /// Obtient ou définit la valeur d'une colonne à partir de son nom de colonne
        /// </summary>
        /// <param name="columnName">Nom de la colonne</param>
        /// <returns>Valeur de la colonne. Renvoi DBNull.Value si la colonne existe mais sa valeur est NULL</returns>
        object this[string columnName] { get; set; }

        /// <summary>
        /// Obtient ou définit la valeur d'une colonne à partir de son indice de colonne
        /// </summary>
        /// <param name="columnIndex">Index de colonne</param>
        /// <returns>Valeur de la colonne. Renvoi DBNull.Value si la colonne existe mais sa valeur est NULL</returns>
        object this[int columnIndex] { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Indique si le conteneur possède la table et la colonne dont le nom est passé en paramètre
        /// </summary>
        /// <param name="columnName">Nom de la colonne</param>
        /// <returns>Renvoi true si la colonne peut être retournée, false sinon</returns>
        bool ExistsColumn(string columnName);

        /// <summary>
        /// Retourne la valeur de la colonne de la ligne passée en paramètre
        /// </summary>
        /// <typeparam name="T">Type de la colonne</typeparam>
        /// <param name="columnName">Nom de la colonne</param>
        /// <returns>Renvoi la valeur de la colonne ou NULL si la colonne ne peut pas être retournée ou si sa valeur est NULL</returns>
        T Field<T>(string columnName);


        /// <summary>
        /// Retourne la valeur de la colonne de la ligne passée en paramètre
        /// </summary>
        /// <typeparam name="T">Type de la colonne</typeparam>
        /// <param name="columnIndex">Index de la colonne</param>
        /// <returns>Renvoi la valeur de la colonne ou NULL si la colonne ne peut pas être retournée ou si sa valeur est NULL</returns>
        T Field<T>(int columnIndex);

        /// <summary>
        /// Défini la valeur d'une colonne du conteneur
        /// </summary>
        /// <typeparam name="T">Type de la colonne</typeparam>
        /// <param name="columnName">Nom de la colonne</param>
        /// <param name="value">Valeur à définir</param>
        void SetField<T>(string columnName, T value);

        /// <summary>
        /// Défini la valeur d'une colonne du conteneur
        /// </summary>
        /// <typeparam name="T">Type de la colonne</typeparam>
        /// <param name="columnIndex">Index de la colonne</param>
        /// <param name="value">Valeur à définir</param>
        void SetField<T>(int columnIndex, T value);

        /// <summary>
        /// Supprime la ligne et ses sous-lignes du conteneur
        /// </summary>
        void Delete();

        #endregion Methods
    }
}
