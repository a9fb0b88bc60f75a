using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    #region PeriodiciteTVA

    /// <summary>
    /// Périodicité pour la TVA
    /// </summary>
    [EnumDescription("ReferenceResources.CFGIP.PeriodiciteTVA")]
    public enum PeriodiciteTVA
    {
        /// <summary>
        /// Périodicité annuelle
        /// </summary>
        [EnumValueDescription("Libelle0", 0)]
        Annuelle = 0,

        /// <summary>
        /// Périodicité trimestrielle
        /// </summary>
        [EnumValueDescription("Libelle1", 1)]
        Trimestrielle = 1,

        /// <summary>
        /// Périodicité mensuelle
        /// </summary>
        [EnumValueDescription("Libelle2", 2)]
        Mensuelle = 2,

        /// <summary>
        /// Périodicité exercice
        /// </summary>
        [EnumValueDescription("Libelle3", 3)]
        Exercice = 3
    }

    #endregion
}
