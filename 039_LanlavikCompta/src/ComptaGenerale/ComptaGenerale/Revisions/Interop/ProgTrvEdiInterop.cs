/*
 * Forms the top level of the edition tree. It holds a flag for whether parameters exist, the user
 * access level as a string, a perimeter Guid, a dictionary list, the identification block, and the
 * ProgTrvCycleEdiInterop cycles, which in turn hold chapters.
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
    public class ProgTrvEdiInterop
    {
        #region Proprietes

        /// <summary>
        /// ExisteParamProgTrv is a plain Boolean, so it reads false when its element is missing,
        /// and ListeDico and Cycles stay null when theirs are missing.
        /// </summary>
        [DataMember(Order = 0)]
        public Boolean ExisteParamProgTrv { get; set; }
        [DataMember(Order = 1)]
        public String NiveauAccesUtilisateur { get; set; }
        [DataMember(Order = 2)]
        public Guid PerimetreProgTrvId { get; set; }
        [DataMember(Order = 3)]
        public List<StringInterop> ListeDico { get; set; }
        [DataMember(Order = 4)]
        public ProgTrvIdentifiantEdiInterop Identification { get; set; }
        [DataMember(Order = 5)]
        public List<ProgTrvCycleEdiInterop> Cycles { get; set; }

        #endregion Proprietes

    }
}
