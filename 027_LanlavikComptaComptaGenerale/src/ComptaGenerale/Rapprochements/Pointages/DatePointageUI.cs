/*
 * Holds an optional pointage date that may stay null, a VAT-pointage flag and a Guid key marked
 * Data.Key.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages
{
    public class DatePointageUI
    {
       
        public DateTime? DatePointage { get; set; }

        public bool EstPointageTVA { get; set; }

        [Data.Key]
        public Guid Key { get; set; }

    }
}
