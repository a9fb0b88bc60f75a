using Lanlavik.Data.FacturX.Basic.Enums;
using CategoriesTVAExtended = Lanlavik.Data.FacturX.Extended.Enums.CategoriesTVA;

namespace Lanlavik.CFGIP.General.Production.FacturX
{
    /// <summary>
    /// Maps accounting VAT rate type codes to Factur-X VAT category codes. The two methods hold the
    /// same code table and differ only in the enum they return, basic or extended profile. A code
    /// added to or changed in one method must be changed in the other too, or the two profiles will
    /// classify the same line differently.
    /// </summary>
    public static class FacturXRules
    {
        /// <summary>
        /// Returns null for any code not listed, including null and the empty string, so callers
        /// must handle a missing category rather than expect a default. Matching is ordinal and
        /// case sensitive: "fl_a_ps_fr" or a code with surrounding spaces gives null.
        /// </summary>
        public static CategoriesTVA? ConvertirTypeTauxTvaVersCategorieTvaFacturX(string typeTauxTva)
        {
            // A switch on string constants rejects duplicate case labels at compile time, so each
            // code can map to only one category.
            switch (typeTauxTva)
            {
                // Codes in this first group all map to the standard rate category S.
                case "FL_A_PS_FR": return CategoriesTVA.S;
                case "FL_A_B_FR": return CategoriesTVA.S;
                case "UL_A_BNCI": return CategoriesTVA.S;
                case "FL_A_PS_ST": return CategoriesTVA.S;
                // The dot is part of the code itself, so "UL_A_P.SER" and "UL_A_P_SER" are
                // different keys and only the dotted form matches.
                case "UL_A_P.SER": return CategoriesTVA.S;
                case "UL_A_IMMO": return CategoriesTVA.S;
                case "FLI_A_BNCI": return CategoriesTVA.S;
                case "FLI_A_IMMO": return CategoriesTVA.S;
                case "CLI_A_BNCI": return CategoriesTVA.S;
                case "DLI_A_BNCI": return CategoriesTVA.S;
                case "TL_A_BNCI": return CategoriesTVA.S;
                case "TL_A_P.SER": return CategoriesTVA.S;
                case "DL_A_PS_ST": return CategoriesTVA.S;
                // These codes map to AE, the reverse charge category, although the group just
                // above and below them map differently despite similar prefixes.
                case "D_V_PETROL": return CategoriesTVA.AE;
                case "N_OP_N_IMP": return CategoriesTVA.AE;
                case "F_OP_N_IMP": return CategoriesTVA.AE;
                case "F_R_S_TVAA": return CategoriesTVA.AE;
                // Codes starting with "E_" in this group map to K, the intra-community category.
                case "E_R_S_TVAA": return CategoriesTVA.K;
                case "E_V_PETROL": return CategoriesTVA.K;
                case "E_V_P.SERV": return CategoriesTVA.K;
                case "E_V_BIEN": return CategoriesTVA.K;
                // The "X.._VBBTOC" codes differ only by the two letters after the X and all map to
                // G. A new code of the same shape is not matched unless it gets its own case.
                case "U_R_S_TVAA": return CategoriesTVA.G;
                case "XIN_VBBTOC": return CategoriesTVA.G;
                case "XCY_VBBTOC": return CategoriesTVA.G;
                case "XMT_VBBTOC": return CategoriesTVA.G;
                case "XDK_VBBTOC": return CategoriesTVA.G;
                case "XLU_VBBTOC": return CategoriesTVA.G;
                case "XPT_VBBTOC": return CategoriesTVA.G;
                case "XNL_VBBTOC": return CategoriesTVA.G;
                case "XDE_VBBTOC": return CategoriesTVA.G;
                case "XAT_VBBTOC": return CategoriesTVA.G;
                case "XBE_VBBTOC": return CategoriesTVA.G;
                case "XBG_VBBTOC": return CategoriesTVA.G;
                case "XHR_VBBTOC": return CategoriesTVA.G;
                case "XES_VBBTOC": return CategoriesTVA.G;
                case "XEE_VBBTOC": return CategoriesTVA.G;
                case "XFI_VBBTOC": return CategoriesTVA.G;
                case "XGR_VBBTOC": return CategoriesTVA.G;
                case "XHU_VBBTOC": return CategoriesTVA.G;
                case "XIE_VBBTOC": return CategoriesTVA.G;
                case "XIT_VBBTOC": return CategoriesTVA.G;
                case "XLV_VBBTOC": return CategoriesTVA.G;
                case "XLT_VBBTOC": return CategoriesTVA.G;
                case "XPL_VBBTOC": return CategoriesTVA.G;
                case "XCZ_VBBTOC": return CategoriesTVA.G;
                case "XRO_VBBTOC": return CategoriesTVA.G;
                case "XSK_VBBTOC": return CategoriesTVA.G;
                case "XSI_VBBTOC": return CategoriesTVA.G;
                case "XSE_VBBTOC": return CategoriesTVA.G;
                // "FD_" codes map to G, while the "DD_" codes with the same suffix map to O, so
                // the prefix, not the suffix, decides the category.
                case "FD_V_BIEN": return CategoriesTVA.G;
                case "FD_V_MARCH": return CategoriesTVA.G;
                // From here the table maps to O, the not-subject-to-VAT category, but the group is
                // interrupted below by codes mapping to S and AE, so order gives no rule about
                // category.
                case "F_A_OP_IMP": return CategoriesTVA.O;
                case "C_V_PETROL": return CategoriesTVA.O;
                case "C_V_BIEN_E": return CategoriesTVA.O;
                case "C_CES_IM_E": return CategoriesTVA.O;
                case "C_V_ACPTBI": return CategoriesTVA.O;
                case "C_CES_IMMO": return CategoriesTVA.O;
                case "C_V_P.SERV": return CategoriesTVA.O;
                case "C_V_BIEN": return CategoriesTVA.O;
                case "D_CES_IM_E": return CategoriesTVA.O;
                case "D_V_ACPTBI": return CategoriesTVA.O;
                case "D_A_OP_IMP": return CategoriesTVA.O;
                case "D_V_BIEN": return CategoriesTVA.O;
                case "D_V_P.SERV": return CategoriesTVA.O;
                case "DD_V_BIEN": return CategoriesTVA.O;
                case "DD_V_MARCH": return CategoriesTVA.O;
                // "F_T_257B_B" maps to O while the sibling codes "F_T_257B_S", "F_T_257B_T" and
                // "F_T_257B_I" further down map to AE.
                case "F_T_257B_B": return CategoriesTVA.O;
                case "F_V_PETROL": return CategoriesTVA.O;
                case "F_V_BIEN_E": return CategoriesTVA.O;
                case "F_CES_IM_E": return CategoriesTVA.O;
                case "F_CES_IMMO": return CategoriesTVA.O;
                case "F_CO_INTEG": return CategoriesTVA.O;
                case "F_EGAZ_IFR": return CategoriesTVA.O;
                // This code contains dots and no trailing segment; it must be matched exactly as
                // written.
                case "F_L.A.S.M": return CategoriesTVA.O;
                case "F_TVA_MARG": return CategoriesTVA.O;
                case "F_R_S_ADAR": return CategoriesTVA.O;
                case "F_V_BIEN": return CategoriesTVA.O;
                case "F_V_ACPTBI": return CategoriesTVA.O;
                case "F_V_P.SERV": return CategoriesTVA.O;
                case "C_V_MARC_E": return CategoriesTVA.O;
                // These "AI_IM_FR" and "I_IM_FRA" codes sit among O mappings but map to S.
                case "C_AI_IM_FR": return CategoriesTVA.S;
                case "D_AI_IM_FR": return CategoriesTVA.S;
                case "D_I_IM_FRA": return CategoriesTVA.S;
                case "D_DR_AUT": return CategoriesTVA.O;
                case "F_I_IM_FRA": return CategoriesTVA.S;
                case "F_AI_IM_FR": return CategoriesTVA.S;
                case "NL_A_BNCI": return CategoriesTVA.S;
                case "NL_A_P.SER": return CategoriesTVA.S;
                case "F_DR_AUT": return CategoriesTVA.O;
                case "F_T_257B_S": return CategoriesTVA.AE;
                case "F_T_257B_T": return CategoriesTVA.AE;
                case "F_T_257B_I": return CategoriesTVA.AE;
                case "F_EGZ_NIFR": return CategoriesTVA.AE;
                // Codes starting with "U_" in this group map to Z, the zero rated category, while
                // "U_R_S_TVAA" above maps to G.
                case "U_CES_IMMO": return CategoriesTVA.Z;
                case "U_V_P.SERV": return CategoriesTVA.Z;
                case "U_V_BIEN": return CategoriesTVA.Z;
                case "F_BIEN_EXM": return CategoriesTVA.O;
                // Unknown codes yield null instead of throwing, so a caller that needs a category
                // must check the result.
                default: return null;
            }
        }

        /// <summary>
        /// Extended profile variant of the mapping above, returning the extended enum. It must stay
        /// in step with the basic method entry for entry; the two enums are distinct types, so
        /// results cannot be passed across profiles without conversion.
        /// </summary>
        public static CategoriesTVAExtended? ConvertirTypeTauxTvaVersCategorieTvaFacturXExtended(string typeTauxTva)
        {
            // Same lookup rules as the basic method: exact, case sensitive match and null for
            // anything not listed.
            switch (typeTauxTva)
            {
                case "FL_A_PS_FR": return CategoriesTVAExtended.S;
                case "FL_A_B_FR": return CategoriesTVAExtended.S;
                case "UL_A_BNCI": return CategoriesTVAExtended.S;
                case "FL_A_PS_ST": return CategoriesTVAExtended.S;
                case "UL_A_P.SER": return CategoriesTVAExtended.S;
                case "UL_A_IMMO": return CategoriesTVAExtended.S;
                case "FLI_A_BNCI": return CategoriesTVAExtended.S;
                case "FLI_A_IMMO": return CategoriesTVAExtended.S;
                case "CLI_A_BNCI": return CategoriesTVAExtended.S;
                case "DLI_A_BNCI": return CategoriesTVAExtended.S;
                case "TL_A_BNCI": return CategoriesTVAExtended.S;
                case "TL_A_P.SER": return CategoriesTVAExtended.S;
                case "DL_A_PS_ST": return CategoriesTVAExtended.S;
                case "D_V_PETROL": return CategoriesTVAExtended.AE;
                case "N_OP_N_IMP": return CategoriesTVAExtended.AE;
                case "F_OP_N_IMP": return CategoriesTVAExtended.AE;
                case "F_R_S_TVAA": return CategoriesTVAExtended.AE;
                case "E_R_S_TVAA": return CategoriesTVAExtended.K;
                case "E_V_PETROL": return CategoriesTVAExtended.K;
                case "E_V_P.SERV": return CategoriesTVAExtended.K;
                case "E_V_BIEN": return CategoriesTVAExtended.K;
                case "U_R_S_TVAA": return CategoriesTVAExtended.G;
                case "XIN_VBBTOC": return CategoriesTVAExtended.G;
                case "XCY_VBBTOC": return CategoriesTVAExtended.G;
                case "XMT_VBBTOC": return CategoriesTVAExtended.G;
                case "XDK_VBBTOC": return CategoriesTVAExtended.G;
                case "XLU_VBBTOC": return CategoriesTVAExtended.G;
                case "XPT_VBBTOC": return CategoriesTVAExtended.G;
                case "XNL_VBBTOC": return CategoriesTVAExtended.G;
                case "XDE_VBBTOC": return CategoriesTVAExtended.G;
                case "XAT_VBBTOC": return CategoriesTVAExtended.G;
                case "XBE_VBBTOC": return CategoriesTVAExtended.G;
                case "XBG_VBBTOC": return CategoriesTVAExtended.G;
                case "XHR_VBBTOC": return CategoriesTVAExtended.G;
                case "XES_VBBTOC": return CategoriesTVAExtended.G;
                case "XEE_VBBTOC": return CategoriesTVAExtended.G;
                case "XFI_VBBTOC": return CategoriesTVAExtended.G;
                case "XGR_VBBTOC": return CategoriesTVAExtended.G;
                case "XHU_VBBTOC": return CategoriesTVAExtended.G;
                case "XIE_VBBTOC": return CategoriesTVAExtended.G;
                case "XIT_VBBTOC": return CategoriesTVAExtended.G;
                case "XLV_VBBTOC": return CategoriesTVAExtended.G;
                case "XLT_VBBTOC": return CategoriesTVAExtended.G;
                case "XPL_VBBTOC": return CategoriesTVAExtended.G;
                case "XCZ_VBBTOC": return CategoriesTVAExtended.G;
                case "XRO_VBBTOC": return CategoriesTVAExtended.G;
                case "XSK_VBBTOC": return CategoriesTVAExtended.G;
                case "XSI_VBBTOC": return CategoriesTVAExtended.G;
                case "XSE_VBBTOC": return CategoriesTVAExtended.G;
                case "FD_V_BIEN": return CategoriesTVAExtended.G;
                case "FD_V_MARCH": return CategoriesTVAExtended.G;
                case "F_A_OP_IMP": return CategoriesTVAExtended.O;
                case "C_V_PETROL": return CategoriesTVAExtended.O;
                case "C_V_BIEN_E": return CategoriesTVAExtended.O;
                case "C_CES_IM_E": return CategoriesTVAExtended.O;
                case "C_V_ACPTBI": return CategoriesTVAExtended.O;
                case "C_CES_IMMO": return CategoriesTVAExtended.O;
                case "C_V_P.SERV": return CategoriesTVAExtended.O;
                case "C_V_BIEN": return CategoriesTVAExtended.O;
                case "D_CES_IM_E": return CategoriesTVAExtended.O;
                case "D_V_ACPTBI": return CategoriesTVAExtended.O;
                case "D_A_OP_IMP": return CategoriesTVAExtended.O;
                case "D_V_BIEN": return CategoriesTVAExtended.O;
                case "D_V_P.SERV": return CategoriesTVAExtended.O;
                case "DD_V_BIEN": return CategoriesTVAExtended.O;
                case "DD_V_MARCH": return CategoriesTVAExtended.O;
                case "F_T_257B_B": return CategoriesTVAExtended.O;
                case "F_V_PETROL": return CategoriesTVAExtended.O;
                case "F_V_BIEN_E": return CategoriesTVAExtended.O;
                case "F_CES_IM_E": return CategoriesTVAExtended.O;
                case "F_CES_IMMO": return CategoriesTVAExtended.O;
                case "F_CO_INTEG": return CategoriesTVAExtended.O;
                case "F_EGAZ_IFR": return CategoriesTVAExtended.O;
                case "F_L.A.S.M": return CategoriesTVAExtended.O;
                case "F_TVA_MARG": return CategoriesTVAExtended.O;
                case "F_R_S_ADAR": return CategoriesTVAExtended.O;
                case "F_V_BIEN": return CategoriesTVAExtended.O;
                case "F_V_ACPTBI": return CategoriesTVAExtended.O;
                case "F_V_P.SERV": return CategoriesTVAExtended.O;
                case "C_V_MARC_E": return CategoriesTVAExtended.O;
                case "C_AI_IM_FR": return CategoriesTVAExtended.S;
                case "D_AI_IM_FR": return CategoriesTVAExtended.S;
                case "D_I_IM_FRA": return CategoriesTVAExtended.S;
                case "D_DR_AUT": return CategoriesTVAExtended.O;
                case "F_I_IM_FRA": return CategoriesTVAExtended.S;
                case "F_AI_IM_FR": return CategoriesTVAExtended.S;
                case "NL_A_BNCI": return CategoriesTVAExtended.S;
                case "NL_A_P.SER": return CategoriesTVAExtended.S;
                case "F_DR_AUT": return CategoriesTVAExtended.O;
                case "F_T_257B_S": return CategoriesTVAExtended.AE;
                case "F_T_257B_T": return CategoriesTVAExtended.AE;
                case "F_T_257B_I": return CategoriesTVAExtended.AE;
                case "F_EGZ_NIFR": return CategoriesTVAExtended.AE;
                case "U_CES_IMMO": return CategoriesTVAExtended.Z;
                case "U_V_P.SERV": return CategoriesTVAExtended.Z;
                case "U_V_BIEN": return CategoriesTVAExtended.Z;
                case "F_BIEN_EXM": return CategoriesTVAExtended.O;
                // Null here has the same meaning as in the basic method: the code has no Factur-X
                // category.
                default: return null;
            }
        }
    }
}
