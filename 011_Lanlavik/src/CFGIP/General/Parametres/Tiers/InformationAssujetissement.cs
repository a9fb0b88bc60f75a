using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    #region InformationAssujetissement

    /// <summary>
    /// Information assujettissement
    /// </summary>
    [EnumDescription("ReferenceResources.CFGIP.InformationAssujetissement")]
    public enum InformationAssujetissement
    {
        /// <summary>
        /// Non assujetti
        /// </summary>
        [EnumValueDescription("Libelle0", 0)]
        NonAssujetti = 0,

        /// <summary>
        /// Assujetissement partiel
        /// </summary>
        [EnumValueDescription("Libelle1", 1)]
        Partiel = 1,

        /// <summary>
        /// Assujetissement total
        /// </summary>
        [EnumValueDescription("Libelle2", 2)]
        Total = 2
    }

    #endregion
}
