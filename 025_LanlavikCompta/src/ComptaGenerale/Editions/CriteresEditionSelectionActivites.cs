using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Both a message contract and a data contract, so each member is marked as a header and as a
    /// data member.
    /// </summary>
    [MessageContract]
    [DataContract]
    public class CriteresEditionSelectionActivites
    {

        [MessageHeader]
        [DataMember]
        public string Masque { get; set; }

        /// <summary>
        /// Created empty with no public setter, so callers add to it instead of replacing it; never null on
        /// a locally built instance.
        /// </summary>
        [MessageHeader]
        [DataMember]
        public List<string> ListeActivite { get; private set; } = new List<string>();

        [MessageHeader]
        [DataMember]
        public bool DoitIntegrerActivitesNonAffectees { get; set; }

        [MessageHeader]
        [DataMember]
        public CriteresEditionActivitesTypeSelection TypeSelection { get; set; }
    }
}
