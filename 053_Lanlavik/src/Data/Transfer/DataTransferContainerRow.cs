/*
 * Wraps one DataRow behind IDataTransferContainerRow, passing the indexers, typed Field and
 * SetField access, column checks and deletion straight to the row and its table. Row must be set
 * before any member is used.
 */
using System;
using System.Data;
using System.Linq;

namespace Lanlavik.Data.Transfer
{
	internal class DataTransferContainerRow : IDataTransferContainerRow
	{
		/// <summary>
		/// Row of DataTable
		/// </summary>
		internal DataRow Row { get; set; }

		internal DataRow[] GetChildRows(DataRelation relation) => Row.GetChildRows(relation);

		public string TableName => Row.Table.TableName;

		public object this[string columnName]
		{
			get { return Row[columnName]; }
			set { Row[columnName] = value; }
		}

		public object this[int columnIndex]
		{
			get { return Row[columnIndex]; }
			set { Row[columnIndex] = value; }
		}

		public bool ExistsColumn(string columnName) => Row.Table.Columns.Contains(columnName);

		public T Field<T>(string columnName) => Row.Field<T>(columnName);

		public T Field<T>(int columnIndex) => Row.Field<T>(columnIndex);

		public void SetField<T>(string columnName, T value) => Row.SetField(columnName, value);

		public void SetField<T>(int columnIndex, T value) => Row.SetField(columnIndex, value);

		/// <summary>
		/// DataRow.Delete marks the row as deleted, but a row added since the last AcceptChanges is
		/// removed from its table outright.
		/// </summary>
		public void Delete() => Row.Delete();
	}
}
