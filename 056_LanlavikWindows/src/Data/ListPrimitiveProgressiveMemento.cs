using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Lanlavik.Data;
using Lanlavik.Data.Backup;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Progressive memento of a list of primitive values: keeps the values of the inner list and the
    /// wrappers that stand for them, and puts both back together, each wrapper with its value.
    /// </summary>
    internal sealed class ListPrimitiveProgressiveMemento : ProgressiveMemento
    {
        private readonly IList _innerList;
        private readonly IList _primitiveList;
        private readonly List<object> _savedValues = new List<object>();
        private readonly List<object> _savedPrimitives = new List<object>();
        private readonly List<object> _savedPrimitiveValues = new List<object>();

        internal ListPrimitiveProgressiveMemento(IList innerList, IList primitiveList, OwnedEditableObjectBase view, ProgressiveMemento childMemento)
            : base(view, childMemento)
        {
            _innerList = innerList;
            _primitiveList = primitiveList;
            foreach (object value in innerList)
            {
                _savedValues.Add(value);
            }
            foreach (IPrimitiveEntityInternal primitive in primitiveList)
            {
                _savedPrimitives.Add(primitive);
                _savedPrimitiveValues.Add(primitive.Value);
            }
        }

        /// <summary>
        /// The inner list and the wrapper list get their saved items back, then the view is refreshed.
        /// </summary>
        protected override void RestoreInternal()
        {
            _innerList.Clear();
            foreach (object value in _savedValues)
            {
                _innerList.Add(value);
            }
            _primitiveList.Clear();
            for (int i = 0; i < _savedPrimitives.Count; i++)
            {
                object primitive = _savedPrimitives[i];
                PropertyInfo valueProperty = primitive.GetType().GetProperty("Value", BindingFlags.Public | BindingFlags.Instance);
                valueProperty.SetValue(primitive, _savedPrimitiveValues[i], null);
                _primitiveList.Add(primitive);
            }
            Owner.Refresh();
        }
    }
}
