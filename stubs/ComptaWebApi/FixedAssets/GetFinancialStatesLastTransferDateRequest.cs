// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.Domain.Export.ObjectValues), an outside library that no package
// registry serves: the request for the date of the last transfer of the financial statements of a period.
using System;

namespace Lanlavik.Compta.FixedAssets.Domain.Export.ObjectValues
{
    /// <summary>
    /// Demande de la date du dernier transfert de la liasse d'un exercice.
    /// </summary>
    public class GetFinancialStatesLastTransferDateRequest
    {
        public Guid AccountingPeriodId { get; set; }
    }
}
