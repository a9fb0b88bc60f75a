/*
 * Extension methods that read a nullable enum from a DataAccessReaderResult column and convert it
 * through EnumHelper. The column holds either a 16-bit integer or a string. The overloads that
 * take a field description just forward its Name.
 */
using System;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.Data
{
	public static class EnumQueryHelper
	{
		public static TEnum? GetNullableEnumValue<TEnum>(this DataAccessReaderResult reader, DataAccessFieldDescription fieldDescription) where TEnum : struct
		{
			return GetNullableEnumValue<TEnum>(reader, fieldDescription.Name);
		}

		public static TEnum? GetNullableEnumValue<TEnum>(this DataAccessReaderResult reader, string fieldName) where TEnum : struct
		{
			var valueOfEnum = reader.GetNullableValue<Int16>(fieldName);

			// A database null gives null; otherwise the Int16 value goes to EnumHelper.
			return (valueOfEnum == null) ? null : (TEnum?)EnumHelper.GetValueOfEnum<TEnum>(valueOfEnum.Value);
		}

		public static TEnum? GetNullableEnumValueDataString<TEnum>(this DataAccessReaderResult reader, DataAccessFieldDescription fieldDescription) where TEnum : struct
		{
			return GetNullableEnumValueDataString<TEnum>(reader, fieldDescription.Name);
		}

		public static TEnum? GetNullableEnumValueDataString<TEnum>(this DataAccessReaderResult reader, string fieldName) where TEnum : struct
		{
			var valueOfEnum = reader.GetStringValue(fieldName);

			// Both null and empty strings give null, so an empty column never reaches EnumHelper.
			return string.IsNullOrEmpty(valueOfEnum) ? null : (TEnum?)EnumHelper.GetValueOfEnum<TEnum>(valueOfEnum);
		}
 	}
}
