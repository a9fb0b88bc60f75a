/*
 * Stores one display label string, read and written through DisplayLabel, with no logic.
 */
using System.Windows;

namespace Lanlavik.Windows.Data
{
    class DynamicHeader
    {
        string _displayLabel;

        public string DisplayLabel
        {
            get { return _displayLabel; }
            set { _displayLabel = value; }
        }
    }
}
