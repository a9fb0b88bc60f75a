// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1), an outside library that no package
// registry serves: the disposal of an imported item.
using System;
using System.Collections.Generic;
using Lanlavik.Compta.FixedAssets.WebAPI.Domain.Enums.V1;

namespace Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1
{
    /// <summary>
    /// Sortie (cession, mise au rebut...) d'un élément importé.
    /// </summary>
    public class DisposalImportRequest
    {
        public DateTimeOffset AssignementDate { get; set; }

        public DisposalTypeDto AssignementType { get; set; }

        public decimal? AssignementPrice { get; set; }
    }
}
