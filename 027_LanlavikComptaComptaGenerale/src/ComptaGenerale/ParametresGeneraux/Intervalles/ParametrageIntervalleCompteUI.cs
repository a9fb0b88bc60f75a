/*
 * Container for all account intervals. The list exists from construction and has a private setter,
 * so callers edit its contents rather than replace it.
 */
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    public class ParametrageIntervalleCompteUI
    {
        private List<IntervalleCompteUI> _listeintervalledecpt = new List<IntervalleCompteUI>();
        public List<IntervalleCompteUI> ListeIntervalleDeCpt
        {
            get { return _listeintervalledecpt; }
            private set { _listeintervalledecpt = value; }
        }
    }
}
