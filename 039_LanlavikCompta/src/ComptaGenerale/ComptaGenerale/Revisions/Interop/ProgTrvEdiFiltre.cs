/*
 * Describes a cycle selection: a selection-mode string, first and last cycle strings, and an
 * identification block of the same ProgTrvIdentifiantEdiInterop type that ProgTrvEdiInterop
 * carries.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class ProgTrvEdiFiltre
    {
        #region Proprietes

        /// <summary>
        /// SelectionCycle is free text; how it combines with CycleDebut and CycleFin is decided by
        /// the code that reads it.
        /// </summary>
        [DataMember(Order = 0)]
        public String SelectionCycle { get; set; }
        [DataMember(Order = 1)]
        public String CycleDebut { get; set; }
        [DataMember(Order = 2)]
        public String CycleFin { get; set; }
        [DataMember(Order = 3)]
        public ProgTrvIdentifiantEdiInterop Identification { get; set; }

        #endregion Proprietes

    }
}
