using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Sexe d'une personne physique
    /// </summary>
    [EnumDescription("IXLEFEN.Common.Parametres.Tiers.Sexe")]
    public enum Sexe
    {
        /// <summary>
        /// Homme.
        /// </summary>
        [EnumValueDescription("H")]
        Homme = 1,

        /// <summary>
        /// Femme.
        /// </summary>
        [EnumValueDescription("F")]
        Femme = 2
    }
}
