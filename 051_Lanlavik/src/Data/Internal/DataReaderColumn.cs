/*
 * Holds a nested IDataReader as a column value. Writing materializes it into a DataContainer in a
 * temporary delete-on-close file, then emits an Int64 length and the bytes. Reading copies that
 * many bytes into memory or a temporary file and exposes a DataContainerReader over it. The column
 * owns the reader it created and disposes it on Clear, on the next read and in Dispose.
 */
using System;
using System.Data;
using System.IO;

using Lanlavik.IO;

namespace Lanlavik.Data.Internal
{
	internal class DataReaderColumn : TypedColumn<IDataReader>, IDisposable
	{
		private DataContainerReader _internalDataContainerReader;
		/// <summary>
		/// Size threshold of 10,485,760 bytes: payloads shorter than this are buffered in a
		/// MemoryStream, larger ones in a temporary file.
		/// </summary>
		private const long _sizeMaxMemoryStreams = 10 * 1024 * 1024;

		public override void Clear()
		{
			if (_internalDataContainerReader != null)
			{
				_internalDataContainerReader.Dispose();
				_internalDataContainerReader = null;
			}

			TypedValue = null;
		}

		public override object Value
		{
			get
			{
				if (TypedValue == null)
				{
					return DBNull.Value;
				}

				return TypedValue;
			}
			
			set
			{
				if (value == null || value is DBNull)
				{
					TypedValue = null;
				}
				else
				{
					SetValue(value);
				}
			}
		}

		internal IDataReader ReadValue(BinaryReader reader)
		{
			long lengthtoread = reader.ReadInt64();

			if (_internalDataContainerReader != null)
			{
				_internalDataContainerReader.Dispose();
			}

			Stream stream;
			if (lengthtoread < _sizeMaxMemoryStreams)
			{
				stream = new MemoryStream();
			}
			else
			{
				var fileName = FileUtils.GetUniqueFileName(Path.GetTempPath(), Guid.NewGuid());
				stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Delete,
					8192, FileOptions.DeleteOnClose);
			}

			StreamHelper.CopyStream(reader.BaseStream, stream, lengthtoread, 4096);

			// Rewound after the copy so the new DataContainerReader starts at the first copied
			// byte.
			stream.Position = 0;

			_internalDataContainerReader = new DataContainerReader(stream, false);

			return _internalDataContainerReader;
		}

		internal void WriteValue(BinaryWriter writer)
		{
			var fileName = FileUtils.GetUniqueFileName(Path.GetTempPath(), Guid.NewGuid());
			using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Delete,
				8192, FileOptions.DeleteOnClose))
			{
				DataContainer.CreateFrom(TypedValue, stream);
				// The position after CreateFrom is the number of bytes written to the fresh file,
				// and it becomes the Int64 prefix that ReadValue reads back.
				writer.Write(stream.Position);
				stream.Position = 0;
				var buffer = new byte[4096];
				int lecture = 0;
				while ((lecture = stream.Read(buffer, 0, 4096)) > 0)
				{
					writer.Write(buffer, 0, lecture);
				}
			}
		}

		internal override void Read(BinaryReader reader)
		{
			// A false flag means null, and nothing further is read.
			bool isNull = !CheckAndReadBoolean(reader);
			if (!isNull)
			{
				TypedValue = ReadValue(reader);
			}
		}

		internal override void Write(BinaryWriter writer)
		{
			writer.Write(TypedValue != null);
			if (TypedValue != null)
			{
				WriteValue(writer);
			}
		}

		internal override void SetValue(object value)
		{
			TypedValue = value as IDataReader;
		}

		public override IDataReader GetData()
		{
			return TypedValue;
		}

		internal override bool IsNull()
		{
			return TypedValue == null;
		}

		public void Dispose()
		{
			if (_internalDataContainerReader != null)
			{
				_internalDataContainerReader.Dispose();
			}
		}
	}
}
