// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1), an outside library that no package
// registry serves: a subsidy (investment grant) sent to the import.
using System;
using System.Collections.Generic;
using Lanlavik.Compta.FixedAssets.WebAPI.Domain.Enums.V1;

namespace Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1
{
    /// <summary>
    /// Subvention d'investissement à importer.
    /// </summary>
    public class InvestmentGrantImportRequest
    {
        public string AccountNumber { get; set; }

        public string OrderNumber { get; set; }

        public string Label { get; set; }

        public string Comment { get; set; }

        public AcquisitionTypeImportDto AcquisitionType { get; set; }

        public decimal AcquisitionAmount { get; set; }

        public DateTimeOffset AcquisitionDate { get; set; }

        public DateTimeOffset AccountingPeriodEndDate { get; set; }

        public DepreciationImportRequest Depreciation { get; set; }

        public DisposalImportRequest Disposal { get; set; }

        public FixedAssetIdentifierRequest FixedAssetIdentifier { get; set; }

        public List<DocumentImportRequest> ListDocument { get; set; } = new List<DocumentImportRequest>();
    }
}
