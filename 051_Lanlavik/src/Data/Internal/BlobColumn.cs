/*
 * Holds a byte-array column value, serialized as a 32-bit length then the raw bytes. GetBytes
 * follows the IDataReader convention: a null buffer returns the total length, otherwise it copies
 * what fits.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Lanlavik.Data.Internal
{
	internal class BlobColumn : ReferenceColumn<byte[]>
	{
		public override long GetBytes(long fieldOffset, byte[] buffer, int bufferoffset, int length)
		{
			if (buffer == null)
			{
				return TypedValue.Length;
			}

			// The count is the smallest of the bytes left after fieldOffset, the requested length
			// and the room in buffer, floored at zero. For example, 10 bytes, offset 8 and length
			// 5 copy 2.
			int nMaxCopy = Math.Min(TypedValue.Length - (int) fieldOffset, length);
			nMaxCopy = Math.Min(nMaxCopy, buffer.Length - bufferoffset);
			nMaxCopy = nMaxCopy >= 0 ? nMaxCopy : 0;
			Array.Copy(TypedValue, fieldOffset, buffer, bufferoffset, nMaxCopy);

			return nMaxCopy;
		}

		public override void Write(byte[] data)
		{
			TypedValue = data;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override byte[] ReadValue(BinaryReader reader)
		{
			int length = reader.ReadInt32();
			return reader.ReadBytes(length);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected override void WriteValue(BinaryWriter writer)
		{
			writer.Write(TypedValue.Length);
			writer.Write(TypedValue);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		internal override void SetValue(object value)
		{
			TypedValue = value as byte[];
		}
	}
}
