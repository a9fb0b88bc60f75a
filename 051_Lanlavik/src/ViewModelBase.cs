using System;
using System.ComponentModel;

namespace Lanlavik
{
    /// <summary>
    /// Changement de valeur notifié <see cref="IViewModel.ValueChanged"/>.
    /// </summary>
    public class ValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Accesseur en lecture seule sur l’ancienne valeur.
        /// </summary>
        public object OldValue { get; private set; }

        /// <summary>
        /// Accesseur en lecture seule sur le nouveau valeur.
        /// </summary>
        public object NewValue { get; private set; }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="oldValue">Ancienne valeur.</param>
        /// <param name="newValue">Nouvelle valeur.</param>
        public ValueChangedEventArgs( object oldValue, object newValue )
        {
            // Both values are stored as passed. Reference types arrive as the same instances, and
            // the private setters fix them after construction.
            OldValue = oldValue;
            NewValue = newValue;
        }
    }

    /// <summary>
    /// Evenement relatif à l’annulation du changement de valeur <see cref="IViewModel.ValueChanging"/>.
    /// </summary>
    public class ValueChangingCancelEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Accesseur en lecture seule sur l’ancienne valeur.
        /// </summary>
        public object OldValue { get; private set; }

        /// <summary>
        /// Accesseur en lecture seule sur le nouveau valeur.
        /// </summary>
        public object NewValue { get; private set; }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="oldValue">Ancienne valeur.</param>
        /// <param name="newValue">Nouvelle valeur.</param>
        public ValueChangingCancelEventArgs( object oldValue, object newValue )
        {
            // Handlers veto the change by setting the inherited Cancel to true. The old and new
            // values cannot be replaced by a handler.
            OldValue = oldValue;
            NewValue = newValue;
        }
    }
}
