using System.Windows;
using System.Windows.Input;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Controls
{
    #region Definition des arguments de l'evenement GotKeyboardFocus
    /// <summary>
    /// Define arguments send to the GotFocus event
    /// </summary>
    public class LookupGotKeyboardFocusEventArgs : KeyboardFocusChangedEventArgs
    {
        #region Members

        /// <summary>
        /// Stores the ShowLookup property
        /// </summary>
        private bool _showLookup = false;

        #endregion

        #region Constructors

        /// <summary>
        /// The constructor is public so callers can raise this event. ShowLookup starts false, and
        /// a handler sets it to true to have the lookup shown after focus arrives.
        /// </summary>
        public LookupGotKeyboardFocusEventArgs(KeyboardDevice keyboard, int timestamp, IInputElement oldFocus, IInputElement newFocus) 
            : base(keyboard, timestamp, oldFocus, newFocus)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets / sets a boolean stating that the lookup control should show the lookup afrer the GotFocus event
        /// </summary>
        public bool ShowLookup
        {
            get { return _showLookup; }
            set { _showLookup = value; }
        }

        #endregion
    }
    #endregion

    #region Definition des arguments he l'evenement LostKeyboardKeyFocus
    /// <summary>
    /// Define arguments send to the LostKeyboardKeyFocus event
    /// </summary>
    public class LookupKeyboardFocusChangedEventArgs : KeyboardFocusChangedEventArgs
    {
        #region Required fields

        /// <summary>
        /// Stores the focusGoToExternalproperty
        /// </summary>
        private readonly bool _focusGoToExternal;

        #endregion

        #region Constructors

        /// <summary>
        /// Internal, so only this library creates these args. FocusGoToExternal is fixed at
        /// construction and handlers cannot change it.
        /// </summary>
        internal LookupKeyboardFocusChangedEventArgs(KeyboardDevice keyboard, int timestamp, IInputElement oldfocus, IInputElement newfocus, bool focusGoToExternal) : base(keyboard, timestamp, oldfocus, newfocus)
        {
            _focusGoToExternal = focusGoToExternal;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets if the keyboard focus change is the result of a external focus change (set by TAB for example)
        /// </summary>
        public bool FocusGoToExternal
        {
            get { return _focusGoToExternal; }
        }

        #endregion
    }
    #endregion
}
