// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1), an outside library that no package
// registry serves: the subsidies sent in one import call.
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1
{
    /// <summary>
    /// Subventions envoyées en un appel d'import.
    /// </summary>
    public class SetImportInvestmentGrantRequest
    {
        public List<InvestmentGrantImportRequest> InvestmentGrantImportList { get; set; } = new List<InvestmentGrantImportRequest>();
    }
}
