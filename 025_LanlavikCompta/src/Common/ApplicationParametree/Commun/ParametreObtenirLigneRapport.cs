/*
 * Request parameters for fetching a report's lines: the domain number and the report's identifier.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// ParametreObtenirLigneRapport
    /// </summary>
    [DataContract]
    public class ParametreObtenirLigneRapport
    {
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Guid.Empty if never set, since Guid is a value type.
        /// </summary>
        [DataMember]
        public Guid ReportId { get; set; }
    }
}
