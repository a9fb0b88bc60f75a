using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    #region NatureProcedure

    /// <summary>
    /// Nature de la procedure
    /// </summary>
    [EnumDescription("CFGIP.General.Parametres.Tiers.NatureProcedure")]
    public enum NatureProcedure
    {
        /// <summary>
        /// Conciliation avec accord homologué
        /// </summary>
        [EnumValueDescription("ConciliationAvecAccordHomologue", 0)]
        ConciliationAvecAccordHomologue = 0,

        /// <summary>
        /// Jugement Sauvegarde
        /// </summary>
        [EnumValueDescription("JugementSauvegarde", 1)]
        JugementSauvegarde = 1,

        /// <summary>
        /// Liquidation judiciaire
        /// </summary>
        [EnumValueDescription("LiquidationJudiciaire", 2)]
        LiquidationJudiciaire = 2,

        /// <summary>
        /// Redressement judiciaire
        /// </summary>
        [EnumValueDescription("RedressementJudiciaire", 3)]
        RedressementJudiciaire = 3
    }

    #endregion
}
