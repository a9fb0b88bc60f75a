// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1), an outside library that no package
// registry serves: the fixed asset that a subsidy finances.
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1
{
    /// <summary>
    /// Immobilisation désignée par son compte et son numéro d'ordre.
    /// </summary>
    public class FixedAssetIdentifierRequest
    {
        public string AccountNumber { get; set; }

        public string OrderNumber { get; set; }
    }
}
