// Stand-in for the accounting-file web API client (Lanlavik.Compta.AccountingFile.WebAPI.Domain.Requests.V1), an outside library that no package
// registry serves: the new dates of a period.
using System;

namespace Lanlavik.Compta.AccountingFile.WebAPI.Domain.Requests.V1
{
    /// <summary>
    /// Nouvelles dates d'un exercice.
    /// </summary>
    public class PutAccountingPeriodDatesRequest
    {
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}
