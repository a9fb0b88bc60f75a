using System;

namespace Lanlavik.Notify
{
    /// <summary>
    /// Destinataire de notifications rattaché à un identifiant (le traitement ou le rapport suivi).
    /// </summary>
    /// <typeparam name="T">Type des notifications.</typeparam>
    public abstract class NotifiableLinkedToIdBase<T> : NotifiableBase<T>
    {
        /// <summary>
        /// Identifiant auquel les notifications sont rattachées.
        /// </summary>
        public Guid LinkedId { get; set; }
    }
}
