using Lanlavik.Data;
using System;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Type du régime matrimonial
    /// </summary>
    [EnumDescription("IXLEFEN.General.Parametres.Tiers.RegimeMatrimonial")]
    public enum RegimeMatrimonial
    {
        /// <summary>
        /// Communauté de meubles et acquêts
        /// </summary>
        [EnumValueDescription("CommunauteMeubleAcquets", 0)]
        CommunauteMeubleAcquets = 0,
        /// <summary>
        /// Communauté réduite aux acquêts
        /// </summary>
        [EnumValueDescription("CommunauteReduiteAcquets", 1)]
        CommunauteReduiteAcquets = 1,
        /// <summary>
        /// Communauté universelle
        /// </summary>
        [EnumValueDescription("CommunauteUniverselle", 2)]
        CommunauteUniverselle = 2,
        /// <summary>
        /// Participation aux acquêts
        /// </summary>
        [EnumValueDescription("ParticipationAcquets", 3)]
        ParticipationAcquets = 3,
        /// <summary>
        /// Séparation de biens
        /// </summary>
        [EnumValueDescription("SeparationBiens", 4)]
        SeparationBiens = 4
    }
}
