// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.Domain.Export.ObjectValues), an outside library that no package
// registry serves: the date of the last transfer of the financial statements of a period, to record.
using System;

namespace Lanlavik.Compta.FixedAssets.Domain.Export.ObjectValues
{
    /// <summary>
    /// Date du dernier transfert de la liasse d'un exercice, à enregistrer.
    /// </summary>
    public class SetFinancialStatesLastTransferDateRequest
    {
        public Guid AccountingPeriodId { get; set; }

        public DateTimeOffset FinancialStatesLastTransferDate { get; set; }
    }
}
