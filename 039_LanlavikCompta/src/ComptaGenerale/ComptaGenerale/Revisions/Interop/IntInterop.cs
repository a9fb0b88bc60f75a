/*
 * Boxes a single Int32 as a data contract so integer lists such as
 * IntInteropCollectionContainer.Items serialize as elements.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class IntInterop
    {
        #region Propriétés

        [DataMember(Order = 0)]
        public Int32 Valeur { get; set; }

        #endregion Propriétés
    }
}
