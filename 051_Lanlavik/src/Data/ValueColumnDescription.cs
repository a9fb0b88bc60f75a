/*
 * Describes a column of a value kind, with an optional nullable flag. The constructor rejects
 * kinds that IsValueColumnType refuses, and rejects a nullable request for Unknown or Object; a
 * null isNullable leaves the flag false.
 */
using System;
using System.Globalization;

namespace Lanlavik.Data
{
	[Serializable]
	public class ValueColumnDescription : PropertyWithAttributesDescription
	{
		public ValueColumnDescription(string columnName, ColumnType columnType) : this(columnName, columnType, null) { }

		public ValueColumnDescription(string columnName, ColumnType columnType, bool? isNullable) : this(columnName, columnType, isNullable, null) { }

		private readonly bool _isNullable = false;

		public ValueColumnDescription(string columnName, ColumnType columnType, bool? isNullable, params Attribute[] attributes) : base(columnName, columnType, attributes)
		{
			if (!ColumnDescription.IsValueColumnType(columnType))
			{
				throw new NotSupportedException(
					string.Format(CultureInfo.CurrentCulture
						, "The {0} agrees that value {1}. The {1}.{2} does not have it."
						, typeof(ValueColumnDescription).Name, typeof(ColumnType).Name, columnType));
			}

			// A false or null request is allowed for every kind; only true is refused for these
			// two.
			if (isNullable != null && isNullable.Value && (columnType == ColumnType.Unknown || columnType == ColumnType.Object))
			{
				throw new NotSupportedException(
					string.Format(CultureInfo.CurrentCulture,
						"Only types structure can be Nullable. Not supported for {0}.{1}",
						typeof(ColumnType).Name, columnType));
			}

			if (isNullable != null)
			{
				_isNullable = isNullable.Value;
			}
		}

		public bool IsNullable => _isNullable;

		public override Type GetRealType()
		{
			Type type = base.GetRealType();
			// When the column is nullable, the base type is wrapped in Nullable<T>, so int becomes
			// Nullable<int>. String is left as is because it already accepts null.
			if (type != null && IsNullable && type != typeof(string))
			{
				type = typeof(Nullable<>).MakeGenericType(type);
			}

			return type;
		}
	}
}
