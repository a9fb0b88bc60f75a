/*
 * Wraps a list of FeuilTrvEdiInfoCleInterop entries as a single serializable root.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class FeuilTrvEdiInfoCleInteropConteneur
    {
        #region Proprietes

        /// <summary>
        /// Items has no initializer and is null until set or deserialized, so readers must check it
        /// before iterating.
        /// </summary>
        [DataMember(Order = 0)]
        public List<FeuilTrvEdiInfoCleInterop> Items { get; set; }

        #endregion Proprietes

    }
}
