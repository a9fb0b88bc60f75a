/*
 * Journal code mapping: adds to the base mapping flags for taking over the label and the
 * offsetting account.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    [Serializable]
    [DataContract]
    public class CorrespondanceJournaux : CorrespondanceHarmo
    {
        [DataMember]
        public bool EstRepriseLibelle { get; set; }

        [DataMember]
        public bool EstRepriseCompteContrepartie { get; set; }
    }
}
