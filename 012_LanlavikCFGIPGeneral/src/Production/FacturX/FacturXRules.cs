/*
 * Translates a string code for a VAT rate type into a Factur-X VAT category. Two variants do this:
 * one returns the Basic enum and one returns the Extended enum. Each is a single switch statement
 * that compares the whole input string exactly, with case and punctuation counted. Any code not
 * listed, including null or an empty string, yields null. The two switches list the same codes in
 * the same order and map each code to the member with the same name in their own enum. A code
 * added to one switch has to be added to the other as well, or the two profiles will classify it
 * differently.
 */
using Lanlavik.Data.FacturX.Basic.Enums;
using CategoriesTVAExtended = Lanlavik.Data.FacturX.Extended.Enums.CategoriesTVA;

namespace Lanlavik.CFGIP.General.Production.FacturX
{
    /// <summary>
    /// The class is static and holds no state, so callers can use its two methods in any order,
    /// from any thread. Both enums are named CategoriesTVA, so the Extended one is imported under
    /// the CategoriesTVAExtended alias to keep the two apart.
    /// </summary>
    public static class FacturXRules
    {
        /// <summary>
        /// Returns a nullable category, and null means "no category known for this code". Callers
        /// have to test for null before using the value, because the method never throws for an
        /// unknown code.
        /// </summary>
        public static CategoriesTVA? ConvertirTypeTauxTvaVersCategorieTvaFacturX(string typeTauxTva)
        {
            // A C# switch on a string uses ordinal equality. "fl_a_ps_fr", or "FL_A_PS_FR" with a
            // trailing space, matches no label and falls to the default. A null argument also
            // matches no constant label and lands in the default branch instead of throwing.
            switch (typeTauxTva)
            {
                // These codes all map to TauxStandard. For example, "FL_A_PS_FR" returns
                // CategoriesTVA.TauxStandard.
                case "FL_A_PS_FR": return CategoriesTVA.TauxStandard;
                case "FL_A_B_FR": return CategoriesTVA.TauxStandard;
                case "UL_A_BNCI": return CategoriesTVA.TauxStandard;
                case "FL_A_PS_ST": return CategoriesTVA.TauxStandard;
                // Dots inside codes such as "UL_A_P.SER" are literal characters. The input must
                // contain the dot at that position, or the code is treated as unknown.
                case "UL_A_P.SER": return CategoriesTVA.TauxStandard;
                case "UL_A_IMMO": return CategoriesTVA.TauxStandard;
                case "FLI_A_BNCI": return CategoriesTVA.TauxStandard;
                case "FLI_A_IMMO": return CategoriesTVA.TauxStandard;
                case "CLI_A_BNCI": return CategoriesTVA.TauxStandard;
                case "DLI_A_BNCI": return CategoriesTVA.TauxStandard;
                case "TL_A_BNCI": return CategoriesTVA.TauxStandard;
                case "TL_A_P.SER": return CategoriesTVA.TauxStandard;
                case "DL_A_PS_ST": return CategoriesTVA.TauxStandard;
                // These codes map to Autoliquidation. F_R_S_TVAA lands here, while E_R_S_TVAA and
                // U_R_S_TVAA just below map to other categories, so codes that differ only in
                // their first letter can still differ in category.
                case "D_V_PETROL": return CategoriesTVA.Autoliquidation;
                case "N_OP_N_IMP": return CategoriesTVA.Autoliquidation;
                case "F_OP_N_IMP": return CategoriesTVA.Autoliquidation;
                case "F_R_S_TVAA": return CategoriesTVA.Autoliquidation;
                // These codes map to the intra-community variant of Autoliquidation, a member
                // distinct from the plain Autoliquidation used just above.
                case "E_R_S_TVAA": return CategoriesTVA.AutoliquidationLivraisonIntracommunautaire;
                case "E_V_PETROL": return CategoriesTVA.AutoliquidationLivraisonIntracommunautaire;
                case "E_V_P.SERV": return CategoriesTVA.AutoliquidationLivraisonIntracommunautaire;
                case "E_V_BIEN": return CategoriesTVA.AutoliquidationLivraisonIntracommunautaire;
                // From here down to FD_V_MARCH every code maps to ExempteExportHorsUE. This run
                // covers U_R_S_TVAA, every code ending in _VBBTOC, and the two FD_ codes.
                case "U_R_S_TVAA": return CategoriesTVA.ExempteExportHorsUE;
                // The _VBBTOC codes follow one pattern, but the switch has no pattern matching. A
                // new code of the same shape returns null until it gets its own case label.
                case "XIN_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XCY_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XMT_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XDK_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XLU_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XPT_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XNL_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XDE_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XAT_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XBE_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XBG_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XHR_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XES_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XEE_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XFI_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XGR_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XHU_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XIE_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XIT_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XLV_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XLT_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XPL_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XCZ_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XRO_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XSK_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XSI_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                case "XSE_VBBTOC": return CategoriesTVA.ExempteExportHorsUE;
                // FD_V_BIEN and FD_V_MARCH give ExempteExportHorsUE, while DD_V_BIEN and
                // DD_V_MARCH further down give HorsPerimètreApplication. The prefix decides the
                // result even when the rest of the code matches.
                case "FD_V_BIEN": return CategoriesTVA.ExempteExportHorsUE;
                case "FD_V_MARCH": return CategoriesTVA.ExempteExportHorsUE;
                // A long run of codes mapping to HorsPerimètreApplication starts here and ends at
                // C_V_MARC_E. This value is still a real category, not null, so callers can tell
                // these codes apart from unknown ones.
                case "F_A_OP_IMP": return CategoriesTVA.HorsPerimètreApplication;
                case "C_V_PETROL": return CategoriesTVA.HorsPerimètreApplication;
                case "C_V_BIEN_E": return CategoriesTVA.HorsPerimètreApplication;
                case "C_CES_IM_E": return CategoriesTVA.HorsPerimètreApplication;
                case "C_V_ACPTBI": return CategoriesTVA.HorsPerimètreApplication;
                case "C_CES_IMMO": return CategoriesTVA.HorsPerimètreApplication;
                case "C_V_P.SERV": return CategoriesTVA.HorsPerimètreApplication;
                case "C_V_BIEN": return CategoriesTVA.HorsPerimètreApplication;
                case "D_CES_IM_E": return CategoriesTVA.HorsPerimètreApplication;
                case "D_V_ACPTBI": return CategoriesTVA.HorsPerimètreApplication;
                case "D_A_OP_IMP": return CategoriesTVA.HorsPerimètreApplication;
                case "D_V_BIEN": return CategoriesTVA.HorsPerimètreApplication;
                case "D_V_P.SERV": return CategoriesTVA.HorsPerimètreApplication;
                case "DD_V_BIEN": return CategoriesTVA.HorsPerimètreApplication;
                case "DD_V_MARCH": return CategoriesTVA.HorsPerimètreApplication;
                // F_T_257B_B maps to HorsPerimètreApplication, but F_T_257B_S, F_T_257B_T and
                // F_T_257B_I further down map to Autoliquidation. The last letter changes the
                // category, so these four must not be merged into one rule.
                case "F_T_257B_B": return CategoriesTVA.HorsPerimètreApplication;
                case "F_V_PETROL": return CategoriesTVA.HorsPerimètreApplication;
                case "F_V_BIEN_E": return CategoriesTVA.HorsPerimètreApplication;
                case "F_CES_IM_E": return CategoriesTVA.HorsPerimètreApplication;
                case "F_CES_IMMO": return CategoriesTVA.HorsPerimètreApplication;
                case "F_CO_INTEG": return CategoriesTVA.HorsPerimètreApplication;
                case "F_EGAZ_IFR": return CategoriesTVA.HorsPerimètreApplication;
                case "F_L.A.S.M": return CategoriesTVA.HorsPerimètreApplication;
                case "F_TVA_MARG": return CategoriesTVA.HorsPerimètreApplication;
                case "F_R_S_ADAR": return CategoriesTVA.HorsPerimètreApplication;
                case "F_V_BIEN": return CategoriesTVA.HorsPerimètreApplication;
                case "F_V_ACPTBI": return CategoriesTVA.HorsPerimètreApplication;
                case "F_V_P.SERV": return CategoriesTVA.HorsPerimètreApplication;
                case "C_V_MARC_E": return CategoriesTVA.HorsPerimètreApplication;
                // Past this point the categories alternate from line to line instead of being
                // grouped. Order has no effect on the result, because C# rejects duplicate case
                // labels at compile time, so each code can appear only once per switch.
                case "C_AI_IM_FR": return CategoriesTVA.TauxStandard;
                case "D_AI_IM_FR": return CategoriesTVA.TauxStandard;
                case "D_I_IM_FRA": return CategoriesTVA.TauxStandard;
                // D_DR_AUT and F_DR_AUT both map to HorsPerimètreApplication, in the middle of
                // entries that map to TauxStandard.
                case "D_DR_AUT": return CategoriesTVA.HorsPerimètreApplication;
                case "F_I_IM_FRA": return CategoriesTVA.TauxStandard;
                case "F_AI_IM_FR": return CategoriesTVA.TauxStandard;
                case "NL_A_BNCI": return CategoriesTVA.TauxStandard;
                case "NL_A_P.SER": return CategoriesTVA.TauxStandard;
                case "F_DR_AUT": return CategoriesTVA.HorsPerimètreApplication;
                // The leading letters do not settle the category. F_V_BIEN gives
                // HorsPerimètreApplication, F_I_IM_FRA gives TauxStandard, and this F_T_257B_S
                // gives Autoliquidation.
                case "F_T_257B_S": return CategoriesTVA.Autoliquidation;
                case "F_T_257B_T": return CategoriesTVA.Autoliquidation;
                case "F_T_257B_I": return CategoriesTVA.Autoliquidation;
                case "F_EGZ_NIFR": return CategoriesTVA.Autoliquidation;
                // These three U_ codes are the only ones that map to TauxZero. U_R_S_TVAA, by
                // contrast, maps to ExempteExportHorsUE.
                case "U_CES_IMMO": return CategoriesTVA.TauxZero;
                case "U_V_P.SERV": return CategoriesTVA.TauxZero;
                case "U_V_BIEN": return CategoriesTVA.TauxZero;
                // F_BIEN_EXM maps to HorsPerimètreApplication.
                case "F_BIEN_EXM": return CategoriesTVA.HorsPerimètreApplication;
                // The fallback for every unlisted code, for an empty string, and for null.
                default: return null;
            }
        }

        /// <summary>
        /// Same lookup as ConvertirTypeTauxTvaVersCategorieTvaFacturX, but it returns a member of
        /// the Extended enum. Both methods return null for exactly the same inputs and give
        /// same-named categories for every listed code, as long as the two switches are kept in
        /// step.
        /// </summary>
        public static CategoriesTVAExtended? ConvertirTypeTauxTvaVersCategorieTvaFacturXExtended(string typeTauxTva)
        {
            // Matching here follows the same rules as the Basic switch: ordinal and
            // case-sensitive, with null and unknown strings falling through to the default.
            switch (typeTauxTva)
            {
                // Same TauxStandard group as in the Basic switch. For example, "FL_A_PS_FR"
                // returns CategoriesTVAExtended.TauxStandard.
                case "FL_A_PS_FR": return CategoriesTVAExtended.TauxStandard;
                case "FL_A_B_FR": return CategoriesTVAExtended.TauxStandard;
                case "UL_A_BNCI": return CategoriesTVAExtended.TauxStandard;
                case "FL_A_PS_ST": return CategoriesTVAExtended.TauxStandard;
                case "UL_A_P.SER": return CategoriesTVAExtended.TauxStandard;
                case "UL_A_IMMO": return CategoriesTVAExtended.TauxStandard;
                case "FLI_A_BNCI": return CategoriesTVAExtended.TauxStandard;
                case "FLI_A_IMMO": return CategoriesTVAExtended.TauxStandard;
                case "CLI_A_BNCI": return CategoriesTVAExtended.TauxStandard;
                case "DLI_A_BNCI": return CategoriesTVAExtended.TauxStandard;
                case "TL_A_BNCI": return CategoriesTVAExtended.TauxStandard;
                case "TL_A_P.SER": return CategoriesTVAExtended.TauxStandard;
                case "DL_A_PS_ST": return CategoriesTVAExtended.TauxStandard;
                // Same Autoliquidation group as in the Basic switch, here returning the Extended
                // enum member.
                case "D_V_PETROL": return CategoriesTVAExtended.Autoliquidation;
                case "N_OP_N_IMP": return CategoriesTVAExtended.Autoliquidation;
                case "F_OP_N_IMP": return CategoriesTVAExtended.Autoliquidation;
                case "F_R_S_TVAA": return CategoriesTVAExtended.Autoliquidation;
                // Maps to the Extended enum's intra-community reverse-charge member, matching the
                // Basic switch code for code.
                case "E_R_S_TVAA": return CategoriesTVAExtended.AutoliquidationLivraisonIntracommunautaire;
                case "E_V_PETROL": return CategoriesTVAExtended.AutoliquidationLivraisonIntracommunautaire;
                case "E_V_P.SERV": return CategoriesTVAExtended.AutoliquidationLivraisonIntracommunautaire;
                case "E_V_BIEN": return CategoriesTVAExtended.AutoliquidationLivraisonIntracommunautaire;
                // Same ExempteExportHorsUE run as in the Basic switch, from U_R_S_TVAA through
                // FD_V_MARCH. A new _VBBTOC code needs a label in both switches.
                case "U_R_S_TVAA": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XIN_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XCY_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XMT_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XDK_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XLU_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XPT_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XNL_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XDE_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XAT_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XBE_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XBG_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XHR_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XES_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XEE_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XFI_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XGR_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XHU_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XIE_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XIT_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XLV_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XLT_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XPL_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XCZ_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XRO_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XSK_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XSI_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "XSE_VBBTOC": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "FD_V_BIEN": return CategoriesTVAExtended.ExempteExportHorsUE;
                case "FD_V_MARCH": return CategoriesTVAExtended.ExempteExportHorsUE;
                // Same HorsPerimètreApplication run as in the Basic switch, ending at C_V_MARC_E.
                case "F_A_OP_IMP": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "C_V_PETROL": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "C_V_BIEN_E": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "C_CES_IM_E": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "C_V_ACPTBI": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "C_CES_IMMO": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "C_V_P.SERV": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "C_V_BIEN": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "D_CES_IM_E": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "D_V_ACPTBI": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "D_A_OP_IMP": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "D_V_BIEN": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "D_V_P.SERV": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "DD_V_BIEN": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "DD_V_MARCH": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "F_T_257B_B": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "F_V_PETROL": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "F_V_BIEN_E": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "F_CES_IM_E": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "F_CES_IMMO": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "F_CO_INTEG": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "F_EGAZ_IFR": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "F_L.A.S.M": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "F_TVA_MARG": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "F_R_S_ADAR": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "F_V_BIEN": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "F_V_ACPTBI": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "F_V_P.SERV": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "C_V_MARC_E": return CategoriesTVAExtended.HorsPerimètreApplication;
                // Same mixed tail as in the Basic switch. Each label here has the same code and
                // the same-named category as its counterpart there.
                case "C_AI_IM_FR": return CategoriesTVAExtended.TauxStandard;
                case "D_AI_IM_FR": return CategoriesTVAExtended.TauxStandard;
                case "D_I_IM_FRA": return CategoriesTVAExtended.TauxStandard;
                case "D_DR_AUT": return CategoriesTVAExtended.HorsPerimètreApplication;
                case "F_I_IM_FRA": return CategoriesTVAExtended.TauxStandard;
                case "F_AI_IM_FR": return CategoriesTVAExtended.TauxStandard;
                case "NL_A_BNCI": return CategoriesTVAExtended.TauxStandard;
                case "NL_A_P.SER": return CategoriesTVAExtended.TauxStandard;
                case "F_DR_AUT": return CategoriesTVAExtended.HorsPerimètreApplication;
                // The F_T_257B_S, _T and _I codes and F_EGZ_NIFR map to Autoliquidation here too,
                // while F_T_257B_B above stays HorsPerimètreApplication.
                case "F_T_257B_S": return CategoriesTVAExtended.Autoliquidation;
                case "F_T_257B_T": return CategoriesTVAExtended.Autoliquidation;
                case "F_T_257B_I": return CategoriesTVAExtended.Autoliquidation;
                case "F_EGZ_NIFR": return CategoriesTVAExtended.Autoliquidation;
                // The three U_ codes give TauxZero in the Extended enum as well.
                case "U_CES_IMMO": return CategoriesTVAExtended.TauxZero;
                case "U_V_P.SERV": return CategoriesTVAExtended.TauxZero;
                case "U_V_BIEN": return CategoriesTVAExtended.TauxZero;
                case "F_BIEN_EXM": return CategoriesTVAExtended.HorsPerimètreApplication;
                // Returns null for any code with no label, matching the Basic method's default, so
                // callers can handle both variants the same way.
                default: return null;
            }
        }
    }
}
