/*
 * Wraps a list of entity approvals together with the flag ExisteEcheancesReportees for postponed
 * due dates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Visa
{
    [DataContract]
    public class EnregistrementListeVisaEntite
    {
        [DataMember]
        public List<VisaEntite> ListeVisaEntite { get; set; }

        [DataMember]
        public Boolean ExisteEcheancesReportees { get; set; }
    }
}
