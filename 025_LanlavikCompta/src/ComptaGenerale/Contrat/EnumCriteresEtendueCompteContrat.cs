/*
 * Flags enum with one real bit: Base is 0, and Complete aliases EntiteAnalytiqueCompteContrat, so
 * both equal 1.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat {
    [DataContract]
    [FlagsAttribute]
    public enum EnumCriteresEtendueCompteContrat
    {
        Base = 0,

        [EnumMember()]
        EntiteAnalytiqueCompteContrat = 1,

        [EnumMember()]
        Complete = EntiteAnalytiqueCompteContrat
    }
}
