/*
 * Holds a cancellation flag that a migration polls through EstAnnulationDemandee. The flag is set
 * either by Annuler or by a one-shot timer after the timeout in minutes. A lock guards the flag
 * and the timer's disarming. Dispose releases the timer.
 */
using System;
using System.Threading;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    public sealed class JetonAnnulationMigrationGEF : IDisposable
    {
        private readonly Object _lock = new Object();
        
        private Timer _timer;
        private Boolean _annulation;

        public JetonAnnulationMigrationGEF(Int32? timeout)
        {
            this.InitialiserGestionTimeout(timeout);
        }

        private void TimeoutAtteint(Object state)
        {
            this.Annuler();
        }

        private void InitialiserGestionTimeout(Int32? timeout)
        {
            // A null or negative timeout arms no timer, so only Annuler can cancel. A value of 0
            // fires at once, and 5 gives 300000 ms.
            if (timeout != null && timeout > -1)
            {
                // The period is Infinite, so the callback runs at most once.
                _timer = new Timer(this.TimeoutAtteint, null, timeout.Value * 60000, Timeout.Infinite);
            }
        }

        private void FinaliserGestionTimeout()
        {
            lock (_lock)
            {
                _timer?.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        // methode interne n'entrainant pas la finalisation de gestion timeout 
        // permet par contre de stoper le trt principal sans que l'on tue le timer si l'annulation vient du, timer par ex
        private void AnnulerInterne()
        {
            lock (_lock)
            {
                _annulation = true;
            }
        }

        public void Annuler()
        {
            AnnulerInterne();
            // The flag is set before the timer is disarmed. When the call comes from the timer's
            // own callback, this just stops an already fired one-shot.
            FinaliserGestionTimeout();
        }

        public Boolean EstAnnulationDemandee()
        {
            lock (_lock)
            {
                return _annulation;
            }
        }

        public void Dispose()
        {
            _timer?.Dispose();
        }
    }
}
