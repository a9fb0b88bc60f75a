/*
 * Data contract exchanged in interop to select a GED document: optional Id, full GED path, state
 * and state type codes, an Excel-filter flag and the parameter origin.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Ged.DataProviders
{
    /// <summary>
    /// SelectionDocumentGedParametreInterop
    /// </summary>
    [DataContract]
    public class SelectionDocumentGedParametreInterop
    {
        /// <summary>
        /// Nullable, so a selection can be sent without an Id.
        /// </summary>
        [DataMember]
        public Guid? Id { get; set; }

        [DataMember]
        public string CheminCompletGED { get; set; }

        [DataMember]
        public string CodeEtat { get; set; }

        [DataMember]
        public string CodeTypeEtat { get; set; }

        [DataMember]
        public bool IsFiltreExcel { get; set; }

        [DataMember]
        public EnumOrigineParametrage Origine { get; set; }
    }
}
