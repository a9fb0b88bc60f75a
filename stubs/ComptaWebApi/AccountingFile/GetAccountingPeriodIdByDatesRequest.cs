// Stand-in for the accounting-file web API client (Lanlavik.Compta.AccountingFile.WebAPI.Domain.Requests.V1), an outside library that no package
// registry serves: the request for the period of an accounting file that has the given dates.
using System;

namespace Lanlavik.Compta.AccountingFile.WebAPI.Domain.Requests.V1
{
    /// <summary>
    /// Demande de l'exercice d'un dossier comptable par ses dates (au format yyyy-MM-dd).
    /// </summary>
    public class GetAccountingPeriodIdByDatesRequest
    {
        public Guid AccountingFileId { get; set; }

        public string StartDate { get; set; }

        public string EndDate { get; set; }
    }
}
