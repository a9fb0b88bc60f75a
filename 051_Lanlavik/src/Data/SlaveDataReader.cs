/*
 * Reads child rows from the same underlying reader as its parent chain, ending its run when any
 * ancestor's key values change. The first Read after Init does not advance: it records the
 * ancestors' key values on the current row and succeeds unless one of this reader's own key fields
 * is DBNull. Later Reads advance the shared reader, compare the keys and, on a change, clear the
 * root's HasRecord.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Data
{
	public class SlaveDataReader : MasterDataReader
	{
		private Dictionary<string, object> _oldValues;
		private readonly MasterDataReader _parentDataReader;
		private List<string> _parentKeysColumnNames;

		private bool _firstRead = true;

		internal SlaveDataReader(MasterDataReader dataReader)
			: base(dataReader)
		{
			_parentDataReader = dataReader;
			MasterVirtualColumnName = string.Empty;
		}

		internal void Init()
		{
			_firstRead = true;

			_parentDataReader.HasRecord = true;

			InitSlave();
		}

		/// <summary>
		/// Stops at the first key field holding DBNull; an empty KeyFields list yields false.
		/// </summary>
		private bool IsKeyFieldsNull()
		{
			bool isNull = false;
			foreach (string keyfield in KeyFields)
			{
				isNull = isNull || InternalDataReader.GetValue(InternalDataReader.GetOrdinal(keyfield)) == DBNull.Value;
				if (isNull)
				{
					return isNull;
				}
			}

			return isNull;
		}

		public string MasterVirtualColumnName { get; set; }

		/// <summary>
		/// <see cref="IDataReader.Close"/>
		/// </summary>
		public override void Close()
		{
		}

		/// <summary>
		/// <see cref="IDataReader.Read()"/>
		/// </summary>
		public override bool Read()
		{
			// Built once: climbs parent links to the root, then follows Slave links down,
			// collecting each ancestor's KeyFields up to but excluding this reader. For root keys
			// [Id] and a middle slave with [LineId], the list is Id, LineId.
			if (_parentKeysColumnNames == null)
			{
				// recuperation de tous les noms de colonnes des clefs des parents des slaves readers
				_parentKeysColumnNames = new List<string>();
				MasterDataReader parent = _parentDataReader;
				while (parent is SlaveDataReader)
				{
					parent = ((SlaveDataReader) parent)._parentDataReader;
				}

				while (parent != this)
				{
					foreach (string name in parent.KeyFields)
					{
						_parentKeysColumnNames.Add(name);
					}

					parent = parent.Slave;
				}
			}

			if (_firstRead)
			{
				_firstRead = false;

				// capture des valeurs des clefs des parents
				_oldValues = new Dictionary<string, object>();
				foreach (string keyName in _parentKeysColumnNames)
				{
					_oldValues.Add(keyName, this[keyName]);
				}

				return !IsKeyFieldsNull();
			}

			IsSlaveRead = true;
			try
			{
				_parentDataReader.HasRecord = InternalDataReader.Read();

				// on regarde si les parents sont egaux
				if (_parentKeysColumnNames.Count > 0 && _parentDataReader.HasRecord)
				{
					foreach (string keyName in _parentKeysColumnNames)
					{
						// Comparison uses ToString with ordinal equality, so values are matched by
						// their text rather than by type.
						if (!string.Equals(_oldValues[keyName].ToString(), this[keyName].ToString(), StringComparison.Ordinal))
						{
							// le read courant est en dehors de la requete du parent
							((MasterDataReader) InternalDataReader).ReadNextRecord = false;

							MasterDataReader parent = _parentDataReader;
							while (parent is SlaveDataReader)
							{
								parent = ((SlaveDataReader) parent)._parentDataReader;
							}

							if (parent != null)
							{
								parent.HasRecord = false;
							}

							break;
						}
					}
				}

				// A deeper slave is reset for the new parent row unless it is in the middle of its
				// own Read.
				if (_parentDataReader.HasRecord && Slave != null && !Slave.IsSlaveRead)
				{
					InitSlave();
				}

				return _parentDataReader.HasRecord;
			}
			finally
			{
				IsSlaveRead = false;
			}
		}
	}
}
