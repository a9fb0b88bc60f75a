/*
 * Defines the base that every column kind derives from: a name, type metadata, a boxed Value, and
 * binary Read and Write against a shared stream. Each typed Write overload and Get accessor throws
 * NotSupportedException unless a subclass overrides it. A column therefore supports only the pair
 * matching its own type, and a mismatched call fails rather than converting.
 */
using System;
using System.Data;
using System.IO;

namespace Lanlavik.Data.Internal
{
	public abstract class Column
	{
		private const ulong StartBoundary = 0xAAAAAAAAAAAAAAAAUL;
		private const ulong EndBoundary = 0xFEFEFEFEFEFEFEFEUL;

		public string Name { get; set; }

		public string ColumnTypeName { get; set; }

		public ColumnType ColumnType { get; set; }

		public Type InternalType { get; set; }

		public abstract object Value
		{
			get;
			set;
		}

		public virtual string GetString()
		{
			throw new NotSupportedException();
		}

		public abstract void Clear();

		/// <summary>
		/// Write and Read are paired: Read must consume exactly the bytes Write produced, because
		/// the columns of a row follow each other in the same stream.
		/// </summary>
		internal abstract void Write(BinaryWriter writer);

		internal abstract void Read(BinaryReader reader);

		/// <summary>
		/// Reads one byte as a presence flag. Only 0 (false) and 1 (true) are accepted, and any
		/// other byte throws InvalidDataException, so a corrupt or misaligned stream is caught at
		/// the flag instead of being misread.
		/// </summary>
		protected static bool CheckAndReadBoolean(BinaryReader reader)
		{
			byte b = reader.ReadByte();
			if (b == 0 || b == 1)
			{
				return b == 1;
			}

			throw new InvalidDataException();
		}

		protected internal static void CheckStartBoundary(BinaryReader reader)
		{
		}

		protected internal static void CheckEndBoundary(BinaryReader reader)
		{
		}

		protected internal static void WriteStartBoundary(BinaryWriter writer)
		{
		}

		protected internal static void WriteEndBoundary(BinaryWriter writer)
		{
		}

		public virtual void Write(string data)
		{
			throw new NotSupportedException();
		}

		public virtual void Write(int data)
		{
			throw new NotSupportedException();
		}

		public virtual void Write(short data)
		{
			throw new NotSupportedException();
		}

		public virtual void Write(long data)
		{
			throw new NotSupportedException();
		}

		public virtual void Write(IDataReader data)
		{
			throw new NotSupportedException();
		}

		public virtual void Write(DateTime data)
		{
			throw new NotSupportedException();
		}

		public virtual void Write(TimeSpan data)
		{
			throw new NotSupportedException();
		}

		public virtual void Write(bool data)
		{
			throw new NotSupportedException();
		}

		public virtual void Write(double data)
		{
			throw new NotSupportedException();
		}

		public virtual void Write(byte[] data)
		{
			throw new NotSupportedException();
		}

		public virtual void Write(byte data)
		{
			throw new NotSupportedException();
		}

		public virtual void Write(Guid data)
		{
			throw new NotSupportedException();
		}

		public virtual void Write(decimal data)
		{
			throw new NotSupportedException();
		}

		public virtual void Write(float data)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Typed reads likewise throw here; overriding classes return their stored value directly.
		/// </summary>
		public virtual int GetInt32()
		{
			throw new NotSupportedException();
		}

		public virtual short GetInt16()
		{
			throw new NotSupportedException();
		}

		public virtual long GetInt64()
		{
			throw new NotSupportedException();
		}

		public virtual bool GetBoolean()
		{
			throw new NotSupportedException();
		}

		public virtual Guid GetGuid()
		{
			throw new NotSupportedException();
		}

		public virtual decimal GetDecimal()
		{
			throw new NotSupportedException();
		}

		public virtual float GetSingle()
		{
			throw new NotSupportedException();
		}

		public virtual byte GetByte()
		{
			throw new NotSupportedException();
		}

		public virtual IDataReader GetData()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// BlobColumn overrides this to follow the IDataReader.GetBytes convention.
		/// </summary>
		public virtual long GetBytes(long fieldOffset, byte[] buffer, int bufferoffset, int length)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Reports false by default; kinds able to hold null override it, for example
		/// DataReaderColumn returns true when it has no reader.
		/// </summary>
		internal virtual bool IsNull()
		{
			return false;
		}

		public virtual DateTime GetDateTime()
		{
			throw new NotSupportedException();
		}

		public virtual TimeSpan GetTimeSpan()
		{
			throw new NotSupportedException();
		}

		public virtual double GetDouble()
		{
			throw new NotSupportedException();
		}
	}
}
