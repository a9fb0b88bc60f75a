/*
 * One per-fiscal-year depreciation line for an imported asset: amounts, months left, and a
 * year-end date reduced to midnight UTC.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    public class DepreciationDetailImport
    {
        private DateTimeOffset _fiscaleYearEndDate;

        public DateTimeOffset FiscaleYearEndDate
        {
            get
            {
                return _fiscaleYearEndDate;
            }
            set
            {
                // Example: 2021-12-31T23:59+01:00 is stored as 2021-12-31T00:00+00:00; time and
                // offset are dropped, not converted.
                _fiscaleYearEndDate = new DateTimeOffset(DateTime.SpecifyKind(value.Date, DateTimeKind.Utc), TimeSpan.Zero);
            }
        }
        public decimal PreviousDepreciationAmount { get; set; }
        public decimal DepreciationAmount { get; set; }
        /// <summary>
        /// The three nullable amounts can stay null; the other amounts read zero when never set.
        /// </summary>
        public decimal? ExceptionalDepreciationAmount { get; set; }
        public decimal RemainingDepreciationAmount { get; set; }
        public int MonthsRemaining { get; set; }
        public decimal? ExcessDepreciationAmount { get; set; }
        public decimal? PreviousExcessDepreciationAmount { get; set; }
    }
}
