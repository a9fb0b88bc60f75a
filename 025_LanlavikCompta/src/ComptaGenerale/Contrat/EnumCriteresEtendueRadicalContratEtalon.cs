/*
 * Flags enum with a single bit: Base is 0, and Complete aliases
 * EntiteAnalytiqueRadicalContratEtalon, so both equal 1.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat {
    [DataContract]
    [FlagsAttribute]
    public enum EnumCriteresEtendueRadicalContratEtalon
    {
        Base = 0,

        [EnumMember()]
        EntiteAnalytiqueRadicalContratEtalon = 1,

        [EnumMember()]
        Complete = EntiteAnalytiqueRadicalContratEtalon
    }
}
