/*
 * Lists EDI placeholder tokens; each member's attribute pairs a label with a percent-delimited
 * token, for example %CODEDOS% for CodeDossier.
 */
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Partenaires
{
    [EnumDescription("CFGIP.General.Parametres.Tiers.Partenaires.JokerEDI")]
    public enum JokerEDI
    {
        /// <summary>
        /// No explicit values are given, so members number 0 to 11 in declaration order; reordering
        /// or inserting members changes their numeric values.
        /// </summary>
        [EnumValueDescription("CodeDossier", "%CODEDOS%")]
        CodeDossier,
        [EnumValueDescription("CodeEtat", "%CODETAT%")]
        CodeEtat,
        [EnumValueDescription("CodeDestinataire", "%DESTICODE%")]
        CodeDestinataire,
        [EnumValueDescription("NomDestinataire", "%DESTINOM%")]
        NomDestinataire,
        [EnumValueDescription("DateDebut", "%DTDEB%")]
        DateDebut,
        [EnumValueDescription("DateFin", "%DTFIN%")]
        DateFin,
        /// <summary>
        /// Labels may differ from member names: here DateFinDeclTVA, and NumeroSIRET below for
        /// NumSIRET.
        /// </summary>
        [EnumValueDescription("DateFinDeclTVA", "%FINDECLA%")]
        DateFinDeclaTVA,
        [EnumValueDescription("MillesimeLiasse", "%MILL%")]
        MillesimeLiasse,
        [EnumValueDescription("CodePED", "%PEDCODE%")]
        CodePED,
        [EnumValueDescription("NomPED", "%PEDNOM%")]
        NomPED,
        [EnumValueDescription("NumeroSIRET", "%SIRET%")]
        NumSIRET,
        [EnumValueDescription("MillesimeExo", "%MILLEXO%")]
        MillesimeExo
    }
}
