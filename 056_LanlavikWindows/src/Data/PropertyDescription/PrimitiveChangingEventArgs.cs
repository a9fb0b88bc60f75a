/*
 * Event arguments raised before a single primitive list item changes. They hold the item's view,
 * its current and proposed values and a business result, and handlers may set CancelValue to
 * reject the change.
 */
using Lanlavik.Data;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    public class PrimitiveChangingEventArgs<TPrimitive> : InputPropertyDescriptorEventArgs<PrimitiveEntity<TPrimitive>, PrimitiveView<TPrimitive>>
    {
        private readonly TPrimitive _currentValue;
        private readonly TPrimitive _proposedValue;
        private bool _cancelValue;
        private readonly BusinessResult _businessResult;

        public PrimitiveChangingEventArgs( PrimitiveView<TPrimitive> view, TPrimitive currentValue, TPrimitive proposedValue, BusinessResult businessResult )
            : base( view )
        {
            _currentValue = currentValue;
            _proposedValue = proposedValue;
            _businessResult = businessResult;
        }

        public TPrimitive CurrentValue
        {
            get { return _currentValue; }
        }

        public TPrimitive ProposedValue
        {
            get { return _proposedValue; }
        }

        public bool CancelValue
        {
            get { return _cancelValue; }
            set { _cancelValue = value; }
        }

        public BusinessResult BusinessResult
        {
            get { return _businessResult; }
        }

        /// <summary>
        /// Merges each incoming result into this event's own BusinessResult, so results from
        /// several sources accumulate there. The return value is only the incoming result's
        /// success.
        /// </summary>
        protected sealed override bool CheckBusinessResultsPending( BusinessResult businessResult )
        {
            BusinessResult.Merge( businessResult );
            // Je sors si le businessResult parent n'est pas valide
            return businessResult.IsSuccess;
        }
    }
}
