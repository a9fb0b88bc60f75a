// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.Domain.Export.ObjectValues), an outside library that no package
// registry serves: the request for the financial statement data of a period.
using System;

namespace Lanlavik.Compta.FixedAssets.Domain.Export.ObjectValues
{
    /// <summary>
    /// Demande des données de liasse d'un exercice.
    /// </summary>
    public class FinancialStatesDatasRequest
    {
        public Guid AccountingPeriodId { get; set; }
    }
}
