/*
 * Groups one chapter: its Guid, lists of questions, sheets and branches, and its
 * ProgTrvChapitreDataEdiInterop data block. ProgTrvCycleEdiInterop lists these under Chapitres.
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
    public class ProgTrvChapitreEdiInterop
    {
        #region Proprietes

        [DataMember(Order = 0)]
        public Guid ChapitreId { get; set; }
        /// <summary>
        /// The three lists have no initializer, so each is null unless assigned or present in the
        /// payload.
        /// </summary>
        [DataMember(Order = 1)]
        public List<ProgTrvQuestionEdiInterop> Questions { get; set; }
        [DataMember(Order = 2)]
        public List<ProgTrvFeuilleEdiInterop> Feuilles { get; set; }
        [DataMember(Order = 3)]
        public ProgTrvChapitreDataEdiInterop Donnees { get; set; }
        [DataMember(Order = 4)]
        public List<ProgTrvBrancheEdiInterop> Branches { get; set; }

        #endregion Proprietes

    }
}
