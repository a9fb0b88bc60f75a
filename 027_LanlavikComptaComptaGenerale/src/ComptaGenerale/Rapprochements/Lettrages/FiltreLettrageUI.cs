/*
 * Wraps a FiltreLettrage together with a flag that requests an anomaly search, and a Guid key.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public class FiltreLettrageUI
    {
        public bool EstRechercheAnomaliesDemandee { get; set; }

        public FiltreLettrage FiltreLettrage { get; set; }

        [Data.Key]
        public Guid Key { get; set; }
    }
}
