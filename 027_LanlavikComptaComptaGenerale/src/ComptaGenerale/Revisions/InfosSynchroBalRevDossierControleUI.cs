/*
 * Carries the data for a cycle change: the cycle and period Guids, a Stopwatch timing the change,
 * and the TraceEventParameters used to trace it, keyed by a Guid.
 */
using System;
using System.Diagnostics;
using Lanlavik.Diagnostics.Tracing;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public class InfosSynchroBalRevDossierControleUI
    {
        [Data.Key]
        public Guid Key { get; set; }
        public Guid CycleId { get; set; }
        public Guid PeriodeId { get; set; }
        public Stopwatch ChronoDureeChangementCycle { get; set; }
        public TraceEventParameters ParamTracageChangementCycle { get; set; }
    }
}
