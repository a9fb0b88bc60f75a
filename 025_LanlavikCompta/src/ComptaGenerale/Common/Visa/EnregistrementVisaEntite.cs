/*
 * Single-entity form of the list wrapper: one entity approval plus the same postponed due dates
 * flag.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Visa
{
    [DataContract]
    public class EnregistrementVisaEntite
    {
        [DataMember]
        public VisaEntite VisaEntite { get; set; }

        [DataMember]
        public Boolean ExisteEcheancesReportees { get; set; }
    }
}
