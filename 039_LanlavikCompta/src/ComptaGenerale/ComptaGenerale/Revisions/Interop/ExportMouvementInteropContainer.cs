/*
 * Wraps a page of ExportMouvementInterop items together with a flag for whether another page
 * follows.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class ExportMouvementInteropContainer
    {
        #region Proprietes

        /// <summary>
        /// With no Order this member takes the serializer default and is written before Items;
        /// Items has no initializer and stays null until assigned or deserialized.
        /// </summary>
        [DataMember]
        public bool ExistePageSuivante { get; set; }
        [DataMember(Order = 1)]
        public List<ExportMouvementInterop> Items { get; set; }

        #endregion Proprietes

    }
}
