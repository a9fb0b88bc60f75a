/*
 * Data contract for a visa rule keyed by Id, pairing a DonneeFormule with a flag marking the visa
 * as manual.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [DataContract]
    public class ParamRegleVisa
    {
        [DataMember, Lanlavik.Data.Key]
        public Guid Id { get; set; }

        [DataMember]
        public DonneeFormule DonneeFormule { get; set; }

        [DataMember]
        public bool EstVisaManuel { get; set; }
    }
}
