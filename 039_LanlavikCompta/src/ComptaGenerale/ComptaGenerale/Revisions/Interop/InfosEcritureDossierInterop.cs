/*
 * Wraps a list of EcritureIdInterop entries as a single serializable root.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class InfosEcritureDossierInterop
    {
        #region Propriétés

        /// <summary>
        /// Items has no initializer and is null until assigned or deserialized.
        /// </summary>
        [DataMember(Order = 0)]
        public List<EcritureIdInterop> Items { get; set; }

        #endregion Propriétés
    }
}
