using Lanlavik.Data;
using System;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Type de dénomination
    /// </summary>
    [EnumDescription("IXLEFEN.Common.Parametres.Tiers.TypeDenomination")]
    public enum TypeDenomination
    {
        /// <summary>
        /// Particulier
        /// </summary>
        [EnumValueDescription("Particulier")]
        Particulier = 0,
        
        /// <summary>
        /// Entreprise individuelle
        /// </summary>
        [EnumValueDescription("EntrepriseIndividuelle", "EI")]
        EntrepriseIndividuelle = 1,
        
        /// <summary>
        /// Société
        /// </summary>
        [EnumValueDescription("Societe", "SO")]
        Societe = 2
    }
}
