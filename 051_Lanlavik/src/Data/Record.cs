/*
 * Streams rows from a source IDataReader into a BinaryWriter, using the record's own typed columns
 * as staging slots. CopyRecords caches the columns and their ColumnType, then for every source row
 * and every ordinal picks a Copy method by type. Each one loads the source value, or null when the
 * source reports DBNull, into the column and lets the column serialize itself. Column index and
 * source ordinal are the same number, so the record's columns must be in the source's order. Blob
 * bytes pass through a thread-static scratch buffer that lives only for one CopyRecords call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;

using Lanlavik.Data.Internal;

namespace Lanlavik.Data
{
	internal class Record : DynamicColumnsDataRecord
	{
		/// <summary>
		/// Scratch buffer for blob copies. Being thread-static, each thread running CopyRecords
		/// uses its own buffer.
		/// </summary>
		[ThreadStatic]
		private static byte[] _buffer;

		/// <summary>
		/// The base class builds the columns from the descriptions; their order sets the ordinal
		/// each one is paired with in CopyRecords.
		/// </summary>
		internal Record(IList<ColumnDescription> columnsDescription)
		{
			AddColumnsDescription(columnsDescription);
		}

		internal void CopyRecords(IDataReader sourceDataReader, BinaryWriter destinationWriter)
		{
			// This is only a starting size: CopyBlobColumn resizes the buffer to each blob's
			// length. The finally block drops it so a large blob is not kept alive after the call.
			_buffer = new byte[4096];
			try
			{
				// Copied into arrays once so the per-cell loop indexes directly instead of
				// enumerating Columns and reading ColumnType for every value.
				int fieldCount = FieldCount;
				Column[] currentColumns = new Column[fieldCount];
				ColumnType[] currentColumnType = new ColumnType[fieldCount];
				int j = 0;
				foreach (Column currentColumn in Columns)
				{
					currentColumns[j] = currentColumn;
					currentColumnType[j] = currentColumn.ColumnType;
					j++;
				}

				// Each row emits its columns in ordinal order, so the stream is read back by
				// calling Read on the same columns in the same order.
				while (sourceDataReader.Read())
				{
					for (int i = 0; i < fieldCount; i++)
					{
						Column currentColumn = currentColumns[i];
						switch (currentColumnType[i])
						{
							case ColumnType.Byte:
								CopyByteColumn(sourceDataReader, i, currentColumn, destinationWriter);
								break;
							case ColumnType.Single:
								CopySingleColumn(sourceDataReader, i, currentColumn, destinationWriter);
								break;
							case ColumnType.Double:
								CopyDoubleColumn(sourceDataReader, i, currentColumn, destinationWriter);
								break;
							case ColumnType.Decimal:
								CopyDecimalColumn(sourceDataReader, i, currentColumn, destinationWriter);
								break;
							case ColumnType.SmallInt:
								CopySmallintColumn(sourceDataReader, i, currentColumn, destinationWriter);
								break;
							case ColumnType.Integer:
								CopyIntColumn(sourceDataReader, i, currentColumn, destinationWriter);
								break;
							case ColumnType.LongInt:
								CopyLongintColumn(sourceDataReader, i, currentColumn, destinationWriter);
								break;
							case ColumnType.Boolean:
								CopyBoolColumn(sourceDataReader, i, currentColumn, destinationWriter);
								break;
							case ColumnType.String:
								CopyStringColumn(sourceDataReader, i, currentColumn, destinationWriter);
								break;
							case ColumnType.Guid:
								CopyGuidColumn(sourceDataReader, i, currentColumn, destinationWriter);
								break;
							case ColumnType.DateTime:
								CopyDateTimeColumn(sourceDataReader, i, currentColumn, destinationWriter);
								break;
							case ColumnType.TimeSpan:
								CopyTimeSpanColumn(sourceDataReader, i, currentColumn, destinationWriter);
								break;
							case ColumnType.Blob:
								CopyBlobColumn(sourceDataReader, i, currentColumn, destinationWriter);
								break;
							// Types without a dedicated path go through the record's indexer and
							// the column's own Write.
							default:
								this[i] = sourceDataReader[i];
								currentColumn.Write(destinationWriter);
								break;
						}

					}
				}
			}
			finally
			{
				_buffer = null;
			}
		}

		/// <summary>
		/// The first GetBytes call, with a null buffer, returns the field's total length; the
		/// buffer is resized to exactly that and filled by the second call. For a 10-byte blob
		/// after a 4096-byte start, Array.Resize gives a 10-byte array and GetBytes copies 10
		/// bytes.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void CopyBlobColumn(IDataReader sourceDataReader, int i, Column currentColumn,
			BinaryWriter destinationWriter)
		{
			var currentColumn1 = (BlobColumn) currentColumn;
			if (sourceDataReader.IsDBNull(i))
			{
				currentColumn1.TypedValue = null;
			}
			else
			{
				Array.Resize(ref _buffer, (int) sourceDataReader.GetBytes(i, 0, null, 0, 0));
				sourceDataReader.GetBytes(i, 0, _buffer, 0, _buffer.Length);
				// The column references the shared buffer rather than a copy, and writes it out
				// right after, before a later row can overwrite it.
				currentColumn1.TypedValue = _buffer;
			}

			currentColumn1.Write(destinationWriter);
		}

		/// <summary>
		/// IDataReader has no TimeSpan accessor, so the boxed value is unboxed; a source returning
		/// another type throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void CopyTimeSpanColumn(IDataReader sourceDataReader, int i, Column currentColumn,
			BinaryWriter destinationWriter)
		{
			var currentColumn1 = (TimeSpanColumn) currentColumn;
			if (sourceDataReader.IsDBNull(i))
			{
				currentColumn1.TypedValue = null;
			}
			else
			{
				currentColumn1.TypedValue = (TimeSpan) sourceDataReader.GetValue(i);
			}

			currentColumn1.Write(destinationWriter);
		}

		/// <summary>
		/// As in every Copy method here, the cast to the concrete column class throws
		/// InvalidCastException if ColumnType and the column's class disagree. A DBNull source
		/// leaves the column null before it is written.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void CopyDateTimeColumn(IDataReader sourceDataReader, int i, Column currentColumn,
			BinaryWriter destinationWriter)
		{
			var currentColumn1 = (DateTimeColumn) currentColumn;
			if (sourceDataReader.IsDBNull(i))
			{
				currentColumn1.TypedValue = null;
			}
			else
			{
				currentColumn1.TypedValue = sourceDataReader.GetDateTime(i);
			}

			currentColumn1.Write(destinationWriter);
		}

		/// <summary>
		/// Read through the typed GetGuid accessor rather than a boxed GetValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void CopyGuidColumn(IDataReader sourceDataReader, int i, Column currentColumn,
			BinaryWriter destinationWriter)
		{
			var currentColumn1 = (GuidColumn) currentColumn;
			if (sourceDataReader.IsDBNull(i))
			{
				currentColumn1.TypedValue = null;
			}
			else
			{
				currentColumn1.TypedValue = sourceDataReader.GetGuid(i);
			}

			currentColumn1.Write(destinationWriter);
		}

		/// <summary>
		/// The DBNull check comes first because typed getters such as GetString are called only for
		/// non-null fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void CopyStringColumn(IDataReader sourceDataReader, int i, Column currentColumn,
			BinaryWriter destinationWriter)
		{
			var currentColumn1 = (StringColumn) currentColumn;
			if (sourceDataReader.IsDBNull(i))
			{
				currentColumn1.TypedValue = null;
			}
			else
			{
				currentColumn1.TypedValue = sourceDataReader.GetString(i);
			}

			currentColumn1.Write(destinationWriter);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void CopyBoolColumn(IDataReader sourceDataReader, int i, Column currentColumn,
			BinaryWriter destinationWriter)
		{
			var currentColumn1 = (BooleanColumn) currentColumn;
			if (sourceDataReader.IsDBNull(i))
			{
				currentColumn1.TypedValue = null;
			}
			else
			{
				currentColumn1.TypedValue = sourceDataReader.GetBoolean(i);
			}

			currentColumn1.Write(destinationWriter);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void CopyLongintColumn(IDataReader sourceDataReader, int i, Column currentColumn,
			BinaryWriter destinationWriter)
		{
			var currentColumn1 = (LongIntColumn) currentColumn;
			if (sourceDataReader.IsDBNull(i))
			{
				currentColumn1.TypedValue = null;
			}
			else
			{
				currentColumn1.TypedValue = sourceDataReader.GetInt64(i);
			}

			currentColumn1.Write(destinationWriter);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void CopyIntColumn(IDataReader sourceDataReader, int i, Column currentColumn,
			BinaryWriter destinationWriter)
		{
			var currentColumn1 = (IntegerColumn) currentColumn;
			if (sourceDataReader.IsDBNull(i))
			{
				currentColumn1.TypedValue = null;
			}
			else
			{
				currentColumn1.TypedValue = sourceDataReader.GetInt32(i);
			}

			currentColumn1.Write(destinationWriter);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void CopySmallintColumn(IDataReader sourceDataReader, int i, Column currentColumn,
			BinaryWriter destinationWriter)
		{
			var currentColumn1 = (SmallIntColumn) currentColumn;
			if (sourceDataReader.IsDBNull(i))
			{
				currentColumn1.TypedValue = null;
			}
			else
			{
				currentColumn1.TypedValue = sourceDataReader.GetInt16(i);
			}

			currentColumn1.Write(destinationWriter);
		}

		/// <summary>
		/// DecimalColumn later writes the value as a count of 4 plus four Int32 words.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void CopyDecimalColumn(IDataReader sourceDataReader, int i, Column currentColumn,
			BinaryWriter destinationWriter)
		{
			var currentColumn1 = (DecimalColumn) currentColumn;
			if (sourceDataReader.IsDBNull(i))
			{
				currentColumn1.TypedValue = null;
			}
			else
			{
				currentColumn1.TypedValue = sourceDataReader.GetDecimal(i);
			}

			currentColumn1.Write(destinationWriter);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void CopyDoubleColumn(IDataReader sourceDataReader, int i, Column currentColumn, BinaryWriter destinationWriter)
		{
			var currentColumn1 = (DoubleColumn) currentColumn;
			if (sourceDataReader.IsDBNull(i))
			{
				currentColumn1.TypedValue = null;
			}
			else
			{
				currentColumn1.TypedValue = sourceDataReader.GetDouble(i);
			}

			currentColumn1.Write(destinationWriter);
		}

		/// <summary>
		/// IDataRecord names its single-precision accessor GetFloat, hence the difference from the
		/// Single column type.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void CopySingleColumn(IDataReader sourceDataReader, int i, Column currentColumn,
			BinaryWriter destinationWriter)
		{
			var currentColumn1 = (SingleColumn) currentColumn;
			if (sourceDataReader.IsDBNull(i))
			{
				currentColumn1.TypedValue = null;
			}
			else
			{
				currentColumn1.TypedValue = sourceDataReader.GetFloat(i);
			}

			currentColumn1.Write(destinationWriter);
		}

		/// <summary>
		/// GetByte returns the field as one byte, and ByteColumn then writes it as a single byte.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static void CopyByteColumn(IDataReader sourceDataReader, int i, Column currentColumn,
			BinaryWriter destinationWriter)
		{
			var currentColumn1 = (ByteColumn) currentColumn;
			if (sourceDataReader.IsDBNull(i))
			{
				currentColumn1.TypedValue = null;
			}
			else
			{
				currentColumn1.TypedValue = sourceDataReader.GetByte(i);
			}

			currentColumn1.Write(destinationWriter);
		}
	}
}
