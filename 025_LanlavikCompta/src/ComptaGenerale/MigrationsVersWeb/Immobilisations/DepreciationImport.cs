/*
 * Describes how an imported asset is depreciated: type, mode, rate, amount and month counts, a
 * start date kept as a UTC calendar day, and the per-year detail lines.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Enums;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    public class DepreciationImport
    {
        private DateTimeOffset _depreciationStartDate;

        public DepreciationTypeImport DepreciationType { get; set; }
        public DepreciationModeImport DepreciationMode { get; set; }
        public DateTimeOffset DepreciationStartDate
        {
            get
            {
                return _depreciationStartDate;
            }
            set
            {
                // Same normalisation as the other import dates: 2020-07-01T02:00+02:00 becomes
                // 2020-07-01T00:00+00:00.
                _depreciationStartDate = new DateTimeOffset(DateTime.SpecifyKind(value.Date, DateTimeKind.Utc), TimeSpan.Zero);
            }
        }
        public decimal DepreciationAmount { get; set; }
        public int MonthsDepreciated { get; set; }
        public decimal DepreciationRate { get; set; }
        public int MonthsRemaining { get; set; }
        /// <summary>
        /// Stays null until assigned; the class creates no empty list.
        /// </summary>
        public List<DepreciationDetailImport> DepreciationDetailList { get; set; }
    }
}
