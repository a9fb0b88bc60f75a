namespace Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI.Constantes
{
    /// <summary>
    /// String codes sent with EDI filings; fields are static readonly rather than const, so callers
    /// read the current value at run time instead of compiling it in.
    /// </summary>
    public static class CstLienBellatroEDI
    {
        /// <summary>
        /// Constante "Annuelle" pour l'envoi EDI.
        /// </summary>
        public static readonly string Annuelle = "Annuelle";

        /// <summary>
        /// Constante "Exercice" pour l'envoi EDI.
        /// </summary>
        public static readonly string Exercice = "Exercice";

        /// <summary>
        /// Constante "Mensuelle" pour l'envoi EDI.
        /// </summary>
        public static readonly string Mensuelle = "Mensuelle";

        /// <summary>
        /// Constante "Trimestrielle" pour l'envoi EDI.
        /// </summary>
        public static readonly string Trimestrielle = "Trimestrielle";

        /// <summary>
        /// Constante "DGI" pour l'envoi EDI.
        /// </summary>
        public static readonly string DGI = "DGI";

        /// <summary>
        /// Constante "DGFIP" pour l'envoi EDI.
        /// </summary>
        public static readonly string DGFIP = "DGFIP";

        /// <summary>
        /// Constante "IR" pour l'envoi EDI.
        /// </summary>
        public static readonly string IR = "IR";

        /// <summary>
        /// Constante "DeclarationCA3" pour l'envoi EDI.
        /// </summary>
        public static readonly string DeclarationCA3 = "CA3";

        /// <summary>
        /// Constante "DeclarationCA12" pour l'envoi EDI.
        /// </summary>
        public static readonly string DeclarationCA12 = "CA12";

        /// <summary>
        /// Constante "DeclarationCA12A" pour l'envoi EDI.
        /// </summary>
        public static readonly string DeclarationCA12A = "CA12A";

        /// <summary>
        /// Constante "Declaration2058" pour l'envoi EDI.
        /// </summary>
        public static readonly string Declaration2058 = "2058";

        /// <summary>
        /// Constante "Declaration3514" pour l'envoi EDI.
        /// </summary>
        public static readonly string Declaration3514 = "3514";

        /// <summary>
        /// Constante "Declaration3525" pour l'envoi EDI.
        /// </summary>
        public static readonly string Declaration3525 = "3525";

        /// <summary>
        /// Constante "Declaration3519" pour l'envoi EDI.
        /// </summary>
        public static readonly string Declaration3519 = "3519";

        /// <summary>
        /// Constante "Declaration3310" pour l'envoi EDI.
        /// </summary>
        public static readonly string Declaration3310 = "3310";

        /// <summary>
        /// Constante "Declaration3310A" pour l'envoi EDI.
        /// </summary>
        public static readonly string Declaration3310A = "3310A";

        /// <summary>
        /// Constante "Declaration3515SD" pour l'envoi EDI.
        /// </summary>
        public static readonly string Declaration3515SD = "3515SD";

        /// <summary>
        /// Constante "Declaration3517" pour l'envoi EDI.
        /// </summary>
        public static readonly string Declaration3517 = "3517";

        /// <summary>
        /// Constante "Declaration3517B" pour l'envoi EDI.
        /// </summary>
        public static readonly string Declaration3517B = "3517B";

        /// <summary>
        /// Constante "Declaration3517D" pour l'envoi EDI.
        /// </summary>
        public static readonly string Declaration3517D = "3517D";

        /// <summary>
        /// Constante "Declaration3517DDR" pour l'envoi EDI.
        /// </summary>
        public static readonly string Declaration3517DDR = "3517DDR";

        /// <summary>
        /// Constante "Declaration3517S" pour l'envoi EDI.
        /// </summary>
        public static readonly string Declaration3517S = "3517S";

        /// <summary>
        /// Constante "Declaration3517BCA12A" pour l'envoi EDI.
        /// </summary>
        public static readonly string Declaration3517BCA12A = "3517BCA12A";

        /// <summary>
        /// Constante "Declaration3517AGR" pour l'envoi EDI.
        /// </summary>
        public static readonly string Declaration3517AGR = "3517AGR";


        /// <summary>
        /// Type codes are compared as exact, case-sensitive strings; keep their spelling and case
        /// unchanged.
        /// </summary>
        public static readonly string TypeCRM = "CRM";
        public static readonly string TypeCVA = "CVA";
        public static readonly string TypeHON = "HON";
        public static readonly string TypeIDT = "IDT";
        public static readonly string TypeIDF = "IDF";
        public static readonly string TypeIDR = "IDR";
        public static readonly string TypeIFU = "IFU";
        public static readonly string TypeILF = "ILF";
        public static readonly string TypeIS = "IS";
        public static readonly string TypeLIS = "LIS";
        public static readonly string TypeLOC = "LOC";
        public static readonly string TypeLOY = "LOY";
        public static readonly string TypeRBT = "RBT";
        public static readonly string TypeRCM = "RCM";
        public static readonly string TypeTS = "TS";

        /// <summary>
        /// Format codes, kept apart from the type codes above although some share letters.
        /// </summary>
        public static readonly string FormatEDIPA = "EDIPA";
        public static readonly string FormatEDIREQ = "EDIREQ";
        public static readonly string FormatPART = "PART";
        public static readonly string FormatTDFC = "TDFC";
        public static readonly string FormatTVA = "TVA";

        /// <summary>
        /// Dictionary names, used as plain string keys.
        /// </summary>
        public static readonly string DictionnaireDOISA = "DOISA";
        public static readonly string DictionnaireDDISA = "DDISA";
        public static readonly string DictionnaireMSDR1 = "MSDR1";

        /// <summary>
        /// Variable names; each value is the upper-case spelling of the name after its prefix.
        /// </summary>
        public static readonly string VariableEDITIONDRP = "EDITIONDRP";
        public static readonly string VariableTLTRDRP = "TLTRDRP";
        public static readonly string VariableFLTRDRP = "FLTRDRP";
        public static readonly string VariableFLTREDIPAI = "FLTREDIPAI";
        public static readonly string VariableFLTRTVA = "FLTRTVA";
        public static readonly string VariableFLTRCGA = "FLTRCGA";
        public static readonly string VariableFLTRTDFC = "FLTRTDFC";
        public static readonly string VariableFLTRBAN = "FLTRBAN";
        public static readonly string VariableFLTRBDF = "FLTRBDF";
        public static readonly string VariableFLTRPART = "FLTRPART";
        public static readonly string VariableCOMPLDOS = "COMPLDOS";

        /// <summary>
        /// Page size for paged results; a value of zero or less would give empty or endless pages.
        /// </summary>
        public static readonly int LimitePagination = 50;

        /// <summary>
        /// Single- and two-letter codes; EtatControleN and EtatControleO are the only two control
        /// states defined here.
        /// </summary>
        public static readonly string CarevGM = "GM";
        public static readonly string CarevGT = "GT";
        public static readonly string EtatControleN = "N";
        public static readonly string EtatControleO = "O";
    }
}
