// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1), an outside library that no package
// registry serves: the depreciation of one fiscal year of an imported item.
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1
{
    /// <summary>
    /// Amortissement d'un exercice d'un élément importé.
    /// </summary>
    public class DepreciationDetailImportRequest
    {
        public DateTimeOffset FiscaleYearEndDate { get; set; }

        public decimal PreviousDepreciationAmount { get; set; }

        public decimal DepreciationAmount { get; set; }

        public decimal RemainingDepreciationAmount { get; set; }

        public int MonthsRemaining { get; set; }

        public decimal? ExcessDepreciationAmount { get; set; }

        public decimal? PreviousExcessDepreciationAmount { get; set; }

        public decimal? ExceptionalDepreciationAmount { get; set; }
    }
}
