/*
 * The same wrapper shape for a module: one VisaModule plus the postponed due dates flag.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Visa
{
    [DataContract]
    public class EnregistrementVisaModule
    {
        [DataMember]
        public VisaModule VisaModule { get; set; }

        [DataMember]
        public Boolean ExisteEcheancesReportees { get; set; }
    }
}
