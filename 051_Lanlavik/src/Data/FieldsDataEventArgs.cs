/*
 * Event data carrying a column collection and a settable flag for whether data exists.
 */
using Lanlavik.Data.Internal;
using System;
using System.Collections.ObjectModel;

namespace Lanlavik.Data
{
    public class FieldsDataEventArgs : EventArgs
    {
        public Collection<Column> Columns { get; internal set; }
        public bool HasData { get; set; }
    }
}
