/*
 * Account code mapping: adds to the base mapping three flags, for inverting quantities, carrying
 * analytics into the chart of accounts and handling auxiliary accounts.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    [Serializable]
    [DataContract]
    public class CorrespondanceComptes : CorrespondanceHarmo
    {
        [DataMember]
        public bool EstInverserQuantites { get; set; }

        [DataMember]
        public bool EstReportAnaPlanComptable { get; set; }

        [DataMember]
        public bool EstTraitementCptAuxiliaires { get; set; }
    }
}
