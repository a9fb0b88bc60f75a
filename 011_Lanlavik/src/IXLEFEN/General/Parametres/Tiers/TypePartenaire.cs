using Lanlavik.Data;
using System;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// TypePartenaire
    /// </summary>
    [EnumDescription("IXLEFEN.General.Parametres.Tiers.TypePartenaire")]
    public enum TypePartenaire
    {
        /// <summary>
		/// OGA
		/// </summary>
		[EnumValueDescription("OGA", 0)]
        OGA = 0,

        /// <summary>
        /// ARCHI
        /// </summary>
        [EnumValueDescription("ARCHI", 1)]
        ARCHI = 1,

        /// <summary>
        /// ASSU
        /// </summary>
        [EnumValueDescription("ASSU", 2)]
        ASSU = 2,

        /// <summary>
        /// AVOCA
        /// </summary>
        [EnumValueDescription("AVOCA", 3)]
        AVOCA = 3,

        /// <summary>
        /// BANQ
        /// </summary>
        [EnumValueDescription("BANQ", 4)]
        BANQ = 4,

        /// <summary>
        /// CEC
        /// </summary>
        [EnumValueDescription("CEC", 5)]
        CEC = 5,

        /// <summary>
        /// COMM
        /// </summary>
        [EnumValueDescription("COMM", 6)]
        COMM = 6,

        /// <summary>
        /// CONS
        /// </summary>
        [EnumValueDescription("CONS", 7)]
        CONS = 7,

        /// <summary>
        /// COOP
        /// </summary>
        [EnumValueDescription("COOP", 8)]
        COOP = 8,

        /// <summary>
        /// EMETT
        /// </summary>
        [EnumValueDescription("EMETT", 9)]
        EMETT = 9,

        /// <summary>
        /// IMPOT
        /// </summary>
        [EnumValueDescription("IMPOT", 10)]
        IMPOT = 10,

        /// <summary>
        /// MSA
        /// </summary>
        [EnumValueDescription("MSA", 11)]
        MSA = 11,

        /// <summary>
        /// NOTAI
        /// </summary>
        [EnumValueDescription("NOTAI", 12)]
        NOTAI = 12,

        /// <summary>
        /// OSAUT
        /// </summary>
        [EnumValueDescription("OSAUT", 13)]
        OSAUT = 13,

        /// <summary>
        /// OSCHO
        /// </summary>
        [EnumValueDescription("OSCHO", 14)]
        OSCHO = 14,

        /// <summary>
        /// OSRET
        /// </summary>
        [EnumValueDescription("OSRET", 15)]
        OSRET = 15,

        /// <summary>
        /// OSSOC
        /// </summary>
        [EnumValueDescription("OSSOC", 16)]
        OSSOC = 16,

        /// <summary>
        /// PED
        /// </summary>
        [EnumValueDescription("PED", 17)]
        PED = 17,

        /// <summary>
        /// PCOMX
        /// </summary>
        [EnumValueDescription("PCOMX", 18)]
        PCOMX = 18,

        /// <summary>
        /// SYNDI
        /// </summary>
        [EnumValueDescription("SYNDI", 19)]
        SYNDI = 19,

        /// <summary>
        /// TDT
        /// </summary>
        [EnumValueDescription("TDT", 20)]
        TDT = 20,

        /// <summary>
        /// TRIBC
        /// </summary>
        [EnumValueDescription("TRIBC", 21)]
        TRIBC = 21,

        /// <summary>
        /// VETO
        /// </summary>
        [EnumValueDescription("VETO", 22)]
        VETO = 22,

        /// <summary>
        /// BDF
        /// </summary>
        [EnumValueDescription("BDF", 23)]
        BDF = 23,

        /// <summary>
        /// DGFIP
        /// </summary>
        [EnumValueDescription("DGFIP", 24)]
        DGFIP = 24,
        /// <summary>
        /// Groupe d'entités
        /// </summary>
        [EnumValueDescription("EntityGroup", 25)]
        EntityGroup = 25,
        /// <summary>
        /// Prestataire EDI
        /// </summary>
        [EnumValueDescription("EDIProvider", 26)]
        EDIProvider = 26
    }

    /// <summary>
    /// Type tiers
    /// </summary>
    [EnumDescription("IXLEFEN.General.Parametres.Tiers.TypeTiers")]
    [Flags]
    public enum TypeTiers
    {
        /// <summary>
        /// Client.
        /// </summary>
        [EnumValueDescription("Client")]
        Client = 1,

        /// <summary>
        /// Associe.
        /// </summary>
        [EnumValueDescription("Associe")]
        Associe = 2,

        /// <summary>
        /// Contact.
        /// </summary>
        [EnumValueDescription("Contact")]
        Contact = 4,

        /// <summary>
        /// Particulier
        /// </summary>
        [EnumValueDescription("Particulier")]
        Particulier = 8,

        /// <summary>
        /// Partenaire
        /// </summary>
        [EnumValueDescription("Partenaire")]
        Partenaire = 16,

        /// <summary>
        /// Tous et autres.
        /// </summary>
        [EnumValueDescription("TousEtAutres")]
        TousEtAutres = 32,
    }
}
