/*
 * Holds the totalized columns in a list, looked up by exact ordinal path. GetOrAdd keeps one
 * column per path, and enumeration yields the columns in the order they were added, which is the
 * order Apply reads them.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Lanlavik.Data.Totalization.Internal
{
    /// <summary>
    /// Données totalisées, par chemin de valeur.
    /// </summary>
    public class DataTotalColumnInformationCollection : IEnumerable<DataTotalColumnInformation>
    {
        private readonly List<DataTotalColumnInformation> _columns = new List<DataTotalColumnInformation>();

        /// <summary>
        /// Donnée totalisée au chemin donné ; null si aucun total ne la somme.
        /// </summary>
        public DataTotalColumnInformation this[string name]
        {
            // This is a linear search; it returns null when no column has this path.
            get { return _columns.Find(column => string.Equals(column.Name, name, StringComparison.Ordinal)); }
        }

        /// <summary>
        /// Looking up first means a path added twice shares one column, and its total names
        /// accumulate on it.
        /// </summary>
        internal DataTotalColumnInformation GetOrAdd(string name)
        {
            DataTotalColumnInformation column = this[name];
            if (column == null)
            {
                column = new DataTotalColumnInformation(name);
                _columns.Add(column);
            }
            return column;
        }

        internal void Clear()
        {
            _columns.Clear();
        }

        public IEnumerator<DataTotalColumnInformation> GetEnumerator()
        {
            return _columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
