/*
 * Holds the group descriptions of one ExtendedDataGrid in a private List and exposes them through
 * both the generic and non-generic list interfaces. Every Add or Insert path, public or explicit,
 * assigns the owning grid to the description's DataGridOwner, which passes it on to the header and
 * footer sections. The indexer setters and the Remove methods do not touch DataGridOwner.
 * GetGroupDescription looks up the description for a grouped property name.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lanlavik.Windows.Data;
using System.Collections;
using System;
using System.Windows.Documents;
using System.Windows.Media.Effects;
using System.Windows.Xps.Packaging;
using System.Windows.Xps.Serialization;
using System.Windows.Markup;
using Lanlavik.ComponentModel;
using System.Linq;
using System.ComponentModel.Design.Serialization;

namespace Lanlavik.Windows.Controls
{
    public class ExtendedDataGridGroupDescriptionCollection : IList<ExtendedDataGridGroupDescription>, IList
    {
        /// <summary>
        /// Fixed at construction; every added or inserted description receives it.
        /// </summary>
        private readonly ExtendedDataGrid _owner;
        /// <summary>
        /// No check for duplicates or order. The Add and Insert overloads for the typed item
        /// dereference it, so a null item throws NullReferenceException.
        /// </summary>
        private List<ExtendedDataGridGroupDescription> _lines;

        #region Constructor

        public ExtendedDataGridGroupDescriptionCollection(ExtendedDataGrid owner)
        {
            _owner = owner;
        	_lines = new List<ExtendedDataGridGroupDescription>();
        }

        #endregion

        #region IList<ExtendedDataGridGroupDescription> members

        public int IndexOf(ExtendedDataGridGroupDescription item)
        {
            return _lines.IndexOf(item);
        }

        public void Insert(int index, ExtendedDataGridGroupDescription item)
        {
            // The owner is assigned before the item enters the list.
            item.DataGridOwner = _owner;
            _lines.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            // Reading the item first means an out-of-range index throws before the list changes.
            var line = this[index];
            _lines.RemoveAt(index);
        }

		public ExtendedDataGridGroupDescription this[int index]
		{
			get
			{
				return _lines[index];
			}
			set
			{
				_lines[index] = value;
			}
		}

		public void Add(ExtendedDataGridGroupDescription item)
		{
			item.DataGridOwner = _owner;
			_lines.Add(item);
		}

		public void Clear()
		{
			_lines.Clear();
		}

		public bool Contains(ExtendedDataGridGroupDescription item)
		{
			return (_lines.Contains(item));
		}


		public void CopyTo(ExtendedDataGridGroupDescription[] array, int arrayIndex)
		{
			_lines.CopyTo(array, arrayIndex);
		}

		public int Count
		{
			get { return _lines.Count; }
		}

		public bool IsReadOnly
		{
			get { return (false); }
		}

		public bool Remove(ExtendedDataGridGroupDescription item)
		{
			bool result = _lines.Remove(item);
			return result;
		}

		public IEnumerator<ExtendedDataGridGroupDescription> GetEnumerator()
		{
			return _lines.GetEnumerator();
		}

		#endregion

		#region IEnumerable<ExtendedDataGridGroupDescription> members

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return _lines.GetEnumerator();
        }

        /// <summary>
        /// Explicit interface path with the same owner assignment as the public Add.
        /// </summary>
        void ICollection<ExtendedDataGridGroupDescription>.Add(ExtendedDataGridGroupDescription item)
		{
			item.DataGridOwner = _owner;
			_lines.Add(item);
		}
		void ICollection<ExtendedDataGridGroupDescription>.Clear()
		{
			_lines.Clear();
		}

		bool ICollection<ExtendedDataGridGroupDescription>.Contains(ExtendedDataGridGroupDescription item)
		{
			return (_lines.Contains(item));
		}


		void ICollection<ExtendedDataGridGroupDescription>.CopyTo(ExtendedDataGridGroupDescription[] array, int arrayIndex)
		{
			_lines.CopyTo(array, arrayIndex);
		}

		int ICollection<ExtendedDataGridGroupDescription>.Count
		{
			get { return _lines.Count; }
		}

		bool ICollection<ExtendedDataGridGroupDescription>.IsReadOnly
		{
			get { return (false); }
		}

		bool ICollection<ExtendedDataGridGroupDescription>.Remove(ExtendedDataGridGroupDescription item)
		{
			bool result = _lines.Remove(item);
			return result;
		}

		IEnumerator<ExtendedDataGridGroupDescription> IEnumerable<ExtendedDataGridGroupDescription>.GetEnumerator()
		{
			return _lines.GetEnumerator();
		}


		#endregion

		#region IList members
		/// <summary>
		/// A null value adds nothing, and IndexOf then returns -1. A value of another type is not
		/// added, and the cast in IndexOf(object) throws InvalidCastException. If the item was
		/// already present, List.IndexOf returns its first occurrence, not the new index.
		/// </summary>
		public int Add(object value)
        {
            var line = value as ExtendedDataGridGroupDescription;
            if (line != null)
            {
				line.DataGridOwner = _owner;
                _lines.Add(line);
            }
            return (IndexOf(value));
        }

        public bool Contains(object value)
        {
            // The direct cast throws InvalidCastException for a value that is not a group
            // description.
            return (_lines.Contains((ExtendedDataGridGroupDescription)value));
        }

        public int IndexOf(object value)
        {
            return (_lines.IndexOf((ExtendedDataGridGroupDescription)value));
        }

        public void Insert(int index, object value)
        {
            // Values that are not group descriptions are skipped without an error.
            var line = value as ExtendedDataGridGroupDescription;
            if (line != null)
            {
				line.DataGridOwner = _owner;
                _lines.Insert(index, line);
            }
        }

        public bool IsFixedSize
        {
            get { return false; }
        }
        public void Remove(object value)
        {
            var line = (ExtendedDataGridGroupDescription)value;
            _lines.Remove(line);
        }

        object IList.this[int index]
        {
            get { return _lines[index]; }
            set { _lines[index] = (ExtendedDataGridGroupDescription)value; }
        }

        public void CopyTo(Array array, int index)
        {
            // The array must be an ExtendedDataGridGroupDescription[], otherwise the cast throws
            // InvalidCastException.
            _lines.CopyTo((ExtendedDataGridGroupDescription[])array, index);
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return null; }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            _lines.CopyTo((ExtendedDataGridGroupDescription[])array, index);
        }

        int ICollection.Count
        {
            get { return _lines.Count; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return null; }
        }

        #endregion

		/// <summary>
		/// Returns the first description whose GroupPropertyName equals the given name by ordinal
		/// string equality, or null when none matches.
		/// </summary>
		public ExtendedDataGridGroupDescription GetGroupDescription( string groupPropertyName )
		{
			var gd = this.Where(g => g.GroupPropertyName == groupPropertyName).FirstOrDefault();
			return gd;
		}
	}
}
