/*
 * Holds one keyed entry as a flat data contract: a code, a label, a functional Guid, three CForme
 * strings and a version string. Instances are listed in FeuilTrvEdiInfoCleInteropConteneur.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class FeuilTrvEdiInfoCleInterop
    {
        #region Proprietes

        [DataMember(Order = 0)]
        public String Code { get; set; }
        [DataMember(Order = 1)]
        public String Libelle { get; set; }
        [DataMember(Order = 2)]
        public Guid IdFonctionnel { get; set; }
        [DataMember(Order = 3)]
        public String CFormeCode { get; set; }
        [DataMember(Order = 4)]
        public String CFormeTypEdi { get; set; }
        [DataMember(Order = 5)]
        public String CFormePropriete { get; set; }
        /// <summary>
        /// NumeroVersion is kept as text, so versions are neither compared nor ordered numerically
        /// in this type.
        /// </summary>
        [DataMember(Order = 6)]
        public String NumeroVersion { get; set; }

        #endregion Proprietes

    }
}
