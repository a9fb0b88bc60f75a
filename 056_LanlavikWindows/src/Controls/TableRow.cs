/*
 * Represents one row of a TablePanel as a list of cell elements that the row does not draw itself.
 * Adding a cell, or giving the row an Owner, puts the cell into the owning panel's Children, which
 * measures and arranges it. Each cell added through the typed Add or Insert, or through the object
 * Add, records the row as its non-visual parent. Visibility and bound DataContext changes on the
 * row are pushed onto its cells. The height field is written by the panel during measure and read
 * during arrange.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Collections;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Windows.Controls
{
    public sealed class TableRow : FrameworkElement, IList<UIElement>, IList
    {
        #region Fields

        /// <summary>
        /// Set by TableRowCollection when the row is added or inserted.
        /// </summary>
        private TablePanel _owner;

        /// <summary>
        /// Cell order here is the layout order. The panel walks this list, not its own Children,
        /// when it assigns columns.
        /// </summary>
        private List<UIElement> _children;

        #endregion

        static TableRow()
        {
            // The callbacks push the row's DataContext and Visibility onto its cells, since the
            // cells are children of the panel, not of the row.
            FrameworkElement.DataContextProperty.OverrideMetadata(typeof(TableRow), new FrameworkPropertyMetadata(DataContext_Changed));
            UIElement.VisibilityProperty.OverrideMetadata(typeof (TableRow), new FrameworkPropertyMetadata(Visibility_Changed));

            // Changes these two defaults for rows only.
            FunctionManager.DefaultVisibilityWithRightTypeNoneProperty.OverrideMetadata(typeof(TableRow), new FrameworkPropertyMetadata(Visibility.Collapsed));
            FunctionManager.AcceptsReadOnlyStateProperty.OverrideMetadata(typeof(TableRow), new FrameworkPropertyMetadata(false));
        }

        /// <summary>
        /// Asks the owner panel for a new layout, because a collapsed row takes no height. Then it
        /// copies the visibility to the cells, at once if the row is loaded or else on its first
        /// Loaded event.
        /// </summary>
        private static void Visibility_Changed(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            var tableRow = (TableRow) element;
            if ( tableRow.Owner != null)
            {
                tableRow.Owner.InvalidateMeasure();
                tableRow.Owner.InvalidateVisual();
            }
                

            // We need to apply hidden/collapse states on children.
            if (tableRow.IsLoaded)
                tableRow.DispatchVisibilityOnChildren();
            else
                tableRow.Loaded += new RoutedEventHandler(tableRow_Loaded);
        }

        static void tableRow_Loaded(object sender, RoutedEventArgs e)
        {
            var tableRow = (TableRow)sender;
            // The handler removes itself, so the deferred copy runs once per visibility change
            // made before load.
            tableRow.Loaded -= new RoutedEventHandler(tableRow_Loaded);
            tableRow.DispatchVisibilityOnChildren();
        }

        /// <summary>
        /// Acts only when the row is Hidden or Collapsed, and copies that state onto cells that are
        /// still Visible. Cells that already hold another non-visible value keep it.
        /// </summary>
        private void DispatchVisibilityOnChildren()
        {
            if (this.Visibility != Visibility.Visible)
            {
                for (int i = 0; i < Count; i++)
                {
                    UIElement child = this[i];

                    // if the child has no visibility value,
                    // its visibility will be set with his parent value.
                    if (child != null && child.Visibility == Visibility.Visible)
                    {
                        // Making the row Visible again does not pass through this method, so cells
                        // hidden here keep their Hidden or Collapsed value.
                        child.Visibility = this.Visibility;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the new DataContext onto each FrameworkElement cell, but only when the row's
        /// DataContext comes from a binding and the cell's does not. Cells with their own
        /// DataContext binding keep it.
        /// </summary>
        private static void DataContext_Changed(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            TableRow tableRow = (TableRow)element;
            foreach (UIElement child in tableRow._children)
            {
                FrameworkElement frameworkElement = child as FrameworkElement;
                if (frameworkElement != null)
                {
                    BindingExpression be_parent = BindingOperations.GetBindingExpression(tableRow, FrameworkElement.DataContextProperty);
                    BindingExpression be_child = BindingOperations.GetBindingExpression(frameworkElement, FrameworkElement.DataContextProperty);

                    if (be_parent != null && be_child == null)
                    {
                        child.SetValue(FrameworkElement.DataContextProperty, e.NewValue);
                    }
                }
            }
        }

        /// <summary>
        /// Size of the height of the element.
        /// </summary>
        internal double height = 0;

        #region CTors

        /// <summary>
        /// Always creates the cell list, so the members that use _children never see null.
        /// </summary>
        public TableRow()
        {
            if (_children == null)
                _children = new List<UIElement>();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Assigning an owner moves every cell not already in the panel's Children into it, then
        /// adds the row itself.
        /// </summary>
        public TablePanel Owner
        {
            get { return _owner; }
            set
            {
                _owner = value;
                foreach (UIElement child in _children)
                {
                    if (!Owner.Children.Contains(child))
                    {
                        Owner.Children.Add(child);
                    }
                }
                Owner.Children.Add(this);
            }
        }

        #endregion

        #region IList<UIElement> Membres

        public int IndexOf(UIElement item)
        {
            return _children.IndexOf(item);
        }

        /// <summary>
        /// The index applies only to the row's list. In the panel's Children the cell is appended,
        /// since layout follows this list.
        /// </summary>
        public void Insert(int index, UIElement item)
        {
            if (Owner != null)
                Owner.Children.Add(item);

            _children.Insert(index, item);

            item.SetValue(FunctionManager.NonVisualParentProperty, this);
        }

        /// <summary>
        /// Removal updates only the row's list, and the element stays in the owner panel's
        /// Children.
        /// </summary>
        public void RemoveAt(int index)
        {
            _children.RemoveAt(index);
        }

        public UIElement this[int index]
        {
            get
            {
                return _children[index];
            }
            set
            {
                _children[index] = value;
            }
        }

        #endregion

        #region ICollection<UIElement> Membres

        /// <summary>
        /// Cells added before an Owner exists stay in the list alone until the Owner setter moves
        /// them into the panel.
        /// </summary>
        public void Add(UIElement item)
        {
            if (Owner != null)
                Owner.Children.Add(item);

            _children.Add(item);

            item.SetValue(FunctionManager.NonVisualParentProperty,this);
        }

        public void Clear()
        {
            _children.Clear();
        }

        public bool Contains(UIElement item)
        {
            return _children.Contains(item);
        }

        public void CopyTo(UIElement[] array, int arrayIndex)
        {
            _children.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return _children.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Returns whether the item is absent after removal, so an item that was never present also
        /// gives true.
        /// </summary>
        public bool Remove(UIElement item)
        {
            _children.Remove(item);
            return !Contains(item);
        }

        #endregion

        #region IEnumerable Membres

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _children.GetEnumerator();
        }

        #endregion

        #region ICollection<UIElement> Membres

        /// <summary>
        /// Same steps as the public Add, reached through an ICollection&lt;UIElement&gt; reference.
        /// </summary>
        void ICollection<UIElement>.Add(UIElement item)
        {
            if (Owner != null)
                Owner.Children.Add(item);

            _children.Add(item);

            item.SetValue(FunctionManager.NonVisualParentProperty, this);
        }

        void ICollection<UIElement>.Clear()
        {
            _children.Clear();
        }

        bool ICollection<UIElement>.Contains(UIElement item)
        {
            return _children.Contains(item);
        }

        void ICollection<UIElement>.CopyTo(UIElement[] array, int arrayIndex)
        {
            _children.CopyTo(array, arrayIndex);
        }

        int ICollection<UIElement>.Count
        {
            get { return _children.Count; }
        }

        bool ICollection<UIElement>.IsReadOnly
        {
            get { return false; }
        }

        bool ICollection<UIElement>.Remove(UIElement item)
        {
            _children.Remove(item);
            return !Contains(item);
        }

        #endregion

        #region IList Membres

        /// <summary>
        /// Values that are not UIElement are not added. The return value is the index of value in
        /// the list, so a value added once returns its new position.
        /// </summary>
        public int Add(object value)
        {
            UIElement item = value as UIElement;

            if (item != null)
            {
                if (Owner != null)
                    Owner.Children.Add(item);

                _children.Add(item);

                item.SetValue(FunctionManager.NonVisualParentProperty, this);
            }

            return IndexOf(value);
        }

        public bool Contains(object value)
        {
            return _children.Contains((UIElement)value);
        }

        public int IndexOf(object value)
        {
            return _children.IndexOf((UIElement)value);
        }

        /// <summary>
        /// Unlike the typed Insert, this one neither adds the element to the owner panel nor sets
        /// its non-visual parent.
        /// </summary>
        public void Insert(int index, object value)
        {
            _children.Insert(index, (UIElement)value);
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        public void Remove(object value)
        {
            _children.Remove((UIElement)value);
        }

        object IList.this[int index]
        {
            get
            {
                return _children[index];
            }
            set
            {
                _children[index] = (UIElement)value;
            }
        }

        #endregion

        #region ICollection Membres

        public void CopyTo(System.Array array, int index)
        {
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return null; }
        }

        #endregion

        #region IEnumerable<UIElement> Membres

        IEnumerator<UIElement> IEnumerable<UIElement>.GetEnumerator()
        {
            return _children.GetEnumerator();
        }

        #endregion

    }
}
