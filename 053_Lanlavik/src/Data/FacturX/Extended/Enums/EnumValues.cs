/*
 * Declares the enumerations that type the coded fields of an Extended-level invoice model: VAT
 * categories, tax point dates, bank account identifier kinds, currencies, countries, identifier
 * schemes and business process types. None sets explicit numbers, so each member's value is its
 * position in declaration order. Two mechanisms attach text codes. EnumValueDescription on the VAT
 * categories has a one- or two-letter category code as its second argument. XmlEnum on Item1A and
 * on the business process types makes XmlSerializer read and write that string instead of the
 * member name. The other members go through XmlSerializer under their own names.
 */
using System.Resources;
using System.Xml.Serialization;

namespace Lanlavik.Data.FacturX.Extended.Enums
{
    #region CategoriesTVA

    /// <summary>
    /// The type-level EnumDescription carries a single string. Each member's EnumValueDescription
    /// gives a name-like first argument and a category code second; for example TauxStandard has S
    /// and Autoliquidation has AE.
    /// </summary>
    [EnumDescription("CFGIP.Prototype.FacturX.CategoriesTVA")]
    public enum CategoriesTVA
    {
        [EnumValueDescription("TauxStandard", "S")]
        TauxStandard,

        [EnumValueDescription("TauxZero", "Z")]
        TauxZero,

        [EnumValueDescription("Exempte", "E")]
        Exempte,

        [EnumValueDescription("Autoliquidation", "AE")]
        Autoliquidation,

        [EnumValueDescription("AutoliquidationLivraisonIntracommunautaire", "K")]
        AutoliquidationLivraisonIntracommunautaire,

        [EnumValueDescription("ExempteExportHorsUE", "G")]
        ExempteExportHorsUE,

        /// <summary>
        /// The first attribute argument is spelled HorsPerimetreApplication, without the accent
        /// that the member name HorsPerimètreApplication carries. So comparing the attribute text
        /// with the member name as strings fails for this member.
        /// </summary>
        [EnumValueDescription("HorsPerimetreApplication", "O")]
        HorsPerimètreApplication,

        [EnumValueDescription("IlesCanaries", "L")]
        IlesCanaries,

        [EnumValueDescription("CeutaEtMellila", "M")]
        CeutaEtMellila
    }
    #endregion

    #region DatesExigibilite

    /// <summary>
    /// DateFacture is 0 and therefore the default. The trailing comma adds no member.
    /// </summary>
    public enum DatesExigibilite
    {
        DateFacture,
        DateLivraison,
        DatePaiement,
    }
    #endregion

    #region IdentifiantCompteBancaireType

    /// <summary>
    /// IBAN is 0 and Proprietaire is 1, so an unset field reads as IBAN.
    /// </summary>
    public enum IdentifiantCompteBancaireType
    {
        IBAN,

        Proprietaire
    }
    #endregion

    #region IdentifiantDevise

    /// <summary>
    /// Members are ISO 4217 alphabetic currency codes in alphabetical order, valued from 0 upward.
    /// XmlSerializer writes each by its name, for example EUR, so the name is the serialized value
    /// and renaming a member changes the output. Inserting a code mid-list renumbers every later
    /// member, which matters only where the integer rather than the name is stored.
    /// </summary>
    public enum IdentifiantDevise
    {
        AED,

        AFN,

        ALL,

        AMD,

        ANG,

        AOA,

        ARS,

        AUD,

        AWG,

        AZN,

        BAM,

        BBD,

        BDT,

        BGN,

        BHD,

        BIF,

        BMD,

        BND,

        BOB,

        BOV,

        BRL,

        BSD,

        BTN,

        BWP,

        BYN,

        BZD,

        CAD,

        CDF,

        CHE,

        CHF,

        CHW,

        CLF,

        CLP,

        CNY,

        COP,

        COU,

        CRC,

        CUC,

        CUP,

        CVE,

        CZK,

        DJF,

        DKK,

        DOP,

        DZD,

        EGP,

        ERN,

        ETB,

        EUR,

        FJD,

        FKP,

        GBP,

        GEL,

        GHS,

        GIP,

        GMD,

        GNF,

        GTQ,

        GYD,

        HKD,

        HNL,

        HRK,

        HTG,

        HUF,

        IDR,

        ILS,

        INR,

        IQD,

        IRR,

        ISK,

        JMD,

        JOD,

        JPY,

        KES,

        KGS,

        KHR,

        KMF,

        KPW,

        KRW,

        KWD,

        KYD,

        KZT,

        LAK,

        LBP,

        LKR,

        LRD,

        LSL,

        LYD,

        MAD,

        MDL,

        MGA,

        MKD,

        MMK,

        MNT,

        MOP,

        MRU,

        MUR,

        MVR,

        MWK,

        MXN,

        MXV,

        MYR,

        MZN,

        NAD,

        NGN,

        NIO,

        NOK,

        NPR,

        NZD,

        OMR,

        PAB,

        PEN,

        PGK,

        PHP,

        PKR,

        PLN,

        PYG,

        QAR,

        RON,

        RSD,

        RUB,

        RWF,

        SAR,

        SBD,

        SCR,

        SDG,

        SEK,

        SGD,

        SHP,

        SLL,

        SOS,

        SRD,

        SSP,

        STN,

        SVC,

        SYP,

        SZL,

        THB,

        TJS,

        TMT,

        TND,

        TOP,

        TRY,

        TTD,

        TWD,

        TZS,

        UAH,

        UGX,

        USD,

        USN,

        UYI,

        UYU,

        UYW,

        UZS,

        VES,

        VND,

        VUV,

        WST,

        XAF,

        XAG,

        XAU,

        XBA,

        XBB,

        XBC,

        XBD,

        XCD,

        XDR,

        XOF,

        XPD,

        XPF,

        XPT,

        XSU,

        XTS,

        XUA,

        XXX,

        YER,

        ZAR,

        ZMW,

        ZWL
    }
    #endregion

    #region IdentifiantPays

    /// <summary>
    /// Members are two-letter country codes valued from 0 in declaration order and serialized by
    /// XmlSerializer under their names. AD is 1 because Item1A takes 0.
    /// </summary>
    public enum IdentifiantPays
    {
        /// <summary>
        /// A C# identifier cannot begin with a digit, so the member is named Item1A and XmlEnum
        /// maps it to the text 1A when serializing and back when deserializing. As the first
        /// member, it is also default(IdentifiantPays).
        /// </summary>
        [XmlEnum("1A")]
        Item1A,

        AD,

        AE,

        AF,

        AG,

        AI,

        AL,

        AM,

        AN,

        AO,

        AQ,

        AR,

        AS,

        AT,

        AU,

        AW,

        AX,

        AZ,

        BA,

        BB,

        BD,

        BE,

        BF,

        BG,

        BH,

        BI,

        BJ,

        BL,

        BM,

        BN,

        BO,

        BQ,

        BR,

        BS,

        BT,

        BV,

        BW,

        BY,

        BZ,

        CA,

        CC,

        CD,

        CF,

        CG,

        CH,

        CI,

        CK,

        CL,

        CM,

        CN,

        CO,

        CR,

        CU,

        CV,

        CW,

        CX,

        CY,

        CZ,

        DE,

        DJ,

        DK,

        DM,

        DO,

        DZ,

        EC,

        EE,

        EG,

        EH,

        ER,

        ES,

        ET,

        FI,

        FJ,

        FK,

        FM,

        FO,

        FR,

        GA,

        GB,

        GD,

        GE,

        GF,

        GG,

        GH,

        GI,

        GL,

        GM,

        GN,

        GP,

        GQ,

        GR,

        GS,

        GT,

        GU,

        GW,

        GY,

        HK,

        HM,

        HN,

        HR,

        HT,

        HU,

        ID,

        IE,

        IL,

        IM,

        IN,

        IO,

        IQ,

        IR,

        IS,

        IT,

        JE,

        JM,

        JO,

        JP,

        KE,

        KG,

        KH,

        KI,

        KM,

        KN,

        KP,

        KR,

        KW,

        KY,

        KZ,

        LA,

        LB,

        LC,

        LI,

        LK,

        LR,

        LS,

        LT,

        LU,

        LV,

        LY,

        MA,

        MC,

        MD,

        ME,

        MF,

        MG,

        MH,

        MK,

        ML,

        MM,

        MN,

        MO,

        MP,

        MQ,

        MR,

        MS,

        MT,

        MU,

        MV,

        MW,

        MX,

        MY,

        MZ,

        NA,

        NC,

        NE,

        NF,

        NG,

        NI,

        NL,

        NO,

        NP,

        NR,

        NU,

        NZ,

        OM,

        PA,

        PE,

        PF,

        PG,

        PH,

        PK,

        PL,

        PM,

        PN,

        PR,

        PS,

        PT,

        PW,

        PY,

        QA,

        RE,

        RO,

        RS,

        RU,

        RW,

        SA,

        SB,

        SC,

        SD,

        SE,

        SG,

        SH,

        SI,

        SJ,

        SK,

        SL,

        SM,

        SN,

        SO,

        SR,

        SS,

        ST,

        SV,

        SX,

        SY,

        SZ,

        TC,

        TD,

        TF,

        TG,

        TH,

        TJ,

        TK,

        TL,

        TM,

        TN,

        TO,

        TR,

        TT,

        TV,

        TW,

        TZ,

        UA,

        UG,

        UM,

        US,

        UY,

        UZ,

        VA,

        VC,

        VE,

        VG,

        VI,

        VN,

        VU,

        WF,

        WS,

        XI,

        XK,

        YE,

        YT,

        ZA,

        ZM,

        ZW
    }
    #endregion

    #region IdentifiantSchemaAdresseElectronique

    /// <summary>
    /// Its only member, Email, has value 0, so an unset field of this type already equals Email.
    /// </summary>
    public enum IdentifiantSchemaAdresseElectronique
    {
        Email,
    }
    #endregion

    #region IdentifiantSchemaIdentifiant

    /// <summary>
    /// Values run 0 to 6 in declaration order, from SWIFT to NrTVAIntra. With no XmlEnum, the
    /// serialized text is the member name itself.
    /// </summary>
    public enum IdentifiantSchemaIdentifiant
    {
        SWIFT,
        DUNS,
        GLN,
        ODETTE,
        SIRET,
        SIREN,
        NrTVAIntra
    }
    #endregion

    #region IdentifiantTypeProcessusMetier

    /// <summary>
    /// Each member's XmlEnum string is what XmlSerializer writes and accepts, so a document holding
    /// S3 reads as DepotFactureServiceSousTraitanceAvecPaiementDirect. Text that matches none of
    /// the listed strings makes deserialization throw an InvalidOperationException. The integer
    /// values still follow declaration order, from DepotFacture 0 to DepotFactureServiceReporting
    /// 15, and have no relation to the codes.
    /// </summary>
    public enum IdentifiantTypeProcessusMetier
    {
        [XmlEnum("A1")]
        DepotFacture,

        [XmlEnum("A2")]
        DepotFacturePayee,

        [XmlEnum("B1")]
        DepotFactureBien,

        [XmlEnum("S1")]
        DepotFactureService,

        [XmlEnum("M1")]
        DepotFactureDouble,

        [XmlEnum("B2")]
        DepotFactureBienPayee,

        [XmlEnum("S2")]
        DepotFactureServicePayee,

        [XmlEnum("M2")]
        DepotFactureDoublePayee,

        // Sous-traitance
        [XmlEnum("S3")]
        DepotFactureServiceSousTraitanceAvecPaiementDirect,

        [XmlEnum("B4")]
        DepotFactureDefinitiveBien,

        [XmlEnum("S4")]
        DepotFactureDefinitiveService,

        [XmlEnum("M4")]
        DepotFactureDefinitiveDouble,

        [XmlEnum("S5")]
        DepotSousTraitantFactureService,

        [XmlEnum("S6")]
        DepotCotraitantFactureService,

        // Reporting
        [XmlEnum("B7")]
        DepotFactureBienEReporting,

        [XmlEnum("S7")]
        DepotFactureServiceReporting
    }
    #endregion

}
