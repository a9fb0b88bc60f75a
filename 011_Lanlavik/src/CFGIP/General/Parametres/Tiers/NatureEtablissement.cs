using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Nature d'un établissement
    /// </summary>
    [EnumDescription("CFGIP.General.Parametres.Tiers.NatureEtablissement")]
    public enum NatureEtablissement
    {
        /// <summary>
        /// Secondaire
        /// </summary>
        [EnumValueDescription("Secondaire", 0)]
        Secondaire = 0,

        /// <summary>
        /// Principal
        /// </summary>
        [EnumValueDescription("Principal", 1)]
        Principal = 1,
    }
}
