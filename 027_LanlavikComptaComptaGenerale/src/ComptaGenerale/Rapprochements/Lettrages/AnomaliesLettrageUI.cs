/*
 * Wraps a list of MvtLettrageAuto entries treated as anomalies, with a Guid key marked Data.Key;
 * the list stays null until it is assigned.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public class AnomaliesLettrageUI
    {
        public List<MvtLettrageAuto> ListeAnomalies { get; set; }

        [Data.Key]
        public Guid Key { get; set; }
    }
}
