using System;

namespace Lanlavik.IO
{
    /// <summary>
    /// Avancement de la écriture d'un <see cref="MonitoredStream"/>.
    /// </summary>
    public class WriteEventArgs : EventArgs
    {
        public WriteEventArgs(double rate, long position, object paramsOfEvents)
        {
            Rate = rate;
            Position = position;
            ParamsOfEvents = paramsOfEvents;
        }

        /// <summary>
        /// Part du flux traitée, de 0 à 1.
        /// </summary>
        public double Rate { get; private set; }

        /// <summary>
        /// Nombre d'octets traités.
        /// </summary>
        public long Position { get; private set; }

        /// <summary>
        /// Paramètres donnés au flux pour ses événements (<see cref="MonitoredStream.ParamsForEvents"/>).
        /// </summary>
        public object ParamsOfEvents { get; private set; }
    }
}
