using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Production.MouvementFactures
{
    /// <summary>
    /// Nature mouvement
    /// </summary>
    [EnumDescription("IXLEFEN.General.Production.MouvementFactures.NatureMouvement")]
    public enum NatureMouvement
    {
        /// <summary>
        /// AAV : ANNUL AVOIR
        /// </summary>
        [EnumValueDescription("AAV", "AAV")]
        AAV = 0,

        /// <summary>
        /// ADO : ANNUL ACCOMPTE DOUCEUR
        /// </summary>
        [EnumValueDescription("ADO", "ADO")]
        ADO = 1,

        /// <summary>
        /// AEX : ANNUL EXPORT
        /// </summary>
        [EnumValueDescription("AEX", "AEX")]
        AEX = 2,

        /// <summary>
        /// AIM : ANNUL IMPORTATION
        /// </summary>
        [EnumValueDescription("AIM", "AIM")]
        AIM = 3,

        /// <summary>
        /// AMC : ANNUL MISE A CONSOMMATION
        /// </summary>
        [EnumValueDescription("AMC", "AMC")]
        AMC = 4,

        /// <summary>
        /// AMD : ANNUL MISE A DISPO
        /// </summary>
        [EnumValueDescription("AMD", "AMD")]
        AMD = 5,

        /// <summary>
        /// AOD : ANNUL ACHAT D'OR
        /// </summary>
        [EnumValueDescription("AOD", "AOD")]
        AOD = 6,

        /// <summary>
        /// AOE : ANNUL OR EXPERTISE
        /// </summary>
        [EnumValueDescription("AOE", "AOE")]
        AOE = 7,

        /// <summary>
        /// ARB : ANNUL RBT ACTIF
        /// </summary>
        [EnumValueDescription("ARB", "ARB")]
        ARB = 8,

        /// <summary>
        /// ARG : ANNUL REVEND AVEC GAIN
        /// </summary>
        [EnumValueDescription("ARG", "ARG")]
        ARG = 9,

        /// <summary>
        /// DAC : DUPLICATA ACOMPTE DOUCEUR
        /// </summary>
        [EnumValueDescription("DAC", "DAC")]
        DAC = 10,

        /// <summary>
        /// DAD : DUPLICATA ACHAT D'OR
        /// </summary>
        [EnumValueDescription("DAD", "DAD")]
        DAD = 11,

        /// <summary>
        /// DAV : DUPLICATA AVOIR
        /// </summary>
        [EnumValueDescription("DAV", "DAV")]
        DAV = 12,

        /// <summary>
        /// DAW : DUPLICATA AVOIR OR
        /// </summary>
        [EnumValueDescription("DAW", "DAW")]
        DAW = 13,

        /// <summary>
        /// DEC : DELEST CONSO
        /// </summary>
        [EnumValueDescription("DEC", "DEC")]
        DEC = 14,

        /// <summary>
        /// DEM : DELEST MISE A DISPO
        /// </summary>
        [EnumValueDescription("DEM", "DEM")]
        DEM = 15,

        /// <summary>
        /// DES : DELEST STOCK
        /// </summary>
        [EnumValueDescription("DES", "DES")]
        DES = 16,

        /// <summary>
        /// DEU : DELEST MVTS DIVERS UV
        /// </summary>
        [EnumValueDescription("DEU", "DEU")]
        DEU = 17,

        /// <summary>
        /// DEX : DELEST EXPORT
        /// </summary>
        [EnumValueDescription("DEX", "DEX")]
        DEX = 18,

        /// <summary>
        /// DIM : DELEST IMPORTATION
        /// </summary>
        [EnumValueDescription("DIM", "DIM")]
        DIM = 19,

        /// <summary>
        /// DOD : DUPLICATA ACH DONS OR
        /// </summary>
        [EnumValueDescription("DOD", "DOD")]
        DOD = 20,

        /// <summary>
        /// DRG : DUPLICATA REVENTE AVEC GAIN
        /// </summary>
        [EnumValueDescription("DRG", "DRG")]
        DRG = 21,

        /// <summary>
        /// DRV : DEVOIR REMB ACTIF
        /// </summary>
        [EnumValueDescription("DRV", "DRV")]
        DRV = 22,

        /// <summary>
        /// DTF : DUPLICATA TICKET
        /// </summary>
        [EnumValueDescription("DTF", "DTF")]
        DTF = 23,

        /// <summary>
        /// MAC : MODIF ACOMPTE DOUCEUR
        /// </summary>
        [EnumValueDescription("MAC", "MAC")]
        MAC = 24,

        /// <summary>
        /// MAD : MODIF ACHAT D'OR
        /// </summary>
        [EnumValueDescription("MAD", "MAD")]
        MAD = 25,

        /// <summary>
        /// MIM : MODIF IMPORTATION
        /// </summary>
        [EnumValueDescription("MIM", "MIM")]
        MIM = 26,

        /// <summary>
        /// MRB : MODIF RBT ACTIF
        /// </summary>
        [EnumValueDescription("MRB", "MRB")]
        MRB = 27,

        /// <summary>
        /// MRG : MODIF REVEND AVEC GAIN
        /// </summary>
        [EnumValueDescription("MRG", "MRG")]
        MRG = 28,

        /// <summary>
        /// MTI : MODIF TICKET
        /// </summary>
        [EnumValueDescription("MTI", "MTI")]
        MTI = 29,

        /// <summary>
        /// MTV : MODIF TAXE VIN
        /// </summary>
        [EnumValueDescription("MTV", "MTV")]
        MTV = 30,

        /// <summary>
        /// MVF : MODIF VENTE FERMAGE
        /// </summary>
        [EnumValueDescription("MVF", "MVF")]
        MVF = 31,

        /// <summary>
        /// REC : REEDITION COMP SEUL
        /// </summary>
        [EnumValueDescription("REC", "REC")]
        REC = 32,

        /// <summary>
        /// RTT : RESTITUTION TVA
        /// </summary>
        [EnumValueDescription("RTT", "RTT")]
        RTT = 33
    }
}
