/*
 * Groups one cycle: its Guid, its ProgTrvCycleDataEdiInterop data and its list of
 * ProgTrvChapitreEdiInterop chapters. It forms the middle level between ProgTrvEdiInterop and the
 * chapters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class ProgTrvCycleEdiInterop
    {
        #region Proprietes

        [DataMember(Order = 0)]
        public Guid CycleId { get; set; }
        /// <summary>
        /// The Order values put Chapitres before Donnees on the wire; Chapitres is null unless
        /// assigned or present in the payload.
        /// </summary>
        [DataMember(Order = 1)]
        public List<ProgTrvChapitreEdiInterop> Chapitres { get; set; }
        [DataMember(Order = 2)]
        public ProgTrvCycleDataEdiInterop Donnees { get; set; }

        #endregion Proprietes

    }
}
