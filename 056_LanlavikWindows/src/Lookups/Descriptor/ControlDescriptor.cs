/*
 * Abstract base for lookup descriptors. Each instance owns one collection of grid columns that is
 * created with it and never replaced, reports its LookupUIMode, and builds the UILookupContainer
 * for a given lookup kind.
 */
using System.Collections.ObjectModel;
using System.Windows;

using Microsoft.Windows.Controls;

using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Lookups.Descriptor
{
    public abstract class ControlDescriptor : FrameworkElement
    {
        protected internal abstract LookupUIMode Mode { get; }

        public ObservableCollection<DataGridColumn> Columns { get { return _columns; } }

        private readonly ObservableCollection<DataGridColumn> _columns = new ObservableCollection<DataGridColumn>();

        protected internal abstract UILookupContainer CreateControl(UILookupKind kind);
    }
}
