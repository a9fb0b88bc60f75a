/*
 * Event arguments raised after a single primitive list item has changed, carrying that item's view
 * and its value as it was when the arguments were built.
 */
using Lanlavik.Data;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    public class PrimitiveChangedEventArgs<TPrimitive> : InputPropertyDescriptorEventArgs<PrimitiveEntity<TPrimitive>, PrimitiveView<TPrimitive>>
    {
        private readonly TPrimitive _currentValue;

        public PrimitiveChangedEventArgs( PrimitiveView<TPrimitive> view, TPrimitive currentValue )
            : base( view )
        {
            _currentValue = currentValue;
        }

        public TPrimitive CurrentValue
        {
            get { return _currentValue; }
        }
    }
}
