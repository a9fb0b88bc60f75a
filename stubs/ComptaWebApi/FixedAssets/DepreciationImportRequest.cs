// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1), an outside library that no package
// registry serves: the depreciation plan of an imported item.
using System;
using System.Collections.Generic;
using Lanlavik.Compta.FixedAssets.WebAPI.Domain.Enums.V1;

namespace Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1
{
    /// <summary>
    /// Plan d'amortissement d'un élément importé.
    /// </summary>
    public class DepreciationImportRequest
    {
        public DepreciationModelImportDto DepreciationMode { get; set; }

        public DepreciationTypeImportDto DepreciationType { get; set; }

        public decimal? CeilingAmount { get; set; }

        public decimal DepreciationAmount { get; set; }

        public decimal DepreciationRate { get; set; }

        public DateTimeOffset DepreciationStartDate { get; set; }

        public int MonthsDepreciated { get; set; }

        public int MonthsRemaining { get; set; }

        public List<DepreciationDetailImportRequest> DepreciationDetailList { get; set; } = new List<DepreciationDetailImportRequest>();
    }
}
