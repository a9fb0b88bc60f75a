using System;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Immutable: every value is fixed by the internal constructor, so only this library creates
    /// instances and handlers cannot change them.
    /// </summary>
    public class LookupTextChangedArgs : EventArgs
    {
        /// <summary>
        /// Stores the old value
        /// </summary>
        private readonly String _oldValue;

        /// <summary>
        /// Gets the new value
        /// </summary>
        private readonly String _newValue;

        /// <summary>
        /// Trigger of text change
        /// </summary>
        private readonly LookupTextChangeTrigger _trigger = LookupTextChangeTrigger.Unknow;
        /// <summary>
        /// Defines if the cause of the text change is due to the clearing of the selecting text during the key press event
        /// </summary>
        private readonly bool _isClearingSelectedText = false;

        /// <summary>
        /// Gets the old text value
        /// </summary>
        public String OldValue
        {
            get { return _oldValue; }
        }
        /// <summary>
        /// Gets the new text value
        /// </summary>
        public String NewValue
        {
            get { return _newValue; }
        }
        /// <summary>
        /// Trigger of text change
        /// </summary>
        public LookupTextChangeTrigger Trigger
        {
            get { return _trigger; }
        }

        /// <summary>
        /// Gets if the selected text is cleared
        /// </summary>
        internal bool IsClearingSelectedText
        {
            // Internal, so outside code sees only the old value, the new value and the trigger.
            get { return _isClearingSelectedText; }
        }

        /// <summary>
        /// Initializes a new instance of the LookupTextChangedArgs class.
        /// </summary>
        /// <param name="oldValue">Old text value</param>
        /// <param name="newValue">New text value</param>
        /// <param name="trigger">Trigger of textchange</param>
        internal LookupTextChangedArgs(String oldValue, String newValue, LookupTextChangeTrigger trigger, bool isClearingSelectedText)
        {
            // Values are stored as given; null strings pass through unchanged.
            _oldValue = oldValue;
            _newValue = newValue;
            _trigger = trigger;
            _isClearingSelectedText = isClearingSelectedText;
        }
    }
}
