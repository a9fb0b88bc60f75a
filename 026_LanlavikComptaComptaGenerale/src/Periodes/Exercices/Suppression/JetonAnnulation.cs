/*
 * Acts as a timeout flag: EstAnnulationDemandee reports false until the duration given to the
 * constructor has elapsed, then true; a single timer callback raises the flag and then stops the
 * timer, with the flag read and written under one lock.
 */
using System;
using System.Threading;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    public sealed class JetonAnnulation : IDisposable
    {
        private Timer _timer;
        private readonly object _lock = new object();
        /// <summary>
        /// Starts raised, so a zero or negative duration yields a token that reports cancellation
        /// at the first check and creates no timer.
        /// </summary>
        private bool _annulation = true;

        public JetonAnnulation(TimeSpan duree)
        {
            Initialiser(duree);
        }

        public void Dispose()
        {
            _timer?.Dispose();
        }

        public bool EstAnnulationDemandee()
        {
            lock (_lock)
            {
                return _annulation;
            }
        }

        /// <summary>
        /// Initialise le jeton d'annulation.
        /// </summary>
        /// <param name="duree">La durée.</param>
        private void Initialiser(TimeSpan duree)
        {
            if (duree > TimeSpan.Zero)
            {
                // An infinite period makes the timer fire only once, after duree.
                _timer = new Timer(TimeOutAtteint, null, duree, Timeout.InfiniteTimeSpan);
                _annulation = false;
            }
        }

        private void TimeOutAtteint(object state)
        {
            Annuler();

            Finaliser();
        }

        /// <summary>
        /// Annule le jeton d'annulation.
        /// </summary>
        private void Annuler()
        {
            lock (_lock)
            {
                _annulation = true;
            }
        }

        /// <summary>
        /// Finalise le jeton d'annulation.
        /// </summary>
        private void Finaliser()
        {
            lock (_lock)
            {
                _timer?.Change(Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
            }
        }
    }
}
