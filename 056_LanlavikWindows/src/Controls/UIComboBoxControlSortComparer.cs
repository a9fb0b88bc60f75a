using System;
using System.Collections;
using System.ComponentModel;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Lookups;
using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Implemente un comparer pour les colonnes de type <see cref="DataGridColumn"/> dans le contexte d'une <see cref="UIComboBoxLookupContainer"/>
    /// </summary>
    /// <seealso cref="Lanlavik.ComponentModel.IViewValueComparer" />
    public class UIComboBoxControlSortComparer  : IViewValueComparer, IComparer
    {
        /// <summary>
        /// Weak references let the comparer live in the collection view without keeping the
        /// container or column alive; once collected, plain value comparison is used.
        /// </summary>
        WeakReference _containerRef;

        WeakReference _columnRef;

        public UIComboBoxControlSortComparer(object container, object column)
        {
            _containerRef = new WeakReference(container);
            _columnRef = new WeakReference(column);

            
        }
        /// a comparer implementation that will use the value of the interpreted elements
        IComparer _innerComparer;

        /// <summary>
        /// Uses the column's comparer when one is set, otherwise Comparer.Default, which orders
        /// null before any value.
        /// </summary>
        public int Compare(object x, object y)
        {
            if (InnerComparer != null)
            {
                return InnerComparer.Compare(x, y);
            }
            return Comparer.Default.Compare(x, y);
        }
        
        public IComparer InnerComparer 
        {
            get { return _innerComparer; }
            set
            {
                _innerComparer = value;
            }
        }

        /// <summary>
        /// Compares a1 and a2.
        /// o1 and o2 are the original object sources of a1 and a2, and are given for information purpose.
        /// </summary>
        public int Compare(object o1, object o2, object a1, object a2, object lookupCache = null)
        {
            var column = _columnRef.Target as DataGridBoundColumn;
            var container = _containerRef.Target as UILookupContainer;
            LookupManagerBase manager = null;
            if (container != null)
            {
                manager = container.Manager;
            }
            if (column != null && manager != null)
            {
                var editableAdapter = o1 as Lanlavik.Data.EditableAdapterBase;
                var editableAdapter2 = o2 as Lanlavik.Data.EditableAdapterBase;
                // An empty entity sorts at the start of the displayed list in either direction: -1
                // when ascending, 1 when descending, where the view reverses the result.
                if (editableAdapter != null && manager.CheckIsEmptyEntity(editableAdapter.Entity) == true)
                {
                    return (column.SortDirection == ListSortDirection.Ascending) ? -1 : 1;
                }
                else
                    if (editableAdapter2 != null && manager.CheckIsEmptyEntity(editableAdapter2.Entity) == true)
                    {
                        return (column.SortDirection == ListSortDirection.Ascending) ? 1 : -1;
                    }
            }
            // Neither entry is empty, or the column or manager is gone, so the displayed values a1
            // and a2 decide.
            return ((IComparer)this).Compare(a1, a2);
        }
    }
}
