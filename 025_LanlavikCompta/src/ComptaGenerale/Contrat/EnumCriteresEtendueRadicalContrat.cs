/*
 * Flags enum with a single bit: Base is 0, and Complete aliases EntiteAnalytiqueRadicalContrat, so
 * both equal 1.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat {
    [DataContract]
    [FlagsAttribute]
    public enum EnumCriteresEtendueRadicalContrat 
    {
        Base = 0,

        [EnumMember()]
        EntiteAnalytiqueRadicalContrat = 1,

        [EnumMember()]
        Complete = EntiteAnalytiqueRadicalContrat
    }
}
