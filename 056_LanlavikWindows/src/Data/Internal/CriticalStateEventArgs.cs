/*
 * Event data that carries one Boolean in Value, which the raiser or a handler can read and set; it
 * starts out false.
 */
using System;

using Lanlavik.Data;

namespace Lanlavik.Windows.Data.Internal
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    internal class CriticalStateEventArgs : EventArgs
    {
        Boolean _value;

        public Boolean Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }

        public CriticalStateEventArgs()
        {
        }
    }
}
