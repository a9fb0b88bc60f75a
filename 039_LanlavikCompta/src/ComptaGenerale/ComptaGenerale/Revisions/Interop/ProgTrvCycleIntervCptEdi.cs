/*
 * Holds one account range as CompteDebut and CompteFin strings for a cycle's ListeIntervCpt;
 * nothing here checks that the start does not exceed the end.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class ProgTrvCycleIntervCptEdi
    {
        #region Proprietes

        [DataMember(Order = 0)]
        public String CompteDebut { get; set; }
        [DataMember(Order = 1)]
        public String CompteFin { get; set; }

        #endregion Proprietes

    }
}
