using System;

namespace Lanlavik.Data
{
	/// <summary>
	/// Describes a value column that is not stored on the entity: its value is computed on the view
	/// by the subscribers of the calculated value.
	/// </summary>
	[Serializable]
	public class CalculatedValueColumnDescription : ValueColumnDescription
	{
		public CalculatedValueColumnDescription(string columnName, ColumnType columnType, bool? isNullable, params Attribute[] attributes) : base(columnName, columnType, isNullable, attributes) { }
	}
}
