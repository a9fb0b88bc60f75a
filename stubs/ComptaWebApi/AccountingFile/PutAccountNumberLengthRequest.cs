// Stand-in for the accounting-file web API client (Lanlavik.Compta.AccountingFile.WebAPI.Domain.Requests.V1), an outside library that no package
// registry serves: the account number length of an accounting file.
using System;

namespace Lanlavik.Compta.AccountingFile.WebAPI.Domain.Requests.V1
{
    /// <summary>
    /// Longueur des numéros de compte du dossier comptable.
    /// </summary>
    public class PutAccountNumberLengthRequest
    {
        public int NumberLength { get; set; }
    }
}
