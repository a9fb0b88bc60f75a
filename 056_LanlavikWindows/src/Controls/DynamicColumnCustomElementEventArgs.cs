/*
 * Event data that carries a dynamic cell, its column, its row data item and whether it is in edit
 * mode. It also has one settable CustomElement slot. The constructor is internal, so only this
 * assembly creates these arguments.
 */
using Lanlavik.Windows.Data.Internal;
using System;
using System.Windows;

namespace Lanlavik.Windows.Controls
{
    public class DynamicColumnCustomElementEventArgs : EventArgs
    {
        private readonly IDynamicCellBase _dynamicCell;
        private readonly bool _isEditing;
        private readonly ExtendedDataGridDynamicColumn _column;
        private readonly object _dataItem;

        /// <summary>
        /// The only member that can change after construction. It starts null, and a handler may
        /// assign an element to it.
        /// </summary>
        private FrameworkElement _customElement;

        /// <summary>
        /// Every argument is stored as given with no null checks. The getters therefore return
        /// exactly what the raiser supplied.
        /// </summary>
        internal DynamicColumnCustomElementEventArgs(IDynamicCellBase dynamicCell, ExtendedDataGridDynamicColumn column, object dataItem, bool isEditing)
        {
            _dynamicCell = dynamicCell;
            _column = column;
            _dataItem = dataItem;
            _isEditing = isEditing;
        }

        public IDynamicCellBase DynamicCell
        {
            get
            {
                return _dynamicCell;
            }
        }

        public bool IsEditing
        {
            get
            {
                return _isEditing;
            }
        }

        public ExtendedDataGridDynamicColumn Column
        {
            get
            {
                return _column;
            }
        }

        public object DataItem
        {
            get
            {
                return _dataItem;
            }
        }

        public FrameworkElement CustomElement
        {
            get
            {
                return _customElement;
            }
            set
            {
                _customElement = value;
            }
        }
    }
}
