// Stand-in for the fixed-asset web API client (Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1), an outside library that no package
// registry serves: a document attached to an imported item.
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1
{
    /// <summary>
    /// Document joint à un élément importé.
    /// </summary>
    public class DocumentImportRequest
    {
        public string Filename { get; set; }

        public DateTime UpdatedDate { get; set; }

        public Guid PeriodId { get; set; }

        public string ReferenceId { get; set; }
    }
}
