/*
 * Event arguments that add a settable Cancel flag to WeakEventArgs, letting a handler request
 * cancellation.
 */
using System;

namespace Lanlavik.ComponentModel
{
    public class CancelWeakEventArgs : WeakEventArgs
    {
        private Boolean _cancel;

        public Boolean Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }

        public CancelWeakEventArgs() : base() {} 
    }
}
