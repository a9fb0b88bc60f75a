// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.Domain.Export.ObjectValues), an outside library that no package
// registry serves: the date of the last transfer of the entries of a period.
using System;

namespace Lanlavik.Compta.FixedAssets.Domain.Export.ObjectValues
{
    /// <summary>
    /// Date du dernier transfert des écritures d'un exercice, nulle s'il n'y en a pas eu.
    /// </summary>
    public class DataEntriesLastTransferDateResponse
    {
        public DateTimeOffset? DataEntriesLastTransferDate { get; set; }
    }
}
