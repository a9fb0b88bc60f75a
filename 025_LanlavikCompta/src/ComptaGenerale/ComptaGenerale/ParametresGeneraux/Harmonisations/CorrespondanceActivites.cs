/*
 * Activity code mapping: adds to the base mapping an axis code and a flag for taking over
 * nonexistent quantities.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    [Serializable]
    [DataContract]
    public class CorrespondanceActivites : CorrespondanceHarmo
    {
        [DataMember]
        public string CodeAxe { get; set; }

        [DataMember]
        public bool EstRepriseQuantitesInexistantes { get; set; }
    }
}
