// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.Domain.Export.ObjectValues), an outside library that no package
// registry serves: the request for the date of the last transfer of the entries of a period.
using System;

namespace Lanlavik.Compta.FixedAssets.Domain.Export.ObjectValues
{
    /// <summary>
    /// Demande de la date du dernier transfert des écritures d'un exercice.
    /// </summary>
    public class GetDataEntriesLastTransferDateRequest
    {
        public Guid AccountingPeriodId { get; set; }
    }
}
