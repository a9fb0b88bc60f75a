/*
 * Groups six text codes for a company's tax file: CDI, key, service code, file, regime and SIE.
 * All of them are strings with no validation, and any of them may be null.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class DPFRPV3
    {
        [DataMember]
        public String CDI
        {
            get;
            set;
        }
        [DataMember]
        public String Cle
        {
            get;
            set;
        }
        [DataMember]
        public String CodeService
        {
            get;
            set;
        }
        [DataMember]
        public String Dossier
        {
            get;
            set;
        }
        [DataMember]
        public String Regime
        {
            get;
            set;
        }
        [DataMember]
        public String SIE
        {
            get;
            set;
        }
    }
}
