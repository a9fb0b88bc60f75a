using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Format EDI
    /// </summary>
    [EnumDescription("CFGIP.General.Parametres.Tiers.Convention.FormatEDI")]
    public enum FormatEDI
    {
        /// <summary>
        /// Format EDI TDFC
        /// </summary>
        [EnumValueDescription("TDFC", 0)]
        TDFC = 0,

        /// <summary>
        /// Format EDI TVA
        /// </summary>
        [EnumValueDescription("TVA", 1)]
        TVA = 1,

        /// <summary>
        /// Format EDI DRP
        /// </summary>
        [EnumValueDescription("DRP", 2)]
        DRP = 2,

        /// <summary>
        /// Format EDI Paiement
        /// </summary>
        [EnumValueDescription("Paiement", 3)]
        Paiement = 3,

        /// <summary>
        /// Format EDI CFONB
        /// </summary>
        [EnumValueDescription("CFONB", 4)]
        CFONB = 4,

        /// <summary>
        /// Format EDI REQUETE
        /// </summary>
        [EnumValueDescription("REQUETE", 5)]
        Requete = 5,

        /// <summary>
        /// Format EDI PART
        /// </summary>
        [EnumValueDescription("PART", 6)]
        PART = 6,

        /// <summary>
        /// Format EDI Transit GT
        /// </summary>
        [EnumValueDescription("TransitGT", 7)]
        TransitGT = 7,

        /// <summary>
        /// Format EDI Sprint 40
        /// </summary>
        [EnumValueDescription("Sprint_40", 8)]
        Sprint_40 = 8,

        /// <summary>
        /// Format EDI Sprint FT
        /// </summary>
        [EnumValueDescription("SprintFT", 9)]
        SprintFT = 9,

        /// <summary>
        /// Format EDI CSV SIADE
        /// </summary>
        [EnumValueDescription("CSV_SIADE", 10)]
        CSV_SIADE = 10,

        /// <summary>
        /// Format EDI Esabora
        /// </summary>
        [EnumValueDescription("Esabora", 11)]
        Esabora = 11,

        /// <summary>
        /// Format EDI Avelia
        /// </summary>
        [EnumValueDescription("Avelia", 12)]
        Avelia = 12,

        /// <summary>
        /// Format EDI Nouveau
        /// </summary>
        [EnumValueDescription("Nouveau", 13)]
        Nouveau = 13,

        /// <summary>
        /// Encours et soldes débiteurs des clients (conventions de réception EDI).
        /// </summary>
        [EnumValueDescription("EncoursSoldeDebitClient", 14)]
        EncoursSoldeDebitClient = 14
    }
}
