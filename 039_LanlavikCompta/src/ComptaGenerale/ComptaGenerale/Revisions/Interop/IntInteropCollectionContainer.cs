/*
 * Wraps a list of IntInterop values; FiltreExportMouvementInterop uses it for excluded journals
 * and movement qualifiers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class IntInteropCollectionContainer
    {
        #region Propriétés

        /// <summary>
        /// Items has no initializer and is null until set or deserialized.
        /// </summary>
        [DataMember(Order = 0)]
        public List<IntInterop> Items { get; set; }

        #endregion Propriétés
    }
}
