using System;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Arguments des événements faibles (<see cref="WeakEvent"/>) : un gestionnaire peut indiquer
    /// qu'il a traité l'événement pour que les suivants et l'émetteur le sachent.
    /// </summary>
    public class WeakEventArgs : EventArgs
    {
        private bool _handled;

        /// <summary>
        /// Indique si l'événement a été traité ; faux au départ.
        /// </summary>
        public bool Handled
        {
            get { return _handled; }
            set { _handled = value; }
        }

        public WeakEventArgs() : base() { }
    }
}
