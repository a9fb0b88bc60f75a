/*
 * Bit flags naming contract entities, one bit each from 1 to 1048576 (bits 0 to 20), plus
 * composite members that OR those bits into ready-made groups. Callers combine members with | and
 * test them with &. Every member carries EnumMember, so WCF data contracts carry the values by
 * member name.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat {
    [DataContract]
    [FlagsAttribute]
    public enum EnumCriteresEtendueContrat {
        /// <summary>
        /// EntiteContrat is 0, so it sets no bit: (x &amp; EntiteContrat) is always 0, and
        /// x.HasFlag(EntiteContrat) is always true.
        /// </summary>
        [EnumMember()]
        EntiteContrat = 0,

        [EnumMember()]
        EntiteDescriptionContrat = 1,

        [EnumMember()]
        EntiteLeveeOptionResiliationContrat = 2,

        [EnumMember()]
        EntiteEcheanceContrat = 4,

        [EnumMember()]
        EntiteEcheanceContratComptable = 8,

        [EnumMember()]
        EntiteCriteresCalculEcheancierContrat = 16,

        [EnumMember()]
        EntiteCriteresSimplesCalculEcheancierContratComptable = 32,

        [EnumMember()]
        EntiteModalitePaiementContrat = 64,

        [EnumMember()]
        EntiteModalitePaiementContratComptable = 128,

        [EnumMember()]
        EntiteImmoContrat = 256,

        [EnumMember()]
        EntiteVehiculeParticulierContrat = 512,

        [EnumMember()]
        EntiteVehiculeParticulierComptable = 1024,

        [EnumMember()]
        EntiteInfoTaxeFonciereContrat = 2048,

        [EnumMember()]
        EntiteInfoTaxeFonciereComptable = 4096,

        [EnumMember()]
        EntiteInfoTVTS = 8192,

        [EnumMember()]
        EntiteCriteresSimplesImmoComptable = 16384,

        [EnumMember()]
        EntiteAmortissementImmoContrat = 32768,

        [EnumMember()]
        EntiteAmortissementImmoComptable = 65536,

        [EnumMember()]
        EntiteMontantAmortExcedentaireImmoComptable = 131072,

        [EnumMember()]
        EntiteMontantAmortEconomiqueImmoComptable = 262144,

        [EnumMember()]
        EntiteAmortAnterieurImmoComptable = 524288,

        [EnumMember()]
        EntiteAnalytiqueContrat = 1048576, 

        [EnumMember()]
        DescriptionContrat = EntiteDescriptionContrat,

        /// <summary>
        /// ModalitePaiement = 64 | 128 = 192. Those same two bits also sit inside
        /// CriteresCompletCalculEcheancier, which is 2 | 16 | 32 | 64 | 128 = 242.
        /// </summary>
        [EnumMember()]
        ModalitePaiement = EntiteModalitePaiementContrat | EntiteModalitePaiementContratComptable,

        [EnumMember()]
        CriteresCompletCalculEcheancier = EntiteLeveeOptionResiliationContrat | EntiteCriteresCalculEcheancierContrat | EntiteCriteresSimplesCalculEcheancierContratComptable | EntiteModalitePaiementContrat | EntiteModalitePaiementContratComptable,

        [EnumMember()]
        Echeancier = EntiteEcheanceContrat | EntiteEcheanceContratComptable,

        [EnumMember()]
        AmortissementComplet = EntiteAmortissementImmoContrat | EntiteAmortissementImmoComptable |EntiteMontantAmortExcedentaireImmoComptable | EntiteMontantAmortEconomiqueImmoComptable,

        [EnumMember()]
        VehiculeParticulier = EntiteVehiculeParticulierContrat | EntiteVehiculeParticulierComptable | EntiteInfoTVTS,

        [EnumMember()]
        InfoTaxeFonciere = EntiteInfoTaxeFonciereContrat | EntiteInfoTaxeFonciereComptable,

        /// <summary>
        /// ImmoComplet nests AmortissementComplet (32768 + 65536 + 131072 + 262144 = 491520) with
        /// bits 256, 16384 and 524288, giving 1032448.
        /// </summary>
        [EnumMember()]
        ImmoComplet = EntiteImmoContrat | EntiteCriteresSimplesImmoComptable | AmortissementComplet | EntiteAmortAnterieurImmoComptable,

        /// <summary>
        /// ContratComplet ORs groups that overlap, which OR tolerates. The result is 2097151, which
        /// is every bit from 1 to 1048576. A new single-bit member is not covered by ContratComplet
        /// unless it is added to this expression.
        /// </summary>
        [EnumMember()]
        ContratComplet = EntiteDescriptionContrat | EntiteLeveeOptionResiliationContrat | Echeancier | CriteresCompletCalculEcheancier | ModalitePaiement | ImmoComplet | VehiculeParticulier | InfoTaxeFonciere | EntiteAnalytiqueContrat

    }
}
