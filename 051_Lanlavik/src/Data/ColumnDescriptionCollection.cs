/*
 * An ordered, serializable list of column descriptions with an optional name, set once at
 * construction; the parameterless constructor leaves Name null.
 */
using System;
using System.Collections.ObjectModel;

namespace Lanlavik.Data
{
    [Serializable]
    public class ColumnDescriptionCollection : Collection<ColumnDescription>
    {
        private readonly string _name;

        public ColumnDescriptionCollection()
        {
        }

        public ColumnDescriptionCollection(string name)
        {
            _name = name;
        }

        public string Name => _name;
    }
}
