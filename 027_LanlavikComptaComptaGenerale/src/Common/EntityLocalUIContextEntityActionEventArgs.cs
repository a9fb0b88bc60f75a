/*
 * Event data carrying one EnumEntityAction, set once in the constructor and exposed without a
 * setter, so every handler of one raised event reads the same value.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    public class EntityLocalUIContextEntityActionEventArgs : System.EventArgs
    {
        private EnumEntityAction _entityAction;
        public EnumEntityAction EntityAction
        {
            get
            {
                return _entityAction;
            }
        }

        public EntityLocalUIContextEntityActionEventArgs(EnumEntityAction action)
            : base()
        {
            _entityAction = action;
        }
    }
}
