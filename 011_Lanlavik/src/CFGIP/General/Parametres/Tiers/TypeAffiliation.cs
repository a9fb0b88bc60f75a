using Lanlavik.Data;
using System;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Type Affiliation
    /// </summary>
    [EnumDescription("IXLEFEN.General.Parametres.Tiers.TypeAffiliation")]
    public enum TypeAffiliation
    {
        /// <summary>
        /// MSA
        /// </summary>
        [EnumValueDescription("MSA", "MSA")]
        MSA = 0,
        
        /// <summary>
        /// SS
        /// </summary>
        [EnumValueDescription("SS", "SS")]
        SS = 1,
        
        /// <summary>
        /// TNS
        /// </summary>
        [EnumValueDescription("TNS", "TNS")]
        TNS = 2,

        /// <summary>
        /// Aucun
        /// </summary>
        [EnumValueDescription("Aucun", "AUC")]
        Aucune = 3,

        /// <summary>
        /// Affiliation MSA : même valeur que MSA.
        /// </summary>
        AffiliationMSA = MSA,

        /// <summary>
        /// Affiliation au régime des salariés : même valeur que SS.
        /// </summary>
        AffiliationRSAC = SS,

        /// <summary>
        /// Affiliation des non salariés (TNS, BTP, autres, ENIM) : même valeur que TNS.
        /// </summary>
        AffiliationCFE = TNS,

        /// <summary>
        /// Affiliation ignorée : même valeur que Aucune.
        /// </summary>
        Ignore = Aucune,
    }
}
